using UnityEngine;

/// <summary>
/// A component that only holds a level number set in the inspector.
/// </summary>
public class Tester : MonoBehaviour
{
	public int level;
}
