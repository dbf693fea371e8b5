using UnityEngine;
using System.Collections;

/*
 * This class should not be used anymore. It was for finding opposite sides randomly. This was messy and hard
 * to maintain. So this class was deprecated.
 * I am so sorry for this mess up. most of the scripts can ignored, they are quite harmless.
 *  
 */
public class Audio_RNG : MonoBehaviour {

	/// <summary>
	/// Held until the first Update.
	/// </summary>
	public float randomValue = 999999;
	/// <summary>
	/// The last instance enabled takes over Instance.
	/// </summary>
	public static Audio_RNG Instance = null;			// This is a form of make this class known and referrable by other scripts
	// If it had been referrable it would have been : Audio_RNG.Instance.randomValue. But it's not
	// because this class is deprecated as said in the beginning
	void OnEnable ()
	{
		Instance = this;
	}

	void Update()
	{
		// A new whole number 1..99 every frame.
		randomValue = Random.Range (1, 100);
	}

	/// <summary>
	/// Only waits; produces no value.
	/// </summary>
	public IEnumerator GetUniqueRandomValue (float timeBetween)
	{
		yield return new WaitForSeconds (timeBetween);
	}
}
