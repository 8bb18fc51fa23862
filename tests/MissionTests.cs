/*
 * Drives the mission menu, the weapon shop, the quit dialogs and the enemy spawners through the
 * shared Play helpers, each test loading a scene from a fresh set of saved ints. Every test
 * follows the same cycle: Load, then Do commands and frames, then read back Printed text, drawn
 * GUI styles, PlayerPrefs or object counts. Printed clears its buffer on each call, so each
 * assertion sees only output since the previous read.
 */
using UnityEngine;
using Xunit;

public class MissionTests : Play
{
	[Fact]
	public void MissionMenuShowsStatusSkipsLockedWrapsAndGoesBack()
	{
		// Level1Com makes the menu show mission 1 as MissionStat Completed, and Level3 and Level15
		// are the only other saved levels, so Next is expected to skip every mission without a
		// key.
		Load("Select Mission", "Level1Com=1", "Level3=1", "Level15=1");
		Do("frames 10", "show");
		string shown = Printed();
		Assert.Contains("\"Survive\" Mode", shown);
		Assert.Contains("\"Mission: 1\"", shown);
		Assert.Contains("Number of Soldiers: 4", shown);
		Assert.Contains("MissionStat Completed", shown);
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		// Once the menu has run ten frames, the camera must sit below y 5 and in front of z -10.
		Assert.True(camera.y < 5 && camera.z > -10);
		Click("Next");
		Do("frames 1", "show");
		shown = Printed();
		Assert.Contains("\"Mission: 3\"", shown);
		Assert.Contains("\"Unlocked\" MissionStat", shown);
		Click("Next");
		Do("frames 15", "show");
		shown = Printed();
		Assert.Contains("\"Mission: 15\"", shown);
		Assert.Contains("\"Survive\" Mode", shown);
		// From the last unlocked mission, Next wraps back to mission 1.
		Click("Next");
		Do("frames 1", "show");
		Assert.Contains("\"Mission: 1\"", Printed());
		Click("Back");
		Assert.Contains("Loaded scene Main_menu", Printed());
		// A fresh load with only Level14 set checks the wrap again: two Next clicks go from 1 to
		// 14 and then back to 1.
		Load("Select Mission", "Level14=1");
		Click("Next");
		Do("frames 20");
		Click("Next");
		Do("frames 1", "show");
		Assert.Contains("\"Mission: 1\"", Printed());
	}

	[Fact]
	public void LoadingScreenShowsProgressThenLoadsTheMission()
	{
		Load("Select Mission");
		// No loading text exists before the start button is clicked; it appears one frame later at
		// 0%, and the mission scene is loaded on the frame after that.
		Assert.Null(GameObject.Find("LoadingText"));
		Click("startMission");
		Do("frames 1");
		Assert.Equal("Loading Progress 0%", GameObject.Find("LoadingText").guiText.text);
		Do("frames 1");
		Assert.Contains("Loaded scene Scene 2 Survive", Printed());
	}

	[Fact]
	public void ShopWrapsAndBuysFromTheSavedTotal()
	{
		// With a saved total of 300, previous followed by two nexts is a net step of one and lands
		// on the shotgun at price 250, the only weapon model present.
		Load("Select Weapon", "totalScore=300");
		Do("show");
		Assert.Contains("\"TotalScore:300\"", Printed());
		Click("previous");
		Click("next");
		Click("next");
		Do("frames 1", "show");
		Assert.Contains("\"Price:250\"", Printed());
		Assert.NotNull(GameObject.Find("Shotgun"));
		Assert.Null(GameObject.Find("Rifle"));
		// Buying subtracts the price from the saved total, 300 - 250 = 50, and sets ShotEquip to
		// 1; a frame later the equips button is no longer drawn.
		Click("equips");
		Assert.Equal(50, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("ShotEquip"));
		Do("frames 1");
		Assert.False(Drawn("equips"));
		Click("Backs");
		Assert.Contains("Loaded scene Main_menu", Printed());
	}

	[Fact]
	public void TotalEqualToThePriceBuysNothingAndBoughtGrenadeKeepsBack()
	{
		// A total of exactly 250 against the 250 price buys nothing, so a purchase needs a
		// strictly larger total; with GrenadeEquip already set, two more nexts reach a weapon
		// where only Backs is drawn.
		Load("Select Weapon", "totalScore=250", "GrenadeEquip=1");
		Click("next");
		Click("equips");
		Assert.Equal(250, PlayerPrefs.GetInt("totalScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("ShotEquip"));
		Click("next");
		Click("next");
		Assert.False(Drawn("equips"));
		Assert.True(Drawn("Backs"));
	}

	[Fact]
	public void QuitDialogStopsTimeUntilNoAndYesQuits()
	{
		Load("Scene 2 Survive");
		// Escape opens the quit dialog, shows the ad and sets Time.timeScale to 0; No restores it
		// to 1 and hides the buttons, while Yes sets Engine.quit.
		Do("press Escape", "frames 1");
		Assert.Contains("StartApp ad shown", Printed());
		Assert.Equal(0, Time.timeScale);
		Click("no");
		Do("frames 1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Drawn("yes"));
		Do("press Escape", "frames 1");
		Click("yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void BackKeyGoesToTheAdThenQuits()
	{
		Load("Main_menu");
		// In the main menu the first Escape only shows the ad; a second one quits.
		Do("press Escape", "frames 2");
		Assert.Contains("StartApp ad shown", Printed());
		Assert.False(Engine.quit);
		Do("press Escape", "frames 2");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SpawnerPlaysSpawnsWavesAndRearmsAfterTwiceAmountSKills()
	{
		Load("Scene 2 Survive");
		Assert.Contains("Sound: Soldiers", Printed());
		// By frame 520 the Survive spawner has made four soldiers; three UpdateKilled messages
		// leave TogGroup false and the fourth sets it.
		Do("frames 520");
		Assert.Equal(4, Count("Soldier(Clone)"));
		SpawnScriptNew spawner = GameObject.Find("Spawner").GetComponent<SpawnScriptNew>();
		Do("send Spawner UpdateKilled", "send Spawner UpdateKilled", "send Spawner UpdateKilled");
		Assert.False(spawner.TogGroup);
		Do("send Spawner UpdateKilled");
		Assert.True(spawner.TogGroup);
	}

	[Fact]
	public void DefendSpawnerRearmsOnEveryKillAndSoundOffIsSilent()
	{
		// Sound=1 silences the soldiers sound, and in Defend each kill spawns one more soldier
		// within two frames.
		Load("Scene 2 Defend", "Sound=1");
		Do("frames 320");
		Assert.DoesNotContain("Sound: Soldiers", Printed());
		int soldiers = Count("Soldier(Clone)");
		Do("send Spawner UpdateKilled", "frames 2");
		Assert.Equal(soldiers + 1, Count("Soldier(Clone)"));
	}

	[Fact]
	public void SniperComesAfterTenSecondsAndAgainOnADefendKill()
	{
		Load("Scene 4 Defend");
		// No sniper exists at frame 480 and one does by 520; in a Defend scene a single kill
		// brings a second one after another 520 frames.
		Do("frames 480");
		Assert.Equal(0, Count("Sniper(Clone)"));
		Do("frames 40");
		Assert.Equal(1, Count("Sniper(Clone)"));
		Do("send SniperSpawner UpdateKilled", "frames 520");
		Assert.Equal(2, Count("Sniper(Clone)"));
	}

	[Fact]
	public void SniperElsewhereWaitsForTheSecondKill()
	{
		Load("Scene 2 Survive");
		// Outside Defend the first kill brings no new sniper and the second one does.
		Do("frames 520", "send SniperSpawner UpdateKilled", "frames 520");
		Assert.Equal(1, Count("Sniper(Clone)"));
		Do("send SniperSpawner UpdateKilled", "frames 520");
		Assert.Equal(2, Count("Sniper(Clone)"));
	}

	[Fact]
	public void SniperTurnsToThePlayerAndFiresEachCycle()
	{
		Load("Scene 2 Survive");
		// By frame 540 the sniper has fired once with one muzzle flash, and 300 frames later three
		// bullets exist.
		Do("frames 540");
		Assert.Equal(1, Count("SniperBullet(Clone)"));
		Assert.Equal(1, Count("Muzzle(Clone)"));
		Do("frames 300");
		Assert.Equal(3, Count("SniperBullet(Clone)"));
		SniperAttack sniper = GameObject.Find("Sniper(Clone)").GetComponent<SniperAttack>();
		Quaternion aim = Quaternion.LookRotation(GameObject.Find("Player").transform.position - sniper.transform.position);
		// Only the y component of the rotation is compared with a look rotation toward the Player.
		Assert.Equal(aim.y, sniper.transform.rotation.y);
		// isAttack is cleared by hand so that AttackToggle is seen to set it again.
		sniper.isAttack = false;
		Do("send Sniper(Clone) AttackToggle");
		Assert.True(sniper.isAttack);
	}

	[Fact]
	public void NearestPublishesEachSoldiersDistances()
	{
		// The static distances are reset first so the assertions cannot pass on values left by an
		// earlier test.
		Nearest.dis1 = Nearest.dis10 = 0;
		Load("Scene 2 Survive");
		Do("frames 110");
		Vector3 soldier = GameObject.Find("Soldier(Clone)").transform.position;
		Assert.Equal(Vector3.Distance(soldier, GameObject.Find("Roof1").transform.position), Nearest.dis1);
		Assert.Equal(Vector3.Distance(soldier, GameObject.Find("idle2").transform.position), Nearest.dis10);
	}
}
