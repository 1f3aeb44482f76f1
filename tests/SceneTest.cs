/*
 * Base for every test class here. Its constructor resets Engine and OpenFeintFacade before each
 * test, and its static helpers build objects with components, prefabs and a fully equipped player
 * ship, then query the scene by name.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds what a scene would hold, from the game's own classes, on a fresh engine.
public abstract class SceneTest
{
	protected SceneTest()
	{
		Engine.Reset();
		OpenFeintFacade.Reset();
	}

	protected static T Make<T>(string name, string tag = "Untagged") where T : Component
	{
		return new GameObject(name) { tag = tag }.AddComponent<T>();
	}

	protected static T With<T>(Component c) where T : Component => c.gameObject.AddComponent<T>();

	protected static GameObject At(string name, string tag, float x, float y)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		g.AddComponent<Collider>();
		return g;
	}

	/// <summary>
	/// Instances of the registered prefab are found later as the name plus (Clone), as with
	/// Load(Clone).
	/// </summary>
	protected static Transform Prefab(string name) => Engine.Prefab(new GameObject(name)).transform;

	/// <summary>
	/// Matches the exact name, so clones must be counted as name(Clone).
	/// </summary>
	protected static int Count(string name) => Engine.scene.Count(g => g.name == name);

	protected static string Text(Component c) => c.GetComponent<TextMesh>().text;

	protected static bool Playing(string name, string clip) => GameObject.Find(name).animation.IsPlaying(clip);

	protected static ScoreControl Score()
	{
		var score = Make<ScoreControl>("Score");
		With<TextMesh>(score);
		return score;
	}

	/// <summary>
	/// Registers a bullet object as a prefab. Returning its Rigidbody lets the ship's bulletStyle
	/// array hold it directly.
	/// </summary>
	protected static Rigidbody Shot(string name, string tag = "bullets", int speed = 10)
	{
		var g = new GameObject(name) { tag = tag };
		g.AddComponent<Rigidbody>();
		g.AddComponent<Collider>().radius = 0.2f;
		var bullet = g.AddComponent<bulletScript>();
		bullet.bulletSpeed = speed;
		bullet.explosion = Prefab("explosion");
		Engine.Prefab(g);
		return g.rigidbody;
	}

	// The level's ship as the scene holds it: gun buttons, the Score object, 18 gun styles and shots.
	protected static playerScript Ship()
	{
		Make<GunButton1>("GunButton1").gameObject.AddComponent<Renderer>();
		Make<GunButton2>("GunButton2").gameObject.AddComponent<Renderer>();
		Make<GunButton3>("GunButton3").gameObject.AddComponent<Renderer>();
		Score();
		var ship = Make<playerScript>("playerShip", "Player");
		ship.transform.position = new Vector3(0, -3, 0);
		With<Rigidbody>(ship);
		With<Collider>(ship);
		ship.explosion = Prefab("explosion");
		ship.buttonStyle = Enumerable.Range(0, 18).Select(i => new GUIStyle()).ToArray();
		ship.bulletStyle = Enumerable.Range(0, 18).Select(i => Shot("shot" + i)).ToArray();
		// bullet2 and bullet3 are shots 6 and 12 of the 18.
		ship.bullet2 = ship.bulletStyle[6];
		ship.bullet3 = ship.bulletStyle[12];
		return ship;
	}

	/// <summary>
	/// GetField without binding flags finds public fields only. A wrong name yields null, and the
	/// following call then throws NullReferenceException.
	/// </summary>
	protected static void Set(object target, string field, object value) => target.GetType().GetField(field).SetValue(target, value);
	protected static object Get(object target, string field) => target.GetType().GetField(field).GetValue(target);

	/// <summary>
	/// Turns seconds into frames at the current deltaTime, rounded to the nearest. For example, if
	/// deltaTime were 0.02, 0.52 s would run 26 frames.
	/// </summary>
	protected static void Seconds(float s) => Engine.Step((int)Math.Round(s / Time.deltaTime));
}
