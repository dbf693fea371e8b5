/*
 * Button handlers for the vehicle selection panel. They read and write the current index and
 * selected vehicle held by VehicleSelection, refresh the ReferenceManager's per-vehicle references
 * after each change, and on leaving the panel switch cameras, place the chosen vehicle at the
 * level start and aim the follow camera at it.
 */
using UnityEngine;

public class P_VehicleSelection : GuiALRORIO<P_VehicleSelection> {
	[Tooltip("This is the text on the button SELECT")]
	public UILabel selectedVehicleText;
	void Start () {
	
	}
	
	public void SelectVehicle()
	{
		// Commits the vehicle at the index the camera shows; the refresh below must follow so
		// carControl and the others point at the new vehicle.
		ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle = 
			ALRORIOSingleton<VehicleSelection>.I.PlayableVehicles
				[ALRORIOSingleton<VehicleSelection>.I.currentVehicleIndex];
		CheckIfVehicleIsAlreadySelected();
		ALRORIOSingleton<ReferenceManager>.I.RefreshRefrences();

	}

	public void Next()
	{
		// Starting the move coroutine runs it up to its first yield, which advances
		// currentVehicleIndex before the label check below, so the label matches the vehicle now
		// in view.
		ALRORIOSingleton<VehicleSelection>.I.SelectNextVehicle();
		
		CheckIfVehicleIsAlreadySelected();
		
		ALRORIOSingleton<ReferenceManager>.I.RefreshRefrences();

	}

	void CheckIfVehicleIsAlreadySelected()
	{
		if (ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle == 
			ALRORIOSingleton< VehicleSelection>.I.PlayableVehicles
				[ALRORIOSingleton<VehicleSelection>.I.currentVehicleIndex].gameObject)
		{
			// Reads Selected only when the vehicle in view is the committed one.
			selectedVehicleText.text = "Selected";
		}else
		{
			selectedVehicleText.text = "Select";
		}
	}

	public void LoadLevels()
	{
		ALRORIOSingleton<P_Levels>.I.mainCamera.SetActive(true);

		ALRORIOSingleton<P_Levels>.I.vehicleSelectionCamera.SetActive(false);

		ALRORIOSingleton<GuiManager>.I.FadeOutAll();

		ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(GuiALRORIO<P_Levels>.PT);
		// The vehicle is placed before the follow camera gets it as its target.
		PlaceVehicleAtStartingPosition();
		ALRORIOSingleton<CamSmoothFollow>.I.target = ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle.GetComponent<Transform>();

	}

	/// <summary>
	/// Copies the world position and rotation of the level's starting transform.
	/// </summary>
	public void PlaceVehicleAtStartingPosition()
	{
		ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle.transform.position =
			ALRORIOSingleton<P_Levels>.I.startingPosition.position;
		
		ALRORIOSingleton<VehicleSelection>.I.SelectedVehicle.transform.rotation =
			ALRORIOSingleton<P_Levels>.I.startingPosition.rotation;
	}

	public void EnableSelectedVehicle()
	{
		// Acts on whichever carControl the last reference refresh found.
		ALRORIOSingleton<ReferenceManager>.I.carControl.readUserInput = true;
	}
}
