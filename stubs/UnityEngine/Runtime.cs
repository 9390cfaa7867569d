// Stand-in for the rest of the Unity engine that the scripts call (Unity does not run here):
// saved preferences, time, scene loading, sound, pages, logging and the device's activity indicator.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values = new Dictionary<string, int>();

		// The host's start: the values saved in the file, one "key=value" a line, or none.
		public static void Open(string path)
		{
			file = path;
			values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
		}

		public static IEnumerable<KeyValuePair<string, int>> All => values.OrderBy(kv => kv.Key);
		public static int GetInt(string key) => values.TryGetValue(key, out var v) ? v : 0;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void Save() { File.WriteAllLines(file, values.Select(kv => kv.Key + "=" + kv.Value)); }
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loadedLevel;
		public static string loadedLevelName => Engine.SceneName(Engine.loadedLevel);
		public static void LoadLevel(int index) { Engine.pendingLoad = index; }
		public static void LoadLevel(string name) { Engine.pendingLoad = Engine.SceneIndex(name); }
		/// <summary>
		/// This stub only prints the address. Unity opens it in the device's browser.
		/// </summary>
		public static void OpenURL(string url) { Engine.Print("open page " + url); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log: " + message); }
	}

	public static class Mathf
	{
		public static float Abs(float f) => System.Math.Abs(f);
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		/// <summary>
		/// This stub prints the clip's name instead of playing it. Unity plays the clip on this
		/// source.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { Engine.Print("sound " + clip.name); }
	}

	public class Animation : Component
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// This stub only sets a flag. Unity's Play also plays the default clip.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public enum AndroidActivityIndicatorStyle { DontShow = -1, Large, InversedLarge, Small, InversedSmall }

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle s) { style = s; }
		public static void StartActivityIndicator() { Engine.Print("activity indicator " + style); }
	}
}
