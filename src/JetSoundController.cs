/*
 * Raises a jet's engine volume and pitch while the Vertical axis is pushed forward, and eases them
 * back toward 0.35 and 1 when it is released or reversed.
 */
using UnityEngine;

public class JetSoundController : MonoBehaviour {
	[Tooltip("This is the sound that will be played for the jets when they are driving")]
	public AudioSource planeSound;// main sound

	void Start () {

		planeSound.volume = 0.35f;// setting volume
		planeSound.pitch = 1f;
	}

	void Update () {

		ForwardSoundJet ();
		StopSoundJet ();
	}

	public void ForwardSoundJet ()
	{
		// At 60 frames per second each frame adds about 0.0025; input between 0 and 0.1 changes
		// neither value.
		if (Input.GetAxis ("Vertical") >= 0.1f) {

			planeSound.volume += 0.15f * Time.deltaTime;

			// Checked before adding, so pitch can pass 1.11 by one frame's step.
			if (planeSound.pitch <= 1.11f) {
				planeSound.pitch += 0.15f * Time.deltaTime;
			}

		} 
	}

	public void StopSoundJet ()
	{
		if (Input.GetAxis ("Vertical") <= 0) {

			if (planeSound.volume > 0.35f) {
				planeSound.volume -= 0.15f * Time.deltaTime;
			}

			if (planeSound.pitch >= 1f) {
				planeSound.pitch -= 0.15f * Time.deltaTime;
			}
		
		}
	}
		
	}
