using UnityEngine;

/// <summary>
/// Turns the player on and off, resets the game and ends the round.
/// </summary>
public class GameManager : ALRORIOSingleton<GameManager>
{
	// Every vehicle, so a vehicle that is not selected cannot undo a pause
	public void DisablePlayer()
	{
		foreach (GameObject vehicle in ALRORIOSingleton<VehicleSelection>.I.PlayableVehicles)
		{
			vehicle.GetComponent<CarControl>().enabled = false;
			Player player = vehicle.GetComponent<Player>();
			player.enabled = false;
			player.inGame = false;
		}
	}

	public void EnablePlayer()
	{
		GameObject vehicle = ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle;
		CarControl carControl = vehicle.GetComponent<CarControl>();
		carControl.enabled = true;
		carControl.readUserInput = true;
		Player player = vehicle.GetComponent<Player>();
		player.enabled = true;
		player.inGame = true;
	}

	// The selected vehicle back where it started, at rest, with no score
	public void GetGameReady()
	{
		Player player = ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle.GetComponent<Player>();
		player.transform.position = player.startingPos;
		player.transform.rotation = player.startingRot;
		player.GetComponent<CarControl>().StopCar();
		player.GetComponent<ScoreSystem>().ResetScore();
		Time.timeScale = 1;
	}

	public void OnPark()
	{
		DisablePlayer();
		// Parked: nothing drives the car any more
		ALRORIOSingleton<ReferenceManager>.I.carControl.StopCar();
		int starsCnt;
		ALRORIOSingleton<ReferenceManager>.I.scoreSystem.ScoreWorkOut(out starsCnt);
		ALRORIOSingleton<GuiManager>.I.FadeOutAll();
		ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(GuiALRORIO<P_ScoreScreen>.PT);
	}
}
