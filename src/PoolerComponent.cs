using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps disabled components of one type for reuse.
/// </summary>
public static class PoolerComponent<T> where T : Behaviour
{
	private static readonly List<T> pool = new List<T>();

	public static void Pool(T component)
	{
		component.enabled = false;
		pool.Add(component);
	}

	// A kept component that has not been destroyed, or null
	public static T Get()
	{
		pool.RemoveAll(c => c == null);
		if (pool.Count == 0)
			return null;
		T component = pool[0];
		pool.RemoveAt(0);
		return component;
	}
}
