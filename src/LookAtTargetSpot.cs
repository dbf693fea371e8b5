/*
 * Turns this object to face the object named TargetSpot[S] once GetTargetSpot has found it, but
 * only while more than 15 units away.
 */
using UnityEngine;

public class LookAtTargetSpot : ALRORIOSingleton<LookAtTargetSpot>
{
	public GameObject _targetSpot;
	private float distance;

	void Start()
	{

	}

	public void GetTargetSpot()
	{
		_targetSpot = GameObject.Find("TargetSpot[S]");
	}

	void Update()
	{
		// Does nothing until GetTargetSpot has run and found a match.
		if (_targetSpot == null)
			return;

		distance = Vector3.Distance(transform.position, _targetSpot.transform.position);

		if (distance > 15)
			transform.LookAt(_targetSpot.transform.position);
	}
}
