// Host side of the Unity stand-in: the scene, the frame loop, messages, coroutines, invokes,
// trigger checks, Instantiate/Destroy and level loads. It plays the part of Unity's player so the
// game's scripts run as they would on the device; tests and the example drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// One GUI call of the last frame: "Button", "Label", "TextArea" or "DrawTexture".
	public sealed record Drawn(string kind, Rect rect, string text, Color color);

	public static class Engine
	{
		public static Action<string> sceneLoader;
		public static List<string> levels = new List<string>();
		public static bool quit;
		public static List<Drawn> drawn = new List<Drawn>();

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingLevel;
		static Vector2? click;
		static int frame;

		public static void Reset()
		{
			foreach (GameObject g in scene.ToArray()) Kill(g);
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			touching.Clear();
			drawn.Clear();
			levels.Clear();
			sceneLoader = null;
			pendingLevel = null;
			click = null;
			quit = false;
			frame = 0;
			Time.time = 0;
			PlayerPrefs.DeleteAll();
			Input.Reset();
			// Uses a fixed seed, so every run draws the same numbers, unlike Unity, whose random
			// sequence differs between runs unless a seed is set.
			Random.source = new System.Random(1);
			Application.loadedLevelName = "";
			GUI.color = Color.white;
			GUI.enabled = true;
			Screen.sleepTimeout = -2;
		}

		// Takes the object out of the scene as a prefab asset that Instantiate clones.
		public static GameObject Prefab(GameObject g)
		{
			foreach (GameObject o in Tree(g))
			{
				scene.Remove(o);
				o.prefab = true;
				Forget(o);
			}
			return g;
		}

		// A touch on the object's collider.
		public static void Tap(GameObject g) => Broadcast(g, "OnMouseDown", null);

		// A touch at GUI pixels (y down), seen by the next frame's OnGUI.
		public static void Click(float x, float y) => click = new Vector2(x, y);

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
			{
				frame++;
				foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
				{
					b.started = true;
					Call(b, "Start");
					Call(b, "Main");
				}
				// Runs exactly once per frame, unlike Unity, which calls FixedUpdate zero or more
				// times per frame on its own fixed timestep.
				Each("FixedUpdate");
				Triggers();
				Each("Update");
				foreach (Coroutine c in routines.ToArray())
					if (!c.done && Live(c.owner) && c.Due(frame)) Advance(c);
				routines.RemoveAll(c => c.done);
				foreach (var call in invokes.Where(v => v.at <= Time.time + 1e-4f).ToList())
				{
					invokes.Remove(call);
					if (Live(call.owner)) Call(call.owner, call.method);
				}
				Each("LateUpdate");
				drawn.Clear();
				// Runs once per frame, whereas Unity may call OnGUI several times in a frame, once
				// per GUI event.
				Each("OnGUI");
				click = null;
				EndOfFrame();
				Time.time = frame * Time.deltaTime;
				Input.EndFrame();
			}
		}

		static void EndOfFrame()
		{
			Reap();
			if (pendingLevel is null) return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject g in scene.ToArray())
				if (!g.transform.root.gameObject.kept) Kill(g);
			Application.loadedLevelName = level;
			sceneLoader?.Invoke(level);
			foreach (MonoBehaviour b in Behaviours()) Call(b, "OnLevelWasLoaded", levels.IndexOf(level));
			Reap();
		}

		internal static void Load(string level) => pendingLevel = level;
		internal static bool Clicked(Rect r) => click is Vector2 p && r.Contains(p);

		internal static bool Live(MonoBehaviour b) => !b.Dead && b.enabled && !b.gameObject.prefab && b.gameObject.activeInHierarchy;

		static List<MonoBehaviour> Behaviours() =>
			scene.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(Live).ToList();

		static void Each(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b)) Call(b, message);
		}

		internal static void Broadcast(GameObject g, string message, object arg)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				if (Live(b)) Call(b, message, arg);
		}

		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo m))
			{
				for (Type t = type; m is null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name);
				methods[(type, name)] = m;
			}
			return m;
		}

		// Calls a message by name if the script has it; one returning IEnumerator runs as a coroutine.
		internal static void Call(MonoBehaviour b, string message, object arg = null)
		{
			MethodInfo m = Method(b.GetType(), message);
			if (m is null) return;
			object[] args = m.GetParameters().Length == 1 ? new[] { arg } : null;
			if (m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine) StartRoutine(b, routine, null);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var c = new Coroutine { owner = owner, routine = routine, name = name };
			routines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			bool more = c.routine.MoveNext();
			if (!more) c.done = true;
			if (c.done) return;
			c.wait = c.routine.Current;
			c.since = frame;
			c.until = Time.time + (c.wait is WaitForSeconds w ? w.seconds : 0);
		}

		internal static void StopRoutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in routines)
				if (c.owner == owner && c.name == name) c.done = c.stopped = true;
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay) => invokes.Add((owner, method, Time.time + delay));

		/// <summary>
		/// Any two colliders on different objects fire OnTriggerEnter once when their spheres first
		/// overlap. In Unity, one side must be a trigger and one side must carry a Rigidbody.
		/// </summary>
		static void Triggers()
		{
			List<Collider> colliders = scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).ToList();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject) continue;
					var pair = a.id < b.id ? (a, b) : (b, a);
					if (Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius)
						touching.Remove(pair);
					else if (touching.Add(pair))
					{
						Broadcast(a.gameObject, "OnTriggerEnter", b);
						Broadcast(b.gameObject, "OnTriggerEnter", a);
					}
				}
		}

		internal static void Destroy(Object obj) => doomed.Add(obj);

		static void Reap()
		{
			foreach (Object o in doomed.ToArray())
			{
				if (o is GameObject g) Kill(g);
				else if (o is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			doomed.Clear();
		}

		static IEnumerable<GameObject> Tree(GameObject g) =>
			new[] { g }.Concat(g.transform.children.ToArray().SelectMany(t => Tree(t.gameObject)));

		static void Kill(GameObject root)
		{
			foreach (GameObject g in Tree(root))
			{
				g.destroyed = true;
				scene.Remove(g);
				Forget(g);
			}
		}

		// Stops the object's coroutines and drops its pending invokes.
		static void Forget(GameObject g)
		{
			foreach (Coroutine c in routines)
				if (c.owner.gameObject == g) c.done = true;
			invokes.RemoveAll(v => ReferenceEquals(v.owner.gameObject, g));
		}

		// Clones the object with its children and components; references inside the copied tree point
		// at the copies, as in Unity. Returns the copy's part of the original's type.
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = Copy(source, null, source.name + "(Clone)", copies);
			foreach (Component c in copies.Values.OfType<Component>())
				for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && copies.TryGetValue(o, out Object copy)) f.SetValue(c, copy);
			root.transform.position = position;
			root.transform.rotation = rotation;
			foreach (GameObject g in Tree(root))
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
					if (Live(b)) Call(b, "Awake");
			return copies[original];
		}

		static GameObject Copy(GameObject source, Transform parent, string name, Dictionary<Object, Object> copies)
		{
			var transform = (Transform)source.transform.Copy();
			transform.Cloned();
			transform.up = parent;
			parent?.children.Add(transform);
			var g = new GameObject(name, transform) { tag = source.tag, activeSelf = source.activeSelf };
			copies[source] = g;
			copies[source.transform] = transform;
			foreach (Component c in source.components.Where(c => c != source.transform))
			{
				var copy = (Component)c.Copy();
				copy.Cloned();
				g.Attach(copy);
				copies[c] = copy;
			}
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, transform, child.gameObject.name, copies);
			return g;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal bool done;
		internal bool stopped;
		internal object wait;
		internal int since;
		internal float until;

		// WaitForSeconds: once the time has come; another coroutine: once it has run to its end or its
		// object went (a stopped one never wakes its waiter); else next frame.
		internal bool Due(int frame) => wait switch
		{
			WaitForSeconds _ => Time.time + 1e-4f >= until,
			Coroutine other => other.done && !other.stopped,
			_ => frame > since,
		};
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
