/*
 * Plays rounds in the loaded scene. A level is started at a difficulty, and the selected vehicle
 * is driven with the pedal methods on ReferenceManager or with the Vertical and Horizontal axes
 * while frames are stepped through Host. Vehicle is the selected vehicle's transform, and Speed is
 * its signed forward speed. Driving, parking, restarting, pausing, vehicle choice and the rate-us
 * answers are checked against positions, timers, panels and saved settings.
 */
using UnityEngine;
using Xunit;

public class RoundTests : SceneTest
{
	static Transform Vehicle
	{
		get { return VehicleSelection.I.SelectedVehicle.transform; }
	}

	static float Speed
	{
		// Velocity is projected on the forward axis, so a velocity of (0, 0, -3) with forward
		// along +z gives -3, reversing.
		get { return Vector3.Dot(Vehicle.GetComponent<Rigidbody>().velocity, Vehicle.forward); }
	}

	[Fact]
	public void LevelChoiceAndDifficultyLoadTheLevel()
	{
		GameObject.Find("Level2").SendMessage("OnClick");
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_Difficulty" }, Shown());
		LevelGui level2 = P_Levels.I.CurrentLevelGui;
		Assert.Equal("Level2", level2.name);
		P_Difficulty.I.Hard();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_HUD" }, Shown());
		// Hard on Level2 gives a three-star time of 33 and a two-star time of half that, 16.5.
		Assert.Equal(new[] { 33, 16.5f }, new[] { level2.Star3Time, level2.Star2Time }, new FloatNear());
		Assert.True(Vehicle.position == P_Levels.I.startingPosition.position);
		// The counter starts at 60 and has lost the half second just run.
		Assert.Equal(59.5f, MinuteCounter.I.timer, 0.01f);
		Assert.True(ReferenceManager.I.carControl.readUserInput);
		Assert.True(ReferenceManager.I.player.inGame);
		StartLevel(P_Difficulty.I.Easy);
		LevelGui level1 = P_Levels.I.CurrentLevelGui;
		Assert.Equal(new[] { 32, 16f }, new[] { level1.Star3Time, level1.Star2Time }, new FloatNear());
		StartLevel(P_Difficulty.I.Medium);
		// Level1 keeps 32 and 16 under both Easy and Medium.
		Assert.Equal(new[] { 32, 16f }, new[] { level1.Star3Time, level1.Star2Time }, new FloatNear());
		StartLevel(P_Difficulty.I.Practice);
		// Practice stops the counter and leaves it at 60.
		Assert.False(MinuteCounter.I.canCount);
		Assert.Equal(60, MinuteCounter.I.timer);
	}

	[Fact]
	public void PedalsAndAxesDriveTheVehicleAndTheCameraFollows()
	{
		StartLevel(P_Difficulty.I.Medium);
		ReferenceManager.I.PressedGas();
		Host.Run(1);
		// One second of gas moves the vehicle more than 4 units along +z.
		Assert.True(Vehicle.position.z > 4);
		ReferenceManager.I.ReleaseGas();
		Host.SetAxis("Vertical", 1);
		Host.SetAxis("Horizontal", 1);
		Host.Run(1);
		Assert.InRange(Vehicle.localEulerAngles.y, 30, 90);
		Transform cam = Camera.main.transform;
		// With the follow height of 5 and distance of 10 seen in the C-key test, the camera sits
		// sqrt(5*5 + 10*10) = sqrt(125), about 11.18, from the vehicle and looks straight at it.
		Assert.Equal(Mathf.Sqrt(125), Vector3.Distance(cam.position, Vehicle.position), 0.01f);
		Assert.Equal(0, Vector3.Angle(cam.forward, Vehicle.position - cam.position), 0.1f);
		Host.SetAxis("Vertical", 0);
		Host.SetAxis("Horizontal", 0);
		ReferenceManager.I.PressedBrake();
		Host.Run(2.5f);
		// Holding the brake for 2.5 s first stops the vehicle and then backs it up, so Speed turns
		// negative; after release it comes to exactly 0 within 3 s.
		Assert.True(Speed < 0);
		ReferenceManager.I.ReleasedBrake();
		Host.Run(3);
		Assert.Equal(0, Speed);
	}

	[Fact]
	public void ParkingAtTheTargetEndsTheRoundWithStarsAndScore()
	{
		StartLevel(P_Difficulty.I.Medium);
		ReferenceManager.I.PressedGas();
		Host.Run(2);
		ReferenceManager.I.ReleaseGas();
		Host.Run(2);
		Assert.Equal(new[] { "P_ScoreScreen" }, Shown());
		// Two seconds of gas and two of coasting stop the vehicle within 7.5 units of the target,
		// which ends the round with every star lit.
		Assert.True(Vector3.Distance(Vehicle.position, TargetSpot.I.transform.position) < 7.5f);
		Assert.False(ReferenceManager.I.carControl.enabled);
		Assert.All(P_ScoreScreen.I.stars, star => Assert.True(star.activeSelf));
		Assert.Equal("Pro Trucker", P_ScoreScreen.I.gradeText.text);
		int roundScore = ReferenceManager.I.scoreSystem.roundScore;
		Assert.Equal(roundScore.ToString(), P_ScoreScreen.I.scoreText.text);
		// The score is an exact multiple of the whole seconds left times 3, with a factor of 10 to
		// 12. With 56 s left that is 168 times 10..12, so 1680 to 2016.
		Assert.Contains(roundScore / ((int)MinuteCounter.I.timer * 3), new[] { 10, 11, 12 });
		Assert.Equal(0, roundScore % ((int)MinuteCounter.I.timer * 3));
	}

	[Fact]
	public void HudRestartsLeavesCyclesTheCameraAndShowsHealth()
	{
		StartLevel(P_Difficulty.I.Medium);
		ReferenceManager.I.PressedGas();
		Host.Run(1);
		P_HUD.I.Restart();
		// Restart puts the vehicle back at the origin at rest and resets the counter to 60.
		Assert.True(Vehicle.position == Vector3.zero);
		Assert.Equal(new[] { 0, 60f }, new[] { Speed, MinuteCounter.I.timer });
		Host.Run(1);
		P_HUD.I.Levels();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_Levels" }, Shown());
		Assert.Equal(0, Speed);
		Assert.False(ReferenceManager.I.carControl.readUserInput);
		CamSmoothFollow follow = CamSmoothFollow.I;
		Host.PressKey(KeyCode.C);
		Host.Frame();
		// Each C press steps the follow camera's height and distance: the first press gives 3 and
		// 6, and after three presses they are back at 5 and 10.
		Assert.Equal(new[] { 3, 6f }, new[] { follow.height, follow.distance });
		Host.PressKey(KeyCode.C);
		Host.Frame();
		Host.PressKey(KeyCode.C);
		Host.Frame();
		Assert.Equal(new[] { 5, 10f }, new[] { follow.height, follow.distance });
		ReferenceManager.I.playerHealth.Damage(25);
		P_HUD.I.UpdateHealthBar();
		// 25 damage leaves three quarters of the health, which shows as 0.75 on the bar.
		Assert.Equal(0.75f, P_HUD.I._healthBar.value);
	}

	[Fact]
	public void EscapePausesContinueResumesMainMenuResets()
	{
		StartLevel(P_Difficulty.I.Medium);
		Host.PressKey(KeyCode.Escape);
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_PauseMenu" }, Shown());
		Assert.Equal(0, Time.timeScale);
		float timer = MinuteCounter.I.timer;
		P_PauseMenu.I.Continue();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_HUD" }, Shown());
		// The pause set timeScale to 0, so the counter held; after Continue it loses exactly the
		// 0.5 s then run.
		Assert.Equal(timer - 0.5f, MinuteCounter.I.timer, 0.01f);
		Host.PressKey(KeyCode.Escape);
		Host.Run(0.5f);
		P_PauseMenu.I.MainMenu();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_MainMenu" }, Shown());
		Assert.Equal(1, Time.timeScale);
		// Leaving for the main menu restores timeScale 1, parks the vehicle at (-100, 0, 0) and
		// disables Player.
		Assert.True(Vehicle.position == new Vector3(-100, 0, 0));
		Assert.False(ReferenceManager.I.player.enabled);
	}

	[Fact]
	public void VehicleSelectionTakesTheNextVehicleToTheLevels()
	{
		GameObject bus = GameObject.Find("Bus");
		P_VehicleSelection.I.Next();
		Assert.Equal("Select", P_VehicleSelection.I.selectedVehicleText.text);
		Host.Run(1.1f);
		// 1.1 s is long enough for the selection camera to reach VehicleSpot2.
		Assert.True(VehicleSelection.I.vehicleSelectionCam.transform.position == GameObject.Find("VehicleSpot2").transform.position);
		P_VehicleSelection.I.SelectVehicle();
		Assert.Same(bus, VehicleSelection.I.SelectedVehicle);
		Assert.Equal("Selected", P_VehicleSelection.I.selectedVehicleText.text);
		P_VehicleSelection.I.LoadLevels();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_Levels" }, Shown());
		Assert.False(P_Levels.I.vehicleSelectionCamera.activeSelf);
		// Loading the levels turns off the selection camera, moves the bus to the origin and makes
		// the main camera follow it.
		Assert.True(bus.transform.position == Vector3.zero);
		Assert.Same(bus.transform, Camera.main.GetComponent<CamSmoothFollow>().target);
		P_VehicleSelection.I.EnableSelectedVehicle();
		Assert.True(bus.GetComponent<CarControl>().readUserInput);
	}

	[Fact]
	public void RateUsAnswersAreStoredAndGiveInputBack()
	{
		StartLevel(P_Difficulty.I.Medium);
		ReferenceManager.I.carControl.DisableUserInput();
		P_RateUsScreen.I.NoToRateApp();
		// Either answer stores RatedBefore as 1 and gives input back. DeleteAll in between makes
		// the second answer write the key again, and Yes also returns to the HUD.
		Assert.Equal(1, PlayerPrefs.GetInt("RatedBefore"));
		Assert.True(ReferenceManager.I.carControl.readUserInput);
		PlayerPrefs.DeleteAll();
		ReferenceManager.I.carControl.DisableUserInput();
		P_RateUsScreen.I.YesToRateApp();
		Host.Run(0.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("RatedBefore"));
		Assert.True(ReferenceManager.I.carControl.readUserInput);
		Assert.Equal(new[] { "P_HUD" }, Shown());
	}
}
