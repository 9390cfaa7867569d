// Stand-in for the Unity engine's runtime (Unity does not run here): the scenes the host registers
// in build order, their loading, and the frame loop that sends the scripts' messages. A frame is
// 1/60 s, scaled by Time.timeScale.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		internal static bool live;
		internal static int loadedLevel = -1, pendingLoad = -1;
		internal static List<Action> nextFrame = new List<Action>();
		static (string name, Action build)[] scenes = { };
		static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static double now;

		public static void SetScenes(params (string name, Action build)[] buildOrder) { scenes = buildOrder; }

		public static string SceneName(int index) => index < 0 ? "" : scenes[index].name;

		public static int SceneIndex(string name) => Array.FindIndex(scenes, s => s.name == name) is var i && i >= 0 ? i : throw new ArgumentException("no scene named " + name);

		// Unloads the current scene and builds the one given; active objects get Awake and OnEnable.
		public static void Load(int index)
		{
			Remove(objects.ToList());
			pendingLoad = -1;
			live = false;
			loadedLevel = index;
			scenes[index].build();
			live = true;
			foreach (var c in objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList()) Enable(c, true);
			Print("scene " + scenes[index].name + " loaded");
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++) Frame();
		}

		public static void Frame()
		{
			now += Time.timeScale / 60.0;
			var calls = nextFrame;
			nextFrame = new List<Action>();
			calls.ForEach(call => call());
			foreach (var c in Running(c => !c.started)) { c.started = true; Send(c, "Start"); }
			foreach (var c in Running(c => c.started)) Send(c, "Update");
			foreach (var r in routines.Where(r => r.due <= now + 1e-9).ToList())
				if (routines.Remove(r)) Schedule(r.owner, r.routine);
			GUI.drawn.Clear();
			foreach (var c in Running(c => c.started)) Send(c, "OnGUI");
			GUI.tap = null;
			if (pendingLoad >= 0) Load(pendingLoad);
		}

		static IEnumerable<Component> Running(Func<Component, bool> which) =>
			objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList()
				.Where(c => which(c) && c.gameObject.activeInHierarchy && objects.Contains(c.gameObject));

		internal static void Enable(Component c, bool on)
		{
			if (on && !c.awoken) { c.awoken = true; Send(c, "Awake"); }
			Send(c, on ? "OnEnable" : "OnDisable");
		}

		internal static void Remove(List<GameObject> gone)
		{
			foreach (var g in gone.Where(g => g.activeInHierarchy)) g.components.ForEach(c => Send(c, "OnDisable"));
			foreach (var c in gone.SelectMany(g => g.components).Where(c => c.awoken)) Send(c, "OnDestroy");
			objects.RemoveAll(gone.Contains);
			routines.RemoveAll(r => gone.Contains(r.owner.gameObject));
			if (gone.Count > 0) gone[0].transform.parent = null;
		}

		// Calls a message method by name, private ones too; false when the component has none.
		internal static bool Send(Component c, string method)
		{
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			return m != null;
		}

		// Runs a coroutine to its next yield; WaitForSeconds holds it for that much scaled time.
		internal static void Schedule(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext()) routines.Add((owner, routine, now + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal static IEnumerator Wait(float seconds, Action then)
		{
			yield return new WaitForSeconds(seconds);
			then();
		}

		// What a player would see or hear outside the GUI: sounds, pages, ads, log lines.
		public static void Print(string line) => Console.WriteLine(line);
	}
}
