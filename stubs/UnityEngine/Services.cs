// Stand-in for the Unity engine, not Unity's code: scene loading, saved preferences, the console and
// the immediate-mode GUI, with the members the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A load takes effect at the end of the frame.</summary>
	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(string name) { Engine.Load(name); }
		public static void LoadLevel(int index) { Engine.Load(index >= 0 && index < Engine.scenes.Count ? Engine.scenes[index].Key : "#" + index); }
	}

	/// <summary>Kept in memory.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public class Logger
	{
		public bool logEnabled = true;
		/// <summary>The least severe type written; exceptions are always written.</summary>
		public LogType filterLogType = LogType.Log;
	}

	/// <summary>Writes to the console.</summary>
	public static class Debug
	{
		public static readonly Logger unityLogger = new Logger();
		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message); }

		static void Write(LogType type, object message)
		{
			if (unityLogger.logEnabled && (type == LogType.Exception || type <= unityLogger.filterLogType)) Console.WriteLine(message);
		}
	}

	public sealed class GUILayoutOption { }

	/// <summary>Draws nothing; Button is true for the text the host clicks.</summary>
	public static class GUILayout
	{
		public static void Space(float pixels) { }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static bool Button(string text, params GUILayoutOption[] options) { return text == Host.clicked; }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
	}
}
