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
		// Turns 90 degrees a second on Z, together with the Y turn.
		transform.Rotate(0f, rotateSpeed * Time.deltaTime, 90f * Time.deltaTime);
	}
}
