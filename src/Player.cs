/*
 * Stores a vehicle's spawn pose and runs pause handling. Each frame Escape flips paused while
 * inGame is set, and Update then calls the pause or unpause path; those paths use Time.timeScale
 * as their guard, so the panel swap happens only on the frame the state changes.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	[Tooltip("This needs to be cached on a player by player basis for the vehicle selection")]
	public Vector3 startingPos;
	[Tooltip("This needs to be ached on a player by player basis for the vehicle selection")]
	public Quaternion startingRot;
	[Tooltip("This lets us know if we are in the game or if there is a menu present")]
	public bool inGame;
	[Tooltip("This lets us know if the game is paused, main reason for this is for some previous checks we had in the system")]
	public bool paused;

	void Start()
	{
		// Captured at Start, so it is the pose the vehicle had when the scene began.
		startingPos = transform.position;
		startingRot = transform.rotation;
	}
	
	private void PauseGame()
	{
		// A timeScale of 0 means already paused, so this frame does nothing.
		if (Time.timeScale == 0)
			return;
		
		ALRORIOSingleton<GuiManager>.I.FadeOutAll();
		
		ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(GuiALRORIO<P_PauseMenu>.PT);
		
		Time.timeScale = 0f;
	}
	
	public void UnPauseGame()
	{
		if (Time.timeScale == 1f)
			return;

		ALRORIOSingleton<GuiManager>.I.FadeOutAll();
		
		ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(GuiALRORIO<P_HUD>.PT);
		
		Time.timeScale = 1f;
	}
	
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && inGame)
		{
			paused = !paused;
		}
		
		if (paused)
		{
			PauseGame();
		}else UnPauseGame();
	}

}
