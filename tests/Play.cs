/*
 * Base for the tests: Load clears saved ints, the quit flag, the Horizontal axis and the time
 * scale, sends console output to a fresh buffer, then loads the scene and runs one frame, and the
 * other helpers send commands to or query that shared state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's commands on its scenes, from the given saved ints, and keeps what they print.
public abstract class Play
{
	static StringWriter output;

	static Play()
	{
		Program.Register();
	}

	protected static void Load(string scene, params string[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach (string p in prefs)
			PlayerPrefs.SetInt(p.Split('=')[0], int.Parse(p.Split('=')[1]));
		Engine.quit = false;
		Engine.SetAxis("Horizontal", 0);
		Time.timeScale = 1;
		Console.SetOut(output = new StringWriter());
		Do("load " + scene, "frames 1");
	}

	protected static void Do(params string[] commands)
	{
		foreach (string c in commands)
			Program.Command(c);
	}

	// What was printed since the last call.
	protected static string Printed()
	{
		string s = output.ToString();
		output.GetStringBuilder().Clear();
		return s;
	}

	protected static bool Drawn(string style)
	{
		return GUI.drawn.Any(d => d.style?.name == style);
	}

	protected static void Click(string style)
	{
		Rect r = GUI.drawn.First(d => d.style?.name == style).rect;
		// Clicks one pixel inside the top-left corner of the first drawn rect with that style,
		// then runs a frame; throws if no such style was drawn.
		Do("click " + ((int)r.x + 1) + " " + ((int)r.y + 1), "frames 1");
	}

	protected static int Count(string name)
	{
		return Engine.objects.Count(o => o.name == name);
	}
}
