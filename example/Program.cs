// Does the engine's part for one short play: builds the scenes the scripts expect and drives
// frames, a click, a tap and the level timeline's events, printing what happens.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Adds the given component types in order to a new tagged object, which stays in the scene
	/// until Engine.Prefab takes it out.
	/// </summary>
	static GameObject Make(string name, string tag, params Type[] parts)
	{
		var g = new GameObject(name) { tag = tag };
		foreach (Type part in parts) g.AddComponent(part);
		return g;
	}

	static T Part<T>(GameObject g) where T : Component => g.GetComponent<T>();

	/// <summary>
	/// Each call builds a fresh explosion template whose TimedObjectDestructor has timeOut 0.5; as
	/// a prefab it never runs itself, only its clones do.
	/// </summary>
	static Transform Explosion()
	{
		var boom = Make("explosion", "Untagged", typeof(TimedObjectDestructor));
		Part<TimedObjectDestructor>(boom).timeOut = 0.5f;
		return Engine.Prefab(boom).transform;
	}

	static void MainMenu()
	{
		Make("OpenFeint", "Untagged", typeof(OpenFeintController));
		Make("menu", "Untagged", typeof(mainMenuScript), typeof(ScreenCanDarken));
	}

	static void LevelChoice()
	{
		// The arrow scripts find these two objects by the names Background and FrontLayer, so the
		// names must match.
		Make("Background", "Untagged", typeof(Animation));
		Make("FrontLayer", "Untagged", typeof(Animation));
		Make("arrowRight", "Untagged", typeof(LevelChoiceArrows), typeof(Collider));
		Make("send", "Untagged", typeof(SendScore));
		// Only dots 0 to 2 exist. Main taps the dot named after the saved levelCompleted, which
		// reads 0 after Engine.Reset, so a value of 3 or more would find no dot.
		for (int level = 0; level < 3; level++)
		{
			var dot = Part<DotButtons>(Make("dot" + level, "Untagged", typeof(DotButtons), typeof(Renderer), typeof(Collider)));
			dot.levelNumber = level;
			dot.loadScreen = Engine.Prefab(new GameObject("loadScreen")).transform;
		}
	}

	static void Level()
	{
		// The enemy's fields are set while it is still a scene object; Prefab then turns it into
		// the template handed to LoadEnemy as e1Ship1.
		var enemy = Make("e1Ship", "enemy", typeof(enemyScript), typeof(Collider));
		Part<enemyScript>(enemy).enemyLife = 1;
		Part<enemyScript>(enemy).enemySpeed = 5;
		Part<enemyScript>(enemy).bigExplosion = Explosion();
		var timeline = Make("Timeline", "Untagged", typeof(Animation), typeof(Renderer), typeof(loadTimelineAnimation), typeof(LoadEnemy), typeof(levelComplete));
		Part<LoadEnemy>(timeline).e1Ship1 = Engine.Prefab(enemy).transform;

		// Type.GetType needs the assembly-qualified name and gives null if the scripts are not in
		// an assembly named Assembly-CSharp.
		for (int i = 1; i <= 3; i++) Make("GunButton" + i, "Untagged", typeof(Renderer), Type.GetType("GunButton" + i + ", Assembly-CSharp"));
		Make("Score", "Untagged", typeof(ScoreControl), typeof(TextMesh));
		Make("Health", "Untagged", typeof(HealthControl), typeof(TextMesh));
		var panel = Make("panel", "Untagged", typeof(Communication), typeof(Renderer));
		panel.transform.localPosition = new Vector3(18, 1, 13);
		Make("dialogue", "Untagged", typeof(CommunicationControl), typeof(TextMesh));

		// Makes eighteen bullet templates, each with its own explosion template. The array goes to
		// playerScript as bulletStyle with one GUIStyle per shot, and shots 6 and 12 double as
		// bullet2 and bullet3.
		var shots = Enumerable.Range(0, 18).Select(i =>
		{
			var shot = Make("bullet", "bullets", typeof(Rigidbody), typeof(Collider), typeof(bulletScript));
			Part<Collider>(shot).radius = 0.2f;
			Part<bulletScript>(shot).bulletSpeed = 20;
			Part<bulletScript>(shot).explosion = Explosion();
			return Part<Rigidbody>(Engine.Prefab(shot));
		}).ToArray();
		// Named playerShip because the GunButton scripts find the ship by that name.
		var ship = Make("playerShip", "Player", typeof(Rigidbody), typeof(Collider), typeof(PlayerMovement), typeof(playerScript));
		ship.transform.position = new Vector3(0, -3, 0);
		Part<PlayerMovement>(ship).playerSpeed = 0.1f;
		var guns = Part<playerScript>(ship);
		guns.explosion = Explosion();
		guns.buttonStyle = shots.Select(s => new GUIStyle()).ToArray();
		guns.bulletStyle = shots;
		guns.bullet2 = shots[6];
		guns.bullet3 = shots[12];
	}

	/// <summary>
	/// These hold the last values reported, so Play prints only changes; level starts empty, so the
	/// first load is always printed.
	/// </summary>
	static string level = "", said = "", score = "";
	static int health;

	// Steps the frames, printing each thing that happens.
	static void Play(float seconds)
	{
		// Steps whole frames until Time.time reaches the end; the 0.001 slack keeps float rounding
		// from adding one extra frame.
		for (float end = Time.time + seconds; Time.time < end - 0.001f;)
		{
			// Sign-in is read before and after the step, so only the frame where it turns on is
			// printed.
			bool signedIn = new OpenFeintFacade().isUserLoggedIn();
			Engine.Step();
			if (!signedIn && new OpenFeintFacade().isUserLoggedIn()) Say("OpenFeint signed the player in");
			if (Application.loadedLevelName != level) Say("level loaded: " + (level = Application.loadedLevelName));
			GameObject text = GameObject.Find("dialogue"), board = GameObject.Find("Score");
			// Each assignment inside the message updates the remembered value, so the next frame
			// compares against what was just printed; scenes without these objects are skipped.
			if (text && Part<TextMesh>(text).text != said) Say("dialogue: " + (said = Part<TextMesh>(text).text).Replace("\n", " / "));
			if (board && Part<TextMesh>(board).text != score) Say("level score: " + (score = Part<TextMesh>(board).text));
			// Health is followed only while a playerShip exists, so menu scenes print nothing for
			// it.
			if (GameObject.Find("playerShip") && PlayerPrefs.GetInt("thePlayerHealth") != health) Say("health: " + (health = PlayerPrefs.GetInt("thePlayerHealth")));
		}
	}

	static void Say(string line) => Console.WriteLine($"[{Time.time,6:0.00}s] {line}");

	static void Main()
	{
		Engine.Reset();
		// The list order gives the level indices, so LoadLevel(0) names mainMenu.
		Engine.levels.AddRange(new[] { "mainMenu", "LevelChoice", "Levels" });
		// Builds each scene by name whenever Engine finishes a level load; an unknown name builds
		// nothing.
		Engine.sceneLoader = name =>
		{
			if (name == "mainMenu") MainMenu();
			if (name == "LevelChoice") LevelChoice();
			if (name == "Levels") Level();
		};
		Application.LoadLevel(0);
		Play(0.5f);
		Say("click: Start Game");
		// The click is seen only by the next frame's OnGUI, so a Play must follow it.
		Engine.Click(240, 525);
		Play(0.5f);
		Say("tap: the current level's dot");
		Engine.Tap(GameObject.Find("dot" + PlayerPrefs.GetInt("levelCompleted")));
		Play(2);
		Say("timeline event: E1wave1");
		// Timeline events are sent by hand, since no animation clips exist to reach them.
		GameObject.Find("Timeline").SendMessage("E1wave1");
		// Each acceleration value holds for the whole Play that follows: 1.5 seconds one way, 3
		// seconds the other, then 2 seconds level.
		Input.acceleration = new Vector3(0, -0.5f, 0);
		Play(1.5f);
		Input.acceleration = new Vector3(0, 0.5f, 0);
		Play(3);
		Input.acceleration = Vector3.zero;
		Play(2);
		Say("timeline event: theEnd");
		GameObject.Find("Timeline").SendMessage("theEnd");
		Play(0.5f);
		Say($"levelCompleted {PlayerPrefs.GetInt("levelCompleted")}, playerMainScore {PlayerPrefs.GetInt("playerMainScore")}");
		AndroidJavaObject top = new OpenFeintFacade().GetHighScoresFromLeaderBoardId("1091187");
		// Index 0 is the highest score because the board is sorted highest first; with nothing
		// submitted to this board, the get call fails on the empty list.
		Say("OpenFeint leaderboard 1091187 top score: " + top.Call<AndroidJavaObject>("get", 0).Get<long>("score"));
	}
}
