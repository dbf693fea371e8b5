using UnityEngine;

/// <summary>
/// Keeps the camera behind and above its target, looking at it.
/// </summary>
public class CamSmoothFollow : ALRORIOSingleton<CamSmoothFollow>
{
	[Tooltip("The vehicle to follow")]
	public Transform target;
	[Tooltip("Height above the target")]
	public float height = 5;
	[Tooltip("Distance behind the target")]
	public float distance = 10;

	void LateUpdate()
	{
		if (target == null)
		{
			return;
		}
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.LookAt(target.position);
	}
}
