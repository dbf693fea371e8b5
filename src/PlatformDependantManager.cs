/*
 * Turns off every object in objectsToToggle when the scene starts.
 */
using UnityEngine;

public class PlatformDependantManager : MonoBehaviour
{
	[Tooltip("This is for all the objects that are different from each platform so for example you will find something within P_HUD called GazPedal this is for mobile only so should be placed in here same with anything else that is mobile dependant, this will automaticaaly take care of all the tedious shit for you")]
	public GameObject[] objectsToToggle;


	public void Start()
	{
		CheckPlatform();
	}


	public void CheckPlatform()
	{
		// No platform is tested here, so the listed objects are disabled on every platform.
		DisableObjects();
	}

	void DisableObjects()
	{
		// A null entry throws here and leaves the remaining objects active.
		foreach (GameObject go in objectsToToggle)
		{
			go.SetActive(false);
		}
	}

	void EnableObjects()
	{
		foreach (GameObject go in objectsToToggle)
		{
			go.SetActive(true);
		}
	}
}
