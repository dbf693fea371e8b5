// The game's scene, built in code as a scene load does: every object inactive, its inspector
// fields set, then activated; GameStart is added last. The example and the tests load it.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	/// <summary>
	/// Parentless objects made during Load. Each stays inactive, so no Awake or OnEnable runs
	/// before its fields are filled in. Children need no entry, since an inactive root keeps them
	/// inactive in the hierarchy.
	/// </summary>
	static readonly List<GameObject> roots = new List<GameObject>();

	public static void Load()
	{
		// Each spot sits 3 units above and 12 behind one vehicle: spot1 over the truck at x -100
		// and spot2 over the bus at x -80. This matches the order of PlayableVehicles below.
		Transform spot1 = Make("VehicleSpot1", null, new Vector3(-100, 3, -12)).transform;
		Transform spot2 = Make("VehicleSpot2", null, new Vector3(-80, 3, -12)).transform;
		GameObject truck = Vehicle("Truck", new Vector3(-100, 0, 0));
		GameObject bus = Vehicle("Bus", new Vector3(-80, 0, 0));
		GameObject mainCamera = Make("Main Camera", null, new Vector3(0, 5, -10));
		// Camera.main gives the enabled camera tagged MainCamera, so it never returns the untagged
		// selection camera made below.
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<CamSmoothFollow>().target = truck.transform;
		// Starts at spot1, the truck's spot, matching SelectedVehicle and the follow camera's
		// target.
		GameObject selectionCamera = Make("Selection Camera", null, spot1.position);
		selectionCamera.AddComponent<Camera>();
		Transform levelStart = Make("LevelStart").transform;
		Make("TargetSpot[S]", null, new Vector3(0, 0, 30)).AddComponent<TargetSpot>();

		GameObject managers = Make("Managers");
		managers.AddComponent<GuiManager>();
		managers.AddComponent<GameManager>();
		managers.AddComponent<MinuteCounter>().levelTime = 60;
		VehicleSelection selection = managers.AddComponent<VehicleSelection>();
		selection.vehicleSelectionCam = selectionCamera;
		selection.camMoveSpeed = 1;
		selection.camPositions = new[] { spot1, spot2 };
		selection.PlayableVehicles = new[] { truck, bus };
		selection.SelectedVehicle = truck;
		managers.AddComponent<ReferenceManager>();
		managers.AddComponent<ParkingChecker>();
		managers.AddComponent<C_HUDWWW>();
		managers.AddComponent<BCManager>();
		dreamloLeaderBoard leaderboard = managers.AddComponent<dreamloLeaderBoard>();
		string[] players = { "Ann", "Ben", "Cleo", "Dev", "Eli", "Fay", "Gus", "Hal", "Ida", "Jo", "Kai", "Lou" };
		// Since 37 is one more than 3 * 12, (i * 37) % 12 equals i for these twelve names. The
		// scores therefore run from 50 for Ann to 1150 for Lou in steps of 100.
		leaderboard.scores = new dreamloLeaderBoard.Score[players.Length];
		for (int i = 0; i < players.Length; i++)
			leaderboard.scores[i] = new dreamloLeaderBoard.Score { playerName = players[i], score = (i * 37) % 12 * 100 + 50 };

		P_MainMenu menu = Panel<P_MainMenu>();
		Panel<P_Tutorial>();
		Panel<P_Credits>();
		P_Options options = Panel<P_Options>();
		// P_Options keeps these three fields private, so Set writes them by reflection; the other
		// panels expose theirs publicly.
		Set(options, "_volumeLabel", Label(options.transform, "VolumeLabel", "Volume"));
		Set(options, "_volumeSlider", Make("VolumeSlider", options.transform).AddComponent<UISlider>());
		Set(options, "_volumeSliderLabel", Label(options.transform, "VolumeSliderLabel"));
		P_HighScores highScores = Panel<P_HighScores>();
		highScores._statusLabel = Label(highScores.transform, "Status");
		highScores.gridParent = Make("Grid", highScores.transform).AddComponent<UIGrid>().transform;
		// The row template sits under its own Prefabs root rather than under the grid, and it
		// carries Score and Name labels.
		GameObject prefabs = Make("Prefabs");
		highScores.playerData = Make("PlayerData", prefabs.transform);
		Label(highScores.playerData.transform, "Score");
		Label(highScores.playerData.transform, "Name");
		P_Login login = Panel<P_Login>();
		login.LoginButton = Label(login.transform, "LoginButton", "Login").gameObject;
		login.LocalSaveButton = Label(login.transform, "LocalSaveButton", "Local Save").gameObject;
		login.LoggedInButton = Label(login.transform, "LoggedInButton", "Logged In").gameObject;
		P_Levels levels = Panel<P_Levels>();
		// Level adds a LevelButtonMessage to each button, and P_Levels.Start looks that component
		// up to hook the clicks.
		levels.levels = new[] { Level(levels.transform, "Level1", 40, 20), Level(levels.transform, "Level2", 30, 15) };
		levels.mainCamera = mainCamera;
		levels.vehicleSelectionCamera = selectionCamera;
		levels.startingPosition = levelStart;
		Panel<P_Difficulty>();
		P_HUD hud = Panel<P_HUD>();
		hud._healthBar = Make("HealthBar", hud.transform).AddComponent<UISlider>();
		hud.steeringWheel = Make("SteeringWheel", hud.transform).AddComponent<TouchWheel>();
		hud.camPositions = new[] { Cam(5, 10), Cam(3, 6), Cam(8, 16) };
		Panel<P_PauseMenu>();
		P_ScoreScreen score = Panel<P_ScoreScreen>();
		score.gradeText = Label(score.transform, "GradeText");
		score.scoreText = Label(score.transform, "ScoreText");
		// P_ScoreScreen.UpdateGUI turns on the first starsCnt of these in order, so a count of 2
		// shows Star1 and Star2.
		score.stars = new[] { Label(score.transform, "Star1", "*").gameObject, Label(score.transform, "Star2", "*").gameObject, Label(score.transform, "Star3", "*").gameObject };
		Panel<P_RateUsScreen>();
		Panel<P_GameCompletedScreen>();
		P_LoadingScreen loading = Panel<P_LoadingScreen>();
		P_VehicleSelection vehicleSelection = Panel<P_VehicleSelection>();
		vehicleSelection.selectedVehicleText = Label(vehicleSelection.transform, "SelectText", "Select");
		Panel<P_FaceBook>();

		GameObject speaker = Make("Speaker");
		speaker.AddComponent<UIButton>();
		speaker.AddComponent<P_Speakers>().speakerIcon = speaker.AddComponent<UISprite>();
		LinkManager links = managers.AddComponent<LinkManager>();
		links.MoreGamesURL = "http://www.games.example/more";
		links.FaceBookURL = "http://www.social.example/game";
		links.TwitterURL = "http://www.microblog.example/game";
		links.Y8URL = "http://www.y8.com";
		// The logos and pedals made here are children of panels, not roots, so each becomes active
		// together with its panel.
		links.y8 = Make("Y8Logo", loading.transform);
		links.BratalinLogos = new[] { Make("PublisherLogo", loading.transform), Make("MenuLogo", menu.transform) };
		managers.AddComponent<PlatformDependantManager>().objectsToToggle = new[] { Make("GasPedal", hud.transform), Make("BrakePedal", hud.transform) };
		// GameStart is the last root, so it is woken after every other object in the scene.
		Make("GameStart").AddComponent<GameStart>();

		// Roots wake in the order they were made, each waking its components in the order added
		// and then its active children. LinkManager and PlatformDependantManager, though added
		// late, therefore wake with Managers before any panel.
		foreach (GameObject root in roots)
			root.SetActive(true);
		roots.Clear();
	}

	// A new object; one without a parent stays inactive until the load ends
	static GameObject Make(string name, Transform parent = null, Vector3 position = default(Vector3))
	{
		GameObject go = new GameObject(name);
		if (parent == null)
		{
			go.SetActive(false);
			roots.Add(go);
		}
		// The parent is set before localPosition, so the given position counts relative to the
		// parent. For a root it is the world position.
		go.transform.parent = parent;
		go.transform.localPosition = position;
		return go;
	}

	static GameObject Vehicle(string name, Vector3 position)
	{
		GameObject vehicle = Make(name, null, position);
		vehicle.AddComponent<CarControl>();
		vehicle.AddComponent<Player>();
		vehicle.AddComponent<Player_Health>();
		vehicle.AddComponent<ScoreSystem>();
		AudioSource engine = vehicle.AddComponent<AudioSource>();
		// 44100 samples at 44100 Hz make a one-second mono clip.
		engine.clip = AudioClip.Create("Engine", 44100, 1, 44100, false);
		vehicle.AddComponent<JetSoundController>().planeSound = engine;
		return vehicle;
	}

	static T Panel<T>() where T : Component
	{
		// Each panel object is named after its script type, such as P_MainMenu, and gets a UIPanel
		// next to that script.
		GameObject panel = Make(typeof(T).Name);
		panel.AddComponent<UIPanel>();
		return panel.AddComponent<T>();
	}

	static UILabel Label(Transform parent, string name, string text = "")
	{
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static LevelGui Level(Transform parent, string name, float star3Time, float star2Time)
	{
		LevelGui level = Label(parent, name, name).gameObject.AddComponent<LevelGui>();
		level.Star3Time = star3Time;
		level.Star2Time = star2Time;
		level.gameObject.AddComponent<LevelButtonMessage>();
		return level;
	}

	static P_HUD.CamPostions Cam(int height, int distance)
	{
		return new P_HUD.CamPostions { camHeight = height, camDistance = distance };
	}

	// An inspector field the script keeps private
	static void Set(object target, string field, object value)
	{
		// If no private instance field has that name, GetField returns null and the call throws
		// NullReferenceException.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}
}
