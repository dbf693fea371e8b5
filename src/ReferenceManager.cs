/*
 * Holds references to the scripts on the currently selected vehicle and forwards gas and brake
 * input to its car control. All references come from VehicleSelection's SelectedVehicle and go
 * stale when it changes, so code that changes the selection calls RefreshRefrences.
 */
using UnityEngine;
using System.Collections;

public class ReferenceManager : ALRORIOSingleton<ReferenceManager>
{
	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public CarControl carControl;
	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public Player_Health playerHealth;
	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public Player player;
	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public ScoreSystem scoreSystem;
	[Tooltip("These are the references to the current vehicle as each vehicle has its own scripts")]
	public JetSoundController jetSounds;
	
	public void Start()
	{
		
		// The coroutine runs to its one-second wait and returns; the refresh below fills the
		// references now, and the delayed one repeats it a second later, picking up any selection
		// made meanwhile.
		StartCoroutine(WaitToGetReferences());
		RefreshRefrences();
	}

	IEnumerator WaitToGetReferences()
	{
		yield return new WaitForSeconds(1f);

		RefreshRefrences();
	}
	
	public void RefreshRefrences()
	{
		// GetComponent returns null when the vehicle lacks a script, so the field becomes null
		// rather than keeping the old value.
		carControl = ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle.GetComponent<CarControl>();
		playerHealth = ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle.GetComponent<Player_Health>();
		player = ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle.GetComponent<Player>();
		scoreSystem = ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle.GetComponent<ScoreSystem>();
		jetSounds = ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle.GetComponent<JetSoundController>();
	}
	
	/// <summary>
	/// These forward input to the current vehicle's car control.
	/// </summary>
	public void PressedGas()
	{
		carControl.PressedGas();
	}
	
	public void ReleaseGas()
	{
		carControl.ReleasedGas();
	}
	public void PressedBrake()
	{
		carControl.PressedBrake();
	}
	public void ReleasedBrake()
	{
		carControl.ReleasedBrake();
	}
}
