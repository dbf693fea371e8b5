/*
 * Tests BCManager's coroutine wrappers by running Count, which adds one number to seen per step
 * and yields a frame between steps. Frames are stepped through Host, and seen is checked after
 * them. The tests cover the single BCManager instance, pausing, resuming, completion, the complete
 * and stop callbacks, errors on misuse, and reuse of a finished BCMB. Each test starts from
 * Host.Clear and one new BCManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CoroutineManagerTests
{
	readonly List<int> seen = new List<int>();

	public CoroutineManagerTests()
	{
		Host.Clear();
		new GameObject("BCManager").AddComponent<BCManager>();
	}

	IEnumerator Count(int to)
	{
		for (int i = 1; i <= to; i++)
		{
			seen.Add(i);
			yield return null;
		}
	}

	[Fact]
	public void BeginPauseResumeStopAndCallbacks()
	{
		BC bc = null;
		BCManager.Begin(ref bc, Count(5), null);
		Host.Frame();
		// Two numbers after one frame: the first step is expected to run inside Begin itself.
		Assert.Equal(new[] { 1, 2 }, seen);
		BCManager manager = BCManager.I;
		new GameObject("BCManager").AddComponent<BCManager>(); // a second one destroys itself
		Assert.Same(manager, BCManager.I);
		Assert.Contains(bc, BCManager.Running);
		bc.Pause();
		Host.Run(0.1f);
		Assert.Equal(2, seen.Count);
		bc.Resume();
		Host.Run(0.1f);
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, seen);
		Assert.False(bc.IsRunning);
		Assert.Empty(BCManager.Running);

		string outcome = "";
		BCAdvanced bca = null;
		BCManager.Begin(ref bca, Count(2), null, () => outcome += "complete ", () => outcome += "fail ");
		Host.Run(0.1f);
		// Count(2) has finished and added "complete ". The new routine on the same bca is stopped
		// at once, and only its stop callback runs.
		BCManager.Begin(ref bca, Count(9), null, null, () => outcome += "stopped");
		bca.Stop();
		Assert.Equal("complete stopped", outcome);
	}

	[Fact]
	public void MisusesThrowAndEndedBcmbsAreReused()
	{
		// Pause on a BC that was never begun throws, and so does Resume on one that is not paused.
		Assert.Throws<System.Exception>(() => new BC().Pause());
		BC bc = null;
		BCManager.Begin(ref bc, Count(3), null);
		Assert.Throws<System.Exception>(() => bc.Resume());
		BCMB first = bc.Bcmb;
		Host.Run(0.2f);
		// Once its routine ends, the BCMB is disabled; the next Begin on the same BC takes that
		// BCMB back and enables it.
		Assert.False(first.enabled);
		BCManager.Begin(ref bc, Count(3), null);
		Assert.Same(first, bc.Bcmb);
		Assert.True(first.enabled);
	}
}
