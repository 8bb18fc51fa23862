/*
 * Runs Program.Main on typed input until that input ends and checks the HUD it prints, then loads
 * every registered scene by name, expecting no Error output and 23 scenes.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void ExamplePlaysTypedCommandsUntilItsInputEnds()
	{
		Load("Main_menu");
		Console.SetIn(new StringReader("load Level_01\nframes 5\nshow\n"));
		Program.Main();
		string shown = Printed();
		foreach (string hud in new[] { "\"Score: 0\" font", "\"TotalScore: 0\" font", "\"Timer: 25\" font", "\"Distance: 10\" font", "object Player", "object Ball10" })
			Assert.Contains(hud, shown);
	}

	[Fact]
	public void EverySceneLoadsByName()
	{
		foreach (string scene in Engine.scenes.Select(s => s.name).ToList()) {
			Load(scene);
			string printed = Printed();
			Assert.Contains("Loaded scene " + scene, printed);
			Assert.DoesNotContain("Error", printed);
		}
		// The count is checked after the loop, so a scene removed from the list fails here.
		Assert.Equal(23, Engine.scenes.Count);
	}
}
