using UnityEngine;

/// <summary>
/// The touch steering wheel on mobile; nothing calls it here.
/// </summary>
public class TouchWheel : MonoBehaviour
{
}
