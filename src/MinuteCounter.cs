using UnityEngine;

/// <summary>
/// Counts down the seconds left in the level while the player drives.
/// </summary>
public class MinuteCounter : ALRORIOSingleton<MinuteCounter>
{
	[Tooltip("The seconds a level gives the player")]
	public float levelTime = 60;
	[Tooltip("The seconds left in the level")]
	public float timer;
	[Tooltip("Off in practice, where the level cannot be finished")]
	public bool canCount;

	public void ResetTimer()
	{
		timer = levelTime;
	}

	void Update()
	{
		if (canCount && ALRORIOSingleton<ReferenceManager>.I.player.inGame)
		{
			timer = Mathf.Clamp(timer - Time.deltaTime, 0, levelTime);
		}
	}
}
