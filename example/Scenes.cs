// The engine's part of the example: the build's scenes, each built in code with the objects that the scripts
// find by name or tag, the inspector values they read, and what each button's OnClick calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	// What a button's OnClick (or a pedal's press) calls, and what lifting a pedal calls, by the button's object.
	public static readonly Dictionary<GameObject, Action> Clicks = new Dictionary<GameObject, Action>();
	/// <summary>
	/// Every key here is also a key of Clicks, through Pedal; Program tells the pedals from the
	/// plain buttons by that.
	/// </summary>
	public static readonly Dictionary<GameObject, Action> Releases = new Dictionary<GameObject, Action>();

	public static void Register()
	{
		StandIn.AddScene(0, "MainMenu", Menu);
		StandIn.AddScene(1, "GamePlay", Gameplay);
		StandIn.AddScene(2, "GamePlay1", Gameplay);
		// The loading scenes go straight on to the gameplay scene of their time of day.
		StandIn.AddScene(3, "LoadingScene1", () => { Admob(); Application.LoadLevel(1); });
		StandIn.AddScene(4, "LoadingScene2", () => { Admob(); Application.LoadLevel(2); });
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true)
	{
		GameObject go = new GameObject(name);
		// The parent comes first, so the position below is read as world coordinates and stored as
		// local ones under it.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}

	static GameObject Button(string name, GameObject parent, Action click)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Button>();
		Clicks[go] = click;
		return go;
	}

	static BoxCollider Box(GameObject go, float x, float y, float z, bool trigger)
	{
		// Reuses a collider already there, so a second call resizes instead of adding one.
		BoxCollider box = go.GetComponent<BoxCollider>() ?? go.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		box.isTrigger = trigger;
		return box;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static GameStats Stats()
	{
		// Each scene build starts new tables, so this must run before any Button of the scene; the
		// buttons of the scene before are dropped.
		Clicks.Clear();
		Releases.Clear();
		GameObject go = Make("GameStats");
		go.AddComponent<AudioSource>();
		GameStats stats = go.AddComponent<GameStats>();
		stats.clickSound = Clip("click");
		// Every scene, the loading scenes too, builds its own admob object.
		Admob();
		return stats;
	}

	static void Admob()
	{
		GameObject admob = Make("admob");
		admob.AddComponent<Init>();
		admob.AddComponent<GoogleMobileAdsDemoScript>().adUnitId = "interstitial";
	}

	static void Menu()
	{
		GameStats stats = Stats();
		Make("MenuCamera").AddComponent<Camera>();
		GameObject main = Make("MainMenu");
		Button("Play", main, () => stats.btnAction("Play"));
		Button("More", main, () => stats.btnAction("More"));
		Button("Rate", main, () => stats.btnAction("Rate"));
		Button("Settings", main, stats.OnSettingDialog);
		// The click is set further down, once the toggle and the sound controller exist.
		GameObject soundButton = Button("Sound", main, null);
		Toggle toggle = soundButton.AddComponent<Toggle>();
		GameObject select = Make("SceneSlct", active: false);
		Button("day", select, () => stats.btnAction("day"));
		Button("night", select, () => stats.btnAction("night"));

		GameObject levelMenu = Make("LevelSelection", active: false);
		GameObject manager = Make("LevelManager");
		manager.AddComponent<AudioSource>();
		LevelSelection selection = manager.AddComponent<LevelSelection>();
		selection.levelclick = Clip("level");
		selection.loadingSplash = Make("splash", active: false);
		selection.buttons = new Button[10];
		for (int i = 0; i < 10; i++)
		{
			// A copy for each pass. Without it every lambda would capture the one loop variable
			// and pass 10.
			int level = i;
			selection.buttons[i] = Button("Level" + i, levelMenu, () => selection.OnMyClick(level)).GetComponent<Button>();
		}

		GameObject dialog = Make("SettingsDialog", active: false);
		GameObject slider = Make("Sensitivity", dialog);
		slider.AddComponent<Slider>().value = 1;
		Button("Close", dialog, stats.OnCloseSettingDialog);
		SoundController sound = Make("SoundController").AddComponent<SoundController>();
		sound.sound = toggle;
		// isOn flips before ToggleSound, so it reads the new state.
		Clicks[soundButton] = () => { toggle.isOn = !toggle.isOn; sound.ToggleSound(); };

		stats.menues = new[] { main, select, levelMenu };
		stats.sinking_Ship = Make("SinkingShip");
		stats.SlectionMnager = manager;
		stats.Slider = slider;
		stats.SliderDialog = dialog;
	}

	// The gameplay scene, by day (1) or by night (2): the same sea, ten levels, the boat and its controls.
	static void Gameplay()
	{
		GameStats stats = Stats();
		GameObject water = Make("Water");
		WaterSurface surface = water.AddComponent<WaterSurface>();
		Box(water, 2000, 2, 2000, true);
		surface.waveFreq1 = 0.5f;

		GameObject player = Make("Player");
		player.tag = "Player";
		// The center lifts the box to span y -0.5 to 1.5 (0.5 ± 1).
		Box(player, 3, 2, 6, false).center = new Vector3(0, 0.5f, 0);
		Box(Make("Hull", player), 2, 1, 5, false).tag = "Player1";
		GameObject mainCam = Make("MainCamera", null, 0, 3, -10);
		mainCam.AddComponent<Camera>();
		mainCam.AddComponent<CameraScript>().target = player.transform;
		// Starts inactive; the tests see it come up while braking.
		GameObject backCam = Make("BackCamera", player, 0, 3, 10, false);
		backCam.AddComponent<Camera>();

		GameObject controls = Make("Player_Control");
		GameObject steer = Make("Steer", controls);
		Direction wheel = steer.AddComponent<Direction>();
		wheel.Player = player;
		wheel.DecreasingFactor = 1;
		GameObject control = Make("Control", controls);
		BoatControls1 pedals = control.AddComponent<BoatControls1>();
		pedals.maincam = mainCam;
		pedals.backcam = backCam;
		Pedal("Race", control, pedals.OnRaceDown, pedals.OnRaceUp);
		Pedal("Brake", control, pedals.OnBrakeDown, pedals.OnBrakeUp);

		BoatController boat = player.AddComponent<BoatController>();
		boat.steeringWheel = wheel;
		boat.spume = player.AddComponent<Spume>();
		GameObject spume = Make("EngineSpume", player, 0, 0, -3);
		spume.AddComponent<ParticleEmitter>();
		boat.spume.engineSpume = spume.transform;

		GameObject msgBox = Make("MsgBox");
		msgBox.AddComponent<Animator>();
		GameObject objective = Make("Objective", msgBox);
		objective.AddComponent<AudioSource>();
		stats.MyMsg = objective.AddComponent<Text>();
		objective.AddComponent<TextTyper>().sound = Clip("type");
		Button("OK", msgBox, () => stats.btnAction("OK"));
		stats.MyMsgBox = msgBox;
		stats.SkipButton = Button("Skip", null, stats.OnSkipPressed);

		GameObject hud = Make("HUD");
		stats.Timer = Make("Timer", hud).AddComponent<Text>();
		Button("Pause", hud, () => stats.btnAction("Pause"));
		stats.HUD = hud;
		stats.boardingmsg = Message("BoardingMsg", "boardingOK", stats);
		stats.NextPointMsg = Message("GotoNextPoint_msg", "NextPointOK", stats);
		stats.Attack_msg = Message("AttackMsg", "activeok", stats);
		stats.menues = new[]
		{
			Menu("PauseMenu", stats, "Resume", "Replay", "MainMenu"),
			Menu("GameOverMenu", stats, "MainMenu", "Replay"),
			Menu("LevelComp", stats, "next", "Replay", "MainMenu"),
			Menu("GameComplete", stats, "MainMenu", "Replay"),
		};

		// Ten levels at the same place: driving ahead from the start point reaches the boarding zone, then the
		// destination. Only the saved level's objects stay active.
		GameObject levels = Make("Levels");
		GameObject points = Make("StartPoints");
		stats.levels = new GameObject[10];
		stats.playerpos = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			GameObject level = stats.levels[i] = Make("Level" + i, levels);
			GameObject boarding = Make("BoardingZone", level, 0, 0, 60);
			// The zone spans z 45 to 75 (60 ± 15); the destination below spans 100 to 140 (120 ±
			// 20).
			Box(boarding, 40, 4, 30, true);
			// Levels 0 to 4 and 5 to 9 get different triggers; the tests show the later ones need
			// two trips to the destination.
			if (i < 5) boarding.AddComponent<trugger3>();
			else boarding.AddComponent<AI2Trigerz>();
			GameObject destination = Make("Destination", level, 0, 0, 120);
			Box(destination, 60, 4, 40, true);
			destination.AddComponent<DestinitionAnim>();
			// Every start point is at the origin.
			stats.playerpos[i] = Make("StartPoint" + i, points);
		}
		GameObject wreck = Make("Wreck", null, 0, 0.5f, -25);
		// Spans z -27 to -23, behind the start. With reach 5 on z, it meets the boat's box once
		// the boat is behind z -20.
		Box(wreck, 10, 3, 4, true);
		wreck.AddComponent<trugger>();
		GameObject fire = Make("ShipFire", null, 0, 2.2f, -18);
		// Spans y 1.2 to 3.2 and z -22 to -14. The boat's box reaches y 1.5, so a boat at z -16
		// overlaps it.
		Box(fire, 14, 2, 8, true);
		fire.AddComponent<SimpleFire>();

		GameObject sharks = Make("Sharks");
		GameObject shark = Make("Shark", sharks, 30, 0, 90);
		shark.AddComponent<AudioSource>();
		sharkway way = shark.AddComponent<sharkway>();
		way.Player = player.transform;
		// The only waypoint sits on the shark's own spot.
		way.Points = new[] { Make("SharkPoint", sharks, 30, 0, 90) };
		way.moveSpeed = 8;
		way.stop = 1;
		way.range2 = 300;
		way.SharkattackSound = Clip("shark_attack");
		way.MainCam = mainCam;
		// Six behind the shark on z and four above it.
		GameObject sharkCam = way.sharkcam = Make("SharkCamera", shark, 30, 4, 84);
		sharkCam.AddComponent<Camera>();
		CameraShake shake = sharkCam.AddComponent<CameraShake>();
		shake.shakeDuration = 1;
		// Off until the attack; the tests find it enabled then.
		shake.enabled = false;
		way.blood = Make("Blood", shark, 30, 0, 90, false);

		// The passengers: swimmers near the boarding zone, walkers and a jumper on the sinking ship.
		GameObject floating = Make("Floating_Civils");
		GameObject swimmer = Make("MaleCivilian02", floating, 8, 0, 55);
		swimmer.AddComponent<Animation>();
		wayPoints3 swim = swimmer.AddComponent<wayPoints3>();
		swim.Player = player.transform;
		swim.Points = new[] { swimmer };
		swim.stop = 5;
		swim.range2 = 20;
		wayPoints4 chase = Make("MaleCivilian03", floating, -8, 0, 55).AddComponent<wayPoints4>();
		chase.Player = player.transform;
		chase.Points = new[] { chase.gameObject };
		// stop 5 is the gap the tests see this swimmer keep to the boat.
		chase.stop = 5;
		chase.range2 = 20;
		GameObject ship = Make("CruiseShip", null, 0, 0, 100);
		GameObject jumper = Make("MaleCivilian01", ship, 0, 8, 100);
		jumper.tag = "CivilJump";
		jumper.AddComponent<Animation>();
		jumper.AddComponent<WayPoint>().Points = new[] { Make("Deck1", ship, 0, 8, 103), Make("Deck2", ship, 0, 8, 106) };
		jumper.GetComponent<WayPoint>().stop = 0.5f;
		PlayerOnY drop = ship.AddComponent<PlayerOnY>();
		drop.Player = jumper;
		drop.speed = 0.05f;
		GameObject walker = Make("FemaleCivilian02", ship, 2, 8, 100);
		WayPoint1 walk = walker.AddComponent<WayPoint1>();
		walk.Points = new[] { Make("Deck3", ship, 2, 8, 104) };
		walk.stop = 0.5f;
		Make("ShipCaptain", ship, -2, 10, 100).AddComponent<LookAt>().LookFor = new[] { player.transform };

		GameObject startPlayer = Make("StartPlayer", null, 0, 0, 5);
		startPlayer.AddComponent<Animator>();
		startPlayer.AddComponent<plyerRunCam>();

		stats.Player = player;
		stats.MainCam = mainCam;
		stats.Player_Control = controls;
		stats.Steer = steer;
		stats.Control = control;
		stats.Sharks = sharks;
		stats.Shark_cam = sharkCam;
		stats.StartPlayer = startPlayer;
		stats.Floating_Civils = floating;
		// Children of the boat, so they travel with it.
		stats.Civilpkg_1 = Make("Civilpkg_1", player);
		stats.Civilpkg_2 = Make("Civilpkg_2", player);
		stats.Bg_gameplay = Make("Bg_gameplay");
		stats.destinationboat = Make("DestinationBoat", null, 10, 0, 160);
		stats.PsngerBoat = new[] { Make("PassengerBoat", null, -10, 0, 160, false) };
		stats.SpawnEnemy = new[] { Make("SpawnEnemy", null, 0, 0, 200, false) };
		stats.startCam = new[] { Camera("StartCamera") };
		stats.boardingcam1 = new[] { Camera("BoardingCamera") };
		stats.compcam1 = new[] { Camera("DestinationCamera") };
		GameObject parking = Make("ParkingSlider", null, 0, 0, 0, false);
		parking.AddComponent<Slider>().value = 1;
		stats.ParkingSlider = parking;
	}

	static void Pedal(string name, GameObject parent, Action down, Action up)
	{
		// One object keys both tables: its press goes in Clicks, its release in Releases.
		Releases[Button(name, parent, down)] = up;
	}

	static GameObject Camera(string name)
	{
		GameObject go = Make(name, null, 0, 10, 0, false);
		go.AddComponent<Camera>();
		return go;
	}

	static GameObject Message(string name, string ok, GameStats stats)
	{
		GameObject go = Make(name);
		go.AddComponent<Animator>();
		// The button's name is also what btnAction receives.
		Button(ok, go, () => stats.btnAction(ok));
		return go;
	}

	static GameObject Menu(string name, GameStats stats, params string[] buttons)
	{
		GameObject menu = Make(name, active: false);
		// foreach gives each pass its own variable, so each button passes its own name.
		foreach (string button in buttons) Button(button, menu, () => stats.btnAction(button));
		return menu;
	}
}
