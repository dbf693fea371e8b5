using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AI_Audio : MonoBehaviour {

	public AudioClip wanderClip;					// creature audio clips
	public AudioClip runClip;
	public float delayAudio;						// time between audio springing randomly
	private AudioSource aSource;
	private float nextPlayTime;

	void Start ()
	{
		aSource = GetComponent<AudioSource> ();		// get audio source
		aSource.clip = wanderClip;					// pUt wander clip here by default
		// First call after 2 seconds, then every delayAudio seconds.
		InvokeRepeating ("PlayRandomAudio", 2, delayAudio); // call the audio every set amount of time
	}

	private void PlayRandomAudio ()
	{
		// The int overload excludes the max, so ran is 1..99 and about 19 of 99 rolls pass.
		float ran = Random.Range (1, 100);			// random number
		// A clip already playing is never restarted.
		if (ran > 80 && !aSource.isPlaying) 
		{											// if its larger than 80(out of 100)
			aSource.Play();							// play audio
		}
	}

	/// <summary>
	/// Only swaps the clip; PlayRandomAudio is what starts it.
	/// </summary>
	public void SetWanderClip ()
	{
		aSource.clip = wanderClip;
	}

	public void SetRunClip ()
	{
		aSource.clip = runClip;
	}
}
