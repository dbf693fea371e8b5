/*
 * Removes the whole game object of anything that collides with this object's collider.
 */
using UnityEngine;

public class DestroyAIBox : MonoBehaviour
{

	void OnCollisionEnter (Collision other)
	{
		Destroy(other.gameObject);
	}
}
