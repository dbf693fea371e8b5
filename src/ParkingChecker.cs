/*
 * Each frame while the car control is enabled, checks whether the player vehicle is parked at the
 * target spot and calls the game manager's park handler when it is. Parking needs distance,
 * alignment and near-zero speed together.
 */
using UnityEngine;

public class ParkingChecker : ALRORIOSingleton<ParkingChecker>
{
	[Tooltip("Turn this on if you want to see the players angle and distance from the parking spot")]
	public bool debug = false;
	[Tooltip("This is the type of parking required, right now it is not implemented anymore but might be in the future")]
	public TypeOfParking CurrentParkingRequired = TypeOfParking.Reverse;
	private float _angle;
	[Tooltip("This is the angle we are aiming for, if we are within this range then we are parked aslong as we are within distance also")]
	public float _angleThreshold;
	[Tooltip("This is the distance we want to achieve before we can park")]
	public float _distThreshold;
	[SerializeField, Tooltip("This is your current distance from the TargetSpot[S]")]
	private float _distance;

	protected override void Awake()
	{
		base.Awake();
		// These overwrite any inspector values: 7.5 units and 15 degrees.
		_distThreshold = 7.5f;
		_angleThreshold =15;
	}
	void Update()
	{
		if( ALRORIOSingleton<ReferenceManager>.I.carControl.enabled)
		{
			CheckParking();
		}
	}

	void CheckParking()
	{
		_angle = Vector3.Angle(
			ALRORIOSingleton<TargetSpot>.I.transform.forward, ALRORIOSingleton<ReferenceManager>.I.player.transform.forward);

		_distance = Vector3.Distance(
			ALRORIOSingleton<ReferenceManager>.I.player.transform.position, ALRORIOSingleton<TargetSpot>.I.transform.position);

		if ( _distance < _distThreshold)
		{
			// Accepts the vehicle facing either way along the spot: an angle of 170 gives
			// |170-180| = 10, under 15, so it passes just as 5 would.
			if (_angle < _angleThreshold || Mathf.Abs(_angle -180) < _angleThreshold)
			{
				// Below 1 unit per second counts as stopped; OnPark is called again on every frame
				// the conditions keep holding.
				if(ALRORIOSingleton<ReferenceManager>.I.player.rigidbody.velocity.magnitude < 1)
				{
					ALRORIOSingleton<GameManager>.I.OnPark();
				}
			}
		}

		if (debug)
		{
			Debug.Log("Angle Is || " + _angle + " AngleThreshold Is || "  + _angleThreshold + " Distance Threshold Is || " + _distThreshold);
		}
	}

	public enum TypeOfParking
	{
		Reverse, Normal
	}
}
