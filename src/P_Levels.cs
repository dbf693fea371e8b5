/*
 * Wires each level button so that a single or double click makes it the current level and brings
 * up the difficulty panel. LoadSelectedLevel then switches to the HUD, moves the chosen vehicle to
 * the start, stops the car, resets the score and timer, and finally enables the player.
 */
using UnityEngine;

public class P_Levels : GuiALRORIO<P_Levels>
{
	[Tooltip("The level buttons, each with its LevelButtonMessage")]
	public LevelGui[] levels;
	[Tooltip("The level clicked last")]
	public LevelGui CurrentLevelGui;
	public GameObject mainCamera;
	public GameObject vehicleSelectionCamera;
	[Tooltip("Where the vehicle starts the level")]
	public Transform startingPosition;

	void Start()
	{
		foreach (LevelGui level in levels)
		{
			LevelButtonMessage message = level.GetComponent<LevelButtonMessage>();
			// The lambda captures the foreach variable, which C# 5 and later create anew on each
			// pass, so each button selects its own level.
			message.OnLevelSingleClick = () => SelectLevel(level);
			message.OnLevelDoubleClick = message.OnLevelSingleClick;
		}
	}

	// The clicked level becomes current and the difficulty is asked for
	void SelectLevel(LevelGui level)
	{
		CurrentLevelGui = level;
		ALRORIOSingleton<GuiManager>.I.FadeOutAll();
		ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(P_Difficulty.PT);
	}

	public void LoadSelectedLevel()
	{
		ALRORIOSingleton<GuiManager>.I.FadeOutAll();
		ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(P_HUD.PT);
		ALRORIOSingleton<P_VehicleSelection>.I.PlaceVehicleAtStartingPosition();
		ALRORIOSingleton<ReferenceManager>.I.carControl.StopCar();
		ALRORIOSingleton<ReferenceManager>.I.scoreSystem.ResetScore();
		ALRORIOSingleton<MinuteCounter>.I.ResetTimer();
		ALRORIOSingleton<GameManager>.I.EnablePlayer();
	}
}
