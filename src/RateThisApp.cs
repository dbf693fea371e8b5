using UnityEngine;

/// <summary>
/// A component whose Start does nothing.
/// </summary>
public class RateThisApp : MonoBehaviour
{
	void Start ()
	{
	}
}
