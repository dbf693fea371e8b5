using UnityEngine;

/// <summary>
/// One per level button: the seconds left needed for two and three stars.
/// </summary>
public class LevelGui : MonoBehaviour
{
	[Tooltip("Seconds left needed for two stars")]
	public float Star2Time;
	[Tooltip("Seconds left needed for three stars")]
	public float Star3Time;
}
