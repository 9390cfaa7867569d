// The start: does the engine's part of a run. Registers the scenes, loads Menu on a screen of
// 1024 x 728 (or WIDTH HEIGHT from the command line) and runs typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Both numbers are needed. A value that is not a number throws here, outside the loop's error
// handling, and ends the run.
if (args.Length == 2)
{
	Screen.width = int.Parse(args[0]);
	Screen.height = int.Parse(args[1]);
}
// Saved values are loaded before the first scene is built, so its scripts can read them from the
// start.
PlayerPrefs.Open("PlayerPrefs.txt");
Scenes.Register();
// Index 0 is Menu, the first scene in Register's list.
Engine.Load(0);
static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);
const string usage = "commands: send OBJECT MESSAGE | tap X Y | stick DX DY | stick release | frames N | set CLASS.FIELD VALUE | load SCENE | show";
string line;
while ((line = Console.ReadLine()) != null)
{
	// A run of spaces counts as one separator. An empty line gives no words and prints the usage
	// text.
	var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	try
	{
		if (w.Length == 3 && w[0] == "send")
			(GameObject.Find(w[1]) ?? throw new ArgumentException("no active object " + w[1])).SendMessage(w[2]);
		else if (w.Length == 3 && w[0] == "tap")
			GUI.Tap(Number(w[1]), Number(w[2]));
		else if (w.Length >= 2 && w[0] == "stick")
		{
			// Takes the first joystick on any loaded object. Menu has none, so First throws there
			// and an error line is printed.
			var stick = Engine.objects.Select(g => g.GetComponent<EasyJoystick>()).First(j => j != null);
			// A stick command with one word other than release fails on w[2] and is reported as an
			// error.
			if (w[1] == "release") stick.Release();
			else stick.Touch(Number(w[1]), Number(w[2]));
		}
		else if (w.Length == 2 && w[0] == "frames")
			Engine.Frames(int.Parse(w[1]));
		else if (w.Length == 3 && w[0] == "set" && w[1].Split('.') is [var type, var name])
		{
			// Only TYPE.FIELD with exactly one dot matches, e.g. GUI_Controller.health. The type
			// is looked up in the game's assembly, and the field must be public and static because
			// it is set with no instance.
			var field = typeof(GUI_Controller).Assembly.GetType(type)?.GetField(name) ?? throw new ArgumentException("no static field " + w[1]);
			// ChangeType turns the text into the field's type, so "30" becomes an int and "true" a
			// bool. Text that does not convert throws.
			field.SetValue(null, Convert.ChangeType(w[2], field.FieldType, CultureInfo.InvariantCulture));
		}
		else if (w.Length == 2 && w[0] == "load")
			Engine.Load(Engine.SceneIndex(w[1]));
		else if (w.Length == 1 && w[0] == "show")
		{
			Console.WriteLine("scene: " + Application.loadedLevelName + ", time scale " + Time.timeScale);
			Console.WriteLine("active: " + string.Join(", ", Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.name)));
			Console.WriteLine("screen:" + string.Concat(GUI.drawn.Select(d => "\n  " + d)));
			Console.WriteLine("prefs: " + string.Join(", ", PlayerPrefs.All.Select(kv => kv.Key + "=" + kv.Value)));
		}
		else
			Console.WriteLine(usage);
	}
	catch (Exception e)
	{
		// A failing command prints its exception, and the loop goes on to the next line.
		Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
	}
}
// As the engine does on quit.
PlayerPrefs.Save();
