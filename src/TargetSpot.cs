using UnityEngine;
using System.Collections;

/// <summary>
/// Singleton for the parking target spot, with a method that shows or hides its game object.
/// </summary>
public class TargetSpot : ALRORIOSingleton<TargetSpot>
{

	void Start()
	{

	}
	
	void OnEnable()
	{

	}

	public void CheckIfTargetSpotShouldBeTurnedOn(bool check)
	{
		Debug.Log("Enabled = :: " + check);
		// Toggles the whole object through ThisT; the coroutine below calls this after a second,
		// turning it on only when roundScore is at least 500.
		ThisT.gameObject.SetActive(check);
	}

	IEnumerator CR_CheckIfWeShouldEnableTargetSpot()
	{
		yield return new WaitForSeconds(1);
		CheckIfTargetSpotShouldBeTurnedOn( 
		                                 ALRORIOSingleton<ReferenceManager>.I.scoreSystem.roundScore >= 500
		                                 );
	}
}
