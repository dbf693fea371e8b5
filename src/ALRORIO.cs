using UnityEngine;

/// <summary>
/// Base of the project's behaviours; caches the transform.
/// </summary>
public class ALRORIO : MonoBehaviour
{
	protected Transform ThisT;

	protected virtual void Awake()
	{
		ThisT = transform;
	}
}
