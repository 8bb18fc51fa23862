/*
 * Drives the ball levels through the host's text commands and checks their rules: the HUD timer
 * and distance, completion at a score with the saved totals and next level, pausing and its menu,
 * the ads, ball collection, and the player's turning and jumping. Each test loads a level,
 * optionally with saved ints, and reads back printed lines, GUI drawings, objects or script
 * statics.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BallLevelTests : Play
{
	static void Score(int times)
	{
		// Each "send Master IncScore" line calls IncScore on the Master object. The completion
		// test expects each call to add 100, since the 1200 saved plus three sends makes 1500.
		Do(Enumerable.Repeat("send Master IncScore", times).ToArray());
	}

	[Fact]
	public void HudCountsDownAndTimeOutOffersMenuAndRestart()
	{
		Load("Level_02");
		Do("show");
		string hud = Printed();
		Assert.Contains("\"Timer: 25\"", hud);
		Assert.Contains("\"Distance: 15\"", hud);
		// 1260 frames at 0.02 seconds each are 25.2 seconds, just past the 25 shown on the timer.
		Do("frames 1260");
		Assert.Contains("Heyzap interstitial ad shown", Printed());
		Assert.True(Drawn("MainMenuS"));
		Click("RestartS");
		Assert.Contains("Loaded scene Level_02", Printed());
	}

	[Fact]
	public void LevelCompletesAtItsTargetAndSavesTheTotalOnce()
	{
		Load("Level_01", "totalScore=1200");
		Score(3);
		Do("frames 3", "show");
		Assert.True(levelCompleteGUI.isComplete);
		Assert.Equal(1500, PlayerPrefs.GetInt("totalScore"));
		Assert.Contains("\"TotalScore: 1500\"", Printed());
	}

	[Fact]
	public void ScorePastTheTargetDoesNotComplete()
	{
		Load("Level_01");
		// Four sends, one more than the three that complete Level_01, must leave the level
		// incomplete and save no total.
		Score(4);
		Do("frames 2");
		Assert.False(levelCompleteGUI.isComplete);
		Assert.Equal(0, PlayerPrefs.GetInt("totalScore"));
	}

	[Fact]
	public void CompletionStopsTimeRaisesSavedLevelShowsOneAdAndGoesNext()
	{
		Load("Level_03", "SavedLevel=1");
		Score(7);
		Do("frames 3");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(3, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Single(Printed().Split('\n'), l => l.Contains("Heyzap"));
		Assert.True(Drawn("MainMenuS") && Drawn("RestartS"));
		Click("NextS");
		Assert.Contains("Loaded scene Level_04", Printed());
	}

	[Fact]
	public void PauseStopsTimeAndMainMenuShowsTheLoadedAd()
	{
		Load("Level_01");
		Do("press P", "frames 2");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drawn("RestartS") && Drawn("QuitS"));
		Assert.Contains("Heyzap interstitial ad shown", Printed());
		Do("press P", "frames 2");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Drawn("QuitS"));
		Do("press P", "frames 2");
		Click("MainMenuS");
		string printed = Printed();
		Assert.Contains("StartApp ad shown", printed);
		Assert.DoesNotContain("no receiver", printed);
		Assert.Contains("Loaded scene Main_menu", printed);
	}

	[Fact]
	public void Level05HasNoNextNorQuit()
	{
		Load("Level_01");
		Do("press P", "frames 2");
		Click("QuitS");
		Assert.True(Engine.quit);
		Load("Level_05");
		Do("press P", "frames 2");
		Assert.True(Drawn("RestartS"));
		Assert.False(Drawn("QuitS"));
		Do("press P", "frames 2");
		Score(9);
		Do("frames 2");
		Assert.True(Drawn("RestartS"));
		Assert.False(Drawn("NextS"));
	}

	[Fact]
	public void PlayerCollectsABallAndOtherBodiesDoNot()
	{
		Load("Level_01");
		// Ball2 stands at z 8, so the moved wall overlaps it. The trigger fires with the wall but
		// must not count.
		Do("move Wall 0 2 8", "frames 1");
		Assert.Equal(0, masterObject.currentScore);
		Assert.Equal(1, Count("Ball2"));
		Do("move Player 0 2 8", "frames 1");
		Assert.Equal(100, masterObject.currentScore);
		Assert.Equal(0, Count("Ball2"));
		Assert.Equal(1, Count("Burst(Clone)"));
		// 150 frames are 3 seconds of game time, by which the burst copy must be gone.
		Do("frames 150");
		Assert.Equal(0, Count("Burst(Clone)"));
	}

	[Fact]
	public void BallTurnsAndJumpsOnlyWhileTouching()
	{
		Load("Level_01");
		Rigidbody ball = GameObject.Find("Player").GetComponent<Rigidbody>();
		Do("axis Horizontal 1", "press W", "frames 1");
		Assert.True(ball.angularVelocity.z < 0);
		Assert.Equal(8, ball.velocity.y);
		// Falling 20 frames from y 10 lowers the player by only about 0.82, far above the
		// cylinder's top at 1. So W finds no contact, and the 8 of the first jump is not reached.
		Do("move Player 0 10 0", "frames 20", "press W", "frames 1");
		Assert.True(ball.velocity.y < 8);
	}

	[Fact]
	public void CylinderTurnsWithHorizontal()
	{
		Load("Level_01");
		Do("axis Horizontal -1", "frames 1");
		Assert.True(GameObject.Find("Cylinder").GetComponent<Rigidbody>().angularVelocity.z > 0);
	}

	[Fact]
	public void DistanceRangeLogsItsRayHit()
	{
		Load("Level_01");
		string printed = Printed();
		// The player at x 0 looks toward the wall, whose face is at x -9.5 (centre -10, half width
		// 0.5). The cylinder is missed because the ray's height, 1.45, is above its top.
		Assert.Contains("distance is9.5", printed);
		Assert.Contains("Distance to other: Wall (Collider)", printed);
	}
}
