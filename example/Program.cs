// Stand-in for the Unity host: registers the game's scenes, built from code, in build order, loads the
// first, and runs frames from commands read on standard input, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Mission scenes are registered after the two menus, so they take build indices 8 to 22 in
	/// this order. The five whose names end in Defend get defend mode.
	/// </summary>
	static readonly string[] Missions = { "Scene 2 Survive", "Scene 2 Defend", "Scene 3 Eliminate", "Scene 2 Eliminate",
		"Scene 3 Survive", "Scene 3 Defend", "Scene 4 Survive", "Scene 5 Survive", "Scene 4 Defend", "Scene 6 Eliminate",
		"Scene 6 Defend", "Scene 5 Defend", "Scene 4 Eliminate", "Scene 5 Eliminate", "Scene 6 Survive" };

	public static void Main()
	{
		// Loading looks names up in Engine.scenes, so the scenes must be registered before the
		// first load.
		Register();
		Command("load Main_menu");
		string line;
		// Stops at the end of input, or once Application.Quit has set Engine.quit, whichever comes
		// first.
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			try {
				Command(line);
			}
			catch (Exception e) {
				// Messages reach scripts through reflection, which wraps a script's exception in
				// another, so the inner message is the one printed. A bad line only reports an
				// error, and the loop goes on.
				Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
			}
		}
	}

	public static void Register()
	{
		// Clearing first keeps a repeated call from appending a second set of scenes after the
		// first.
		Engine.scenes.Clear();
		Engine.Scene("Main_menu", () => Ads());
		for (int i = 1; i <= 5; i++)
			Engine.Scene("Level_0" + i, Level);
		Engine.Scene("Select Mission", SelectMission);
		Engine.Scene("Select Weapon", SelectWeapon);
		foreach (string mission in Missions)
			Engine.Scene(mission, () => Mission(mission.EndsWith("Defend")));
		// These prefabs stay out of the scene, and the keys are the paths under which
		// Resources.Load finds the assets.
		Engine.assets["_prefabs/SniperBullet"] = Engine.Prefab("SniperBullet");
		Engine.assets["_prefabs/Muzzle"] = Engine.Prefab("Muzzle");
		Engine.assets["Completed"] = new Texture2D { name = "Completed" };
	}

	public static void Command(string line)
	{
		// Words are split on single spaces, so an empty line gives one empty word, which the empty
		// case ignores.
		string[] a = line.Trim().Split(' ');
		string rest = string.Join(" ", a.Skip(1));
		// Numbers are counted from the end and parsed in the invariant culture. For "click 100
		// 200", F(2) is 100 and F(1) is 200.
		float F(int fromEnd) => float.Parse(a[a.Length - fromEnd], CultureInfo.InvariantCulture);
		// The object name is every word between the command and the last tail words, so names may
		// hold spaces: "move Main Camera 0 5 -10" finds Main Camera.
		GameObject Find(int tail) => GameObject.Find(string.Join(" ", a[1..^tail])) ?? throw new ArgumentException("no object " + string.Join(" ", a[1..^tail]));
		switch (a[0]) {
			// ApplyLoad runs at once, so the new scene is built before the next command. An
			// unknown name only logs an error.
			case "load": Application.LoadLevel(rest); Engine.ApplyLoad(); break;
			case "press": Engine.Press(Enum.Parse<KeyCode>(rest)); break;
			case "axis": Engine.SetAxis(a[1], F(1)); break;
			case "click": Engine.Click(F(2), F(1)); break;
			case "move": Find(3).transform.position = new Vector3(F(3), F(2), F(1)); break;
			case "send": Find(1).SendMessage(a[^1]); break;
			case "frames":
				// The count is parsed again on each pass, and the loop stops early once a frame
				// quits.
				for (int i = 0; i < int.Parse(rest) && !Engine.quit; i++)
					Engine.Frame();
				break;
			case "show": Show(); break;
			case "": break;
			default: Console.WriteLine("Unknown command: " + line); break;
		}
	}

	static void Show()
	{
		foreach (var d in GUI.drawn)
			Console.WriteLine($"{d.kind} {d.rect} \"{d.text}\" {d.style?.name} {d.style?.normal.background?.name}".TrimEnd());
		foreach (GUIText t in Engine.Live<GUIText>())
			Console.WriteLine($"guitext {t.name} \"{t.text}\"");
		foreach (GameObject o in Engine.objects) {
			Rigidbody body = o.GetComponent<Rigidbody>();
			Console.WriteLine($"object {o.name} {o.transform.position}" + (o.activeSelf ? "" : " inactive")
				+ (body == null ? "" : $" velocity {body.velocity} angular {body.angularVelocity}"));
		}
	}

	static Rect R(float x, float y)
	{
		// All the menu buttons share a 180 by 80 size at the given corner.
		return new Rect(x, y, 180, 80);
	}

	/// <summary>
	/// The scale is also the collider's box size, so each Box is solid unless it is made a trigger.
	/// </summary>
	static GameObject Box(string name, float x, float y, float z, float sx, float sy, float sz)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		g.transform.localScale = new Vector3(sx, sy, sz);
		g.AddComponent<Collider>();
		return g;
	}

	static GameObject Ads()
	{
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<StartAppBackPlugin>();
		return ads;
	}

	static void Level()
	{
		GameObject ads = Ads();
		GameObject master = new GameObject("Master");
		Rect back = new Rect(240, 200, 800, 400);
		masterObject score = master.AddComponent<masterObject>();
		score.range1 = 5;
		score.backR = back;
		score.MainMenuR = R(340, 300);
		score.RestartR = R(540, 300);
		levelCompleteGUI complete = master.AddComponent<levelCompleteGUI>();
		complete.backR = back;
		complete.MainMenuR = R(340, 400);
		complete.RestartR = R(540, 400);
		complete.NextR = R(740, 400);
		PauseLevel pause = master.AddComponent<PauseLevel>();
		pause.backR = back;
		pause.MainMenuR = R(340, 500);
		pause.RestartR = R(540, 500);
		pause.QuitR = R(740, 500);
		pause.addObject = ads;

		// At y 1.45 the player's bottom, 0.95, lies inside the cylinder's top at 1, so the player
		// touches the cylinder from the first frame.
		GameObject player = Box("Player", 0, 1.45f, 0, 1, 1, 1);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		player.AddComponent<Sphere_move>();
		player.AddComponent<distanceRange>();
		GameObject cylinder = Box("Cylinder", 0, 0, 20, 2, 2, 50);
		// Without gravity, Physics.Step never pulls the cylinder down.
		cylinder.AddComponent<Rigidbody>().useGravity = false;
		cylinder.AddComponent<moveCyclinder>();
		Box("Wall", -10, 0, 0, 1, 20, 100);
		// One prefab, kept out of the scene, serves all ten balls.
		Transform burst = Engine.Prefab("Burst").transform;
		for (int i = 1; i <= 10; i++) {
			// Ball i sits at z 4i, so Ball2 is at z 8. As triggers, the balls only raise
			// OnTriggerEnter and never stop a body.
			GameObject ball = Box("Ball" + i, 0, 2, 4 * i, 1, 1, 1);
			ball.GetComponent<Collider>().isTrigger = true;
			playerControl collect = ball.AddComponent<playerControl>();
			collect.ballValue = 100;
			collect.burstEffect = burst;
		}
	}

	static void SelectMission()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 5, -10);
		SelectMissionScript menu = camera.AddComponent<SelectMissionScript>();
		menu.RotationSpeed = 2;
		menu.ModeR = new Rect(40, 40, 400, 60);
		menu.MissionNumR = new Rect(40, 120, 400, 60);
		menu.MissionStatR = new Rect(40, 200, 400, 60);
		menu.BriefLabelR = new Rect(680, 40, 560, 600);
		menu.DisPanelR = new Rect(700, 60, 520, 560);
		menu.BackR = R(40, 700);
		menu.startMissionR = R(550, 700);
		menu.NextR = R(1060, 700);
		for (int i = 1; i <= 15; i++)
			new GameObject("Level" + i).transform.position = new Vector3(0, i, 10 * i);
		LoadingScript loading = new GameObject("LoadingScreen").AddComponent<LoadingScript>();
		loading.back = new GameObject("LoadingBack");
		loading.text = new GameObject("LoadingText");
		loading.text.AddComponent<GUIText>();
		loading.progEmp = new GameObject("ProgressEmpty");
		loading.progDone = new GameObject("ProgressDone");
		Ads();
	}

	static void SelectWeapon()
	{
		SelectWeaponScript shop = new GameObject("Shop").AddComponent<SelectWeaponScript>();
		shop.weaponArray = new[] { "Rifle", "Shotgun", "Pistol", "Grenade", "SniperRifle" }.Select(n => new GameObject(n)).ToArray();
		shop.previousR = R(40, 700);
		shop.BackR = R(300, 700);
		shop.equipR = R(550, 700);
		shop.nextR = R(1060, 700);
		Ads();
	}

	static void Mission(bool defend)
	{
		new GameObject("Player").tag = "Player";
		GameObject soldier = Engine.Prefab("Soldier");
		// The component is added to the prefab, so Instantiate copies Nearest into every spawned
		// soldier.
		soldier.AddComponent<Nearest>();
		SpawnScriptNew spawner = new GameObject("Spawner").AddComponent<SpawnScriptNew>();
		spawner.transform.position = new Vector3(20, 0, 20);
		spawner.objectToSpawn = soldier;
		spawner.aud = new AudioClip { name = "Soldiers" };
		spawner.TogSingle = spawner.TogGroup = true;
		spawner.Defend = defend;
		GameObject sniper = Engine.Prefab("Sniper");
		sniper.AddComponent<SniperAttack>();
		SniperSpawn snipers = new GameObject("SniperSpawner").AddComponent<SniperSpawn>();
		snipers.transform.position = new Vector3(-20, 15, 30);
		snipers.spawnObject = sniper;
		snipers.aud = new AudioClip { name = "Sniper" };
		string[] points = { "Roof1", "Roof2", "Roof3", "Roof4", "Roof5", "Roof6", "Roof7", "ground1", "idle1", "idle2" };
		for (int i = 0; i < points.Length; i++)
			new GameObject(points[i]).transform.position = new Vector3(5 * i - 20, i < 7 ? 12 : 0, 40);
		QuitGame quit = new GameObject("Quit").AddComponent<QuitGame>();
		quit.panel1Text = new Texture2D { name = "Shade" };
		// The shade covers the whole 1280 by 800 screen.
		quit.panel1R = new Rect(0, 0, 1280, 800);
		quit.panelText = new Texture2D { name = "Panel" };
		quit.panelR = new Rect(340, 200, 600, 400);
		quit.QuitR = new Rect(440, 250, 400, 100);
		quit.yesR = R(400, 450);
		quit.noR = R(700, 450);
	}
}
