using UnityEngine;
using System.Diagnostics;

/// <summary>
/// Reports real time elapsed since Awake from a stopwatch, in milliseconds or seconds, unaffected
/// by Time.timeScale.
/// </summary>
public class PerT : ALRORIOSingleton<PerT>
{
	private readonly Stopwatch _stopwatch = new Stopwatch();

	protected override void Awake()
	{
		base.Awake ();
		_stopwatch.Start();
	}

	public float Time
	{
		get { return _stopwatch.ElapsedMilliseconds; }
	}
	
	public float TimeSec
	{
		// 2500 ms gives 2.5.
		get { return _stopwatch.ElapsedMilliseconds*0.001f; }
	}
}
