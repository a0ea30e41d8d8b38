// Stand-in for the Unity engine (not Unity's code): Time, Input, Application, PlayerPrefs,
// Debug and the small types the scripts name.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor,
		OSXPlayer,
		WindowsPlayer,
		OSXWebPlayer,
		OSXDashboardPlayer,
		WindowsWebPlayer,
		WindowsEditor,
		WP8Player
	}

	public enum KeyCode
	{
		Space,
		UpArrow,
		DownArrow,
		RightArrow,
		LeftArrow,
		A,
		D,
		E,
		Q,
		S,
		W
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Host.time; } }
		public static float timeScale { get; set; } = 1f;
		public static float fixedDeltaTime { get; set; } = 0.02f;
	}

	// Keys use Unity's names ("up", "space", "w", "1"); the mouse buttons are "mouse0" and "mouse1".
	// The host sets what is held.
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> heldLastFrame = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();

		static string Name(KeyCode key) { return key.ToString().Replace("Arrow", string.Empty).ToLowerInvariant(); }

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKey(KeyCode key) { return held.Contains(Name(key)); }
		public static bool GetKeyUp(KeyCode key) { return heldLastFrame.Contains(Name(key)) && !held.Contains(Name(key)); }
		public static bool GetMouseButton(int button) { return held.Contains("mouse" + button); }

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
		public static string loadedLevelName { get; internal set; } = string.Empty;

		// Loads at the end of the frame; a level not in the host's list is refused.
		public static void LoadLevel(string name)
		{
			if (Host.sceneNames.Contains(name))
				Host.pendingLevel = name;
			else
				Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		public static void LoadLevel(int index)
		{
			if (index >= 0 && index < Host.sceneNames.Count)
				Host.pendingLevel = Host.sceneNames[index];
			else
				Debug.LogError("Level index " + index + " couldn't be loaded because it has not been added to the build settings.");
		}
	}

	// Kept in memory; Save writes them to the file named by PLAYERPREFS_FILE (default
	// PlayerPrefs.txt in the working folder), which the next start reads back.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object>();
		static readonly string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";

		static PlayerPrefs()
		{
			if (!File.Exists(path))
				return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length == 3)
					values[parts[0]] = parts[1] == "int" ? (object)int.Parse(parts[2]) : parts[2];
			}
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
		}

		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteKey(string key) { values.Remove(key); }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
				lines.Add(pair.Key + "\t" + (pair.Value is int ? "int" : "string") + "\t" + pair.Value);
			File.WriteAllLines(path, lines);
		}
	}

	// Writes to standard error, so that a host's own output stays apart.
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}
}
