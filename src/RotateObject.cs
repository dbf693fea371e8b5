using UnityEngine;

public class RotateObject : MonoBehaviour
{
	public float rotateSpeed = 25f;

	/// <summary>
	/// Start overwrites any inspector value, so the speed is always 25 degrees per second.
	/// </summary>
	void Start()
	{
		rotateSpeed = 25f;
	}
	public void Update ()
	{
		// Adds 90 degrees on Z on every frame, together with the frame-scaled Y turn.
		transform.Rotate(0f, rotateSpeed * Time.deltaTime, 90f);
	}
}
