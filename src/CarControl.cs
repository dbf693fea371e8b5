using UnityEngine;

/// <summary>
/// Drives the vehicle's Rigidbody from the pedals and the Vertical and Horizontal axes.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class CarControl : MonoBehaviour
{
	[Tooltip("Top speed in units per second")]
	public float maxSpeed = 15;
	[Tooltip("Units per second the speed changes by each second")]
	public float acceleration = 10;
	[Tooltip("Degrees per second at full lock and top speed")]
	public float turnSpeed = 60;
	[Tooltip("Off while a menu is shown")]
	public bool readUserInput;
	private bool gas;
	private bool brake;

	void Update()
	{
		float throttle = 0;
		float steering = 0;
		if (readUserInput)
		{
			// Braking past a stop reverses
			throttle = Mathf.Clamp(Input.GetAxis("Vertical") + (gas ? 1 : 0) - (brake ? 1 : 0), -1, 1);
			steering = Input.GetAxis("Horizontal");
		}
		// With no throttle the speed eases to 0, so the car rolls to a stop
		float speed = Mathf.MoveTowards(Vector3.Dot(rigidbody.velocity, transform.forward), throttle * maxSpeed, acceleration * Time.deltaTime);
		transform.Rotate(0, steering * turnSpeed * Time.deltaTime * speed / maxSpeed, 0);
		rigidbody.velocity = transform.forward * speed;
	}

	public void PressedGas()
	{
		gas = true;
	}

	public void ReleasedGas()
	{
		gas = false;
	}

	public void PressedBrake()
	{
		brake = true;
	}

	public void ReleasedBrake()
	{
		brake = false;
	}

	public void DisableUserInput()
	{
		readUserInput = false;
		gas = false;
		brake = false;
	}

	public void StopCar()
	{
		rigidbody.velocity = Vector3.zero;
	}
}
