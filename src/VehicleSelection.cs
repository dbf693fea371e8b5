/*
 * Moves the selection camera between fixed points, one per playable vehicle, and keeps the index
 * of the vehicle in view. Start commits the initial vehicle through the selection panel; each
 * SelectNextVehicle advances both indices at once and then slides the camera across over
 * camMoveSpeed seconds.
 */
using UnityEngine;
using System.Collections;

public class VehicleSelection : ALRORIOSingleton<VehicleSelection> {
	[Tooltip("This is the camera used for the vehicle selection")]
	public GameObject vehicleSelectionCam;
	[Tooltip("this is the index of the current camera position within the Cam Positions array ALWAYS needs to be 0")]
	public int currentVehicleIndex;
	[Tooltip("The speed from 0-1 we want the camera to move")]
	public float camMoveSpeed;
	[Tooltip("The positions of each camera, just use empty game objects ")]
	public Transform[] camPositions;
	[Tooltip("This is the vehicles you will put in there, make sure that each vehicle is a duplicate of the main vehicle, Rename it and save it as a seperate prefab, but also make sure that the vehicles in here are the ACTUAL vehicles the player will use")]
	public GameObject[] PlayableVehicles;
	[Tooltip("This is the currently selected vehicle")]
	public GameObject SelectedVehicle;
	[Tooltip("This is the next vehicle index always need to be set to 1 more than current vehicle cam")]
	private int nextVehicleIndex = 1;
	private bool moving;
	
	public void Start()
	{
		ALRORIOSingleton<P_VehicleSelection>.I.SelectVehicle();
	}

	IEnumerator MoveObject (Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		// Runs before the first yield, so the indices change as soon as the coroutine starts; the
		// start and end positions were already read by the caller.
		SwitchToNextVehicle();
		
		float i = 0f;
		// The time is a duration: 0.5 gives a rate of 2, so i reaches 1 after about half a second,
		// and Lerp clamps any overshoot to endPos.
		float rate = (1.0f / time);
		while (i < 1.0)
		{
			i += Time.deltaTime * rate;
			
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			
			yield return new WaitForEndOfFrame();
		}
		

	}

	public void SelectNextVehicle()
	{
		StartCoroutine(MoveObject(vehicleSelectionCam.transform, camPositions[currentVehicleIndex].position, camPositions[nextVehicleIndex].position, camMoveSpeed));

	}
	
	void SwitchToNextVehicle()
	{
		// With 3 positions the pair (current, next) goes (0,1), (1,2), (2,0), then back to (0,1).
		if (nextVehicleIndex >= camPositions.Length -1)
		{
			nextVehicleIndex = 0;
		}else nextVehicleIndex++;

		
		if (currentVehicleIndex >= camPositions.Length - 1)
		{
			currentVehicleIndex = 0;
		}else currentVehicleIndex++;
	}

}
