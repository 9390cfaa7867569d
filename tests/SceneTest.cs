using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Engine statics are global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a fresh program run: empty saved prefs, the example's scenes, the default screen.
public abstract class SceneTest : IDisposable
{
	protected readonly string prefsFile = Path.GetTempFileName();
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		PlayerPrefs.Open(prefsFile);
		Screen.width = 1024;
		Screen.height = 728;
		Time.timeScale = 1;
		Advertisement.isInitialized = false;
		Advertisement.playerChoice = ShowResult.Finished;
		TextureController.texturestate = 0;
		Scenes.Register();
		Console.SetOut(output);
	}

	protected static void Load(string scene) => Engine.Load(Engine.SceneIndex(scene));

	// The menu past its start, with its level panel shown.
	protected static void OpenMenu()
	{
		Load("Menu");
		Engine.Frames(70);
	}
	protected static bool Active(string name) => GameObject.Find(name) != null;
	protected static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

	protected static void Tap(float x, float y)
	{
		GUI.Tap(x, y);
		Engine.Frame();
	}

	public void Dispose() => File.Delete(prefsFile);
}
