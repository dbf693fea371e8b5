using UnityEngine;

/// <summary>
/// Declares a singleton type with no members beyond its base class.
/// </summary>
public class LevelController : ALRORIOSingleton<LevelController>
{
	
}
