using UnityEngine;

/// <summary>
/// The last instance to wake is reached through I.
/// </summary>
public class ALRORIOSingleton<T> : ALRORIO where T : ALRORIOSingleton<T>
{
	public static T I;

	protected override void Awake()
	{
		base.Awake();
		I = (T)this;
	}
}
