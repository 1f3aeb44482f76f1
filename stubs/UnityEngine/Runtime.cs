// Stand-in for Unity's static services that the scripts call: Time, Input, PlayerPrefs,
// Application, Screen, Debug and the immediate-mode GUI. Values the device would give are set by
// the host (Input's setters, Engine.Click).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// Fixed at 0.02 seconds for every frame, whereas Unity gives each frame's measured length.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<string> buttons = new HashSet<string>();
		static readonly HashSet<string> keysDown = new HashSet<string>();

		public static Vector3 acceleration { get; set; }
		public static int touchCount { get; set; }

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
		public static bool GetKeyDown(string name) => keysDown.Contains(name);

		// Host side.
		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		public static void SetButton(string buttonName, bool held)
		{
			if (held) buttons.Add(buttonName);
			else buttons.Remove(buttonName);
		}

		// Host side: the key goes down in the next frame.
		public static void PressKey(string name) => keysDown.Add(name);

		internal static void EndFrame() => keysDown.Clear();

		internal static void Reset()
		{
			axes.Clear();
			buttons.Clear();
			keysDown.Clear();
			acceleration = Vector3.zero;
			touchCount = 0;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the life of the process, while Unity writes PlayerPrefs
		/// to disk.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static string GetString(string key) => strings.TryGetValue(key, out string v) ? v : "";
		public static void SetString(string key, string value) => strings[key] = value;

		public static void DeleteAll()
		{
			ints.Clear();
			strings.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// Always false here, unlike Unity, which gives true when the game runs inside the editor.
		/// </summary>
		public static bool isEditor => false;

		// Both act at the end of the frame.
		public static void LoadLevel(string name) => Engine.Load(name);
		public static void LoadLevel(int index) => Engine.Load(Engine.levels[index]);
		public static void Quit() => Engine.quit = true;
	}

	public static class Screen
	{
		public static int sleepTimeout = -2;
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class GUIStyle { }

	public class Texture2D { }

	public static class GUI
	{
		public static Color color = Color.white;
		public static bool enabled = true;

		static bool Draw(string kind, Rect position, string text)
		{
			Engine.drawn.Add(new Drawn(kind, position, text, color));
			return Engine.Clicked(position);
		}

		public static bool Button(Rect position, string text) => Draw("Button", position, text) && enabled;
		public static bool Button(Rect position, string text, GUIStyle style) => Button(position, text);
		public static void Label(Rect position, string text, GUIStyle style) => Draw("Label", position, text);
		/// <summary>
		/// Gives back the text it was handed, whereas Unity's returns the text as the user edited
		/// it.
		/// </summary>
		public static string TextArea(Rect position, string text, GUIStyle style) { Draw("TextArea", position, text); return text; }
		public static void DrawTexture(Rect position, Texture2D image) => Draw("DrawTexture", position, null);
	}
}
