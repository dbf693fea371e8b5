using UnityEngine;
using System.Collections;

public class AI_Flee : MonoBehaviour {

	public float scanRadius = 6f;					// for how close the player can get
	public float walkRadius = 100f;					// the radius of the area we are roaming in
	public float moveSpeed = 3f;					// walk speed
	private float walkTime = 10f;					// roaming time

	private Vector3 finalPosition;
	private NavMeshAgent npc;
	private float nextWalkTime;
	private bool inCoroutine;
	private Transform plyrTFM;						// players transform
	private Animator anim;
	private AI_Audio aiAudio;						// reference to our AI audio script

	public enum State {IDLE, WALK, RUN}
	public State myState = State.IDLE;				// enum set to idle

	void Start ()
	{
		anim = GetComponent<Animator> ();
		anim.SetInteger ("randomIdle", 0);			// always sets idle value first
		aiAudio = GetComponent <AI_Audio>();
		npc = GetComponent<NavMeshAgent> ();
		// An object tagged RealPlayer must exist when Start runs.
		plyrTFM = GameObject.FindGameObjectWithTag ("RealPlayer").GetComponent<Transform> ();
		// Stays still until a move coroutine sets a speed.
		npc.speed = 0;
		
		// A creature placed in WALK picks its first destination now.
		if (myState == State.WALK)					// if enum value is 1. Walk mechanics
		{
			GetRandomSpot ();
			nextWalkTime = Time.time + walkTime;
		}
	}

	void Update ()
	{
		switch (myState) 
		{
			case State.IDLE:
			{
				anim.SetBool ("InWalk", false);	// stops walk animation
				anim.SetBool ("InRun", false);
				npc.speed = 0;					// last walk value
				anim.SetInteger ("randomIdle", 0);
				// nextWalkTime starts at 0, so an idle creature walks at once unless Start set it.
				if (Time.time > nextWalkTime && !IsPlayerClose()) 
				{								// if time is greater than the last walk time and player is not close
					myState = State.WALK;		// ready to walk state
					// Clearing the flag lets the new state start its SightCheck exactly once.
					inCoroutine = false;		// short circuiting it
				} 
				else if (IsPlayerClose ()) 
				{								// else if player is close
					myState = State.RUN;		// set state to run
					inCoroutine = false;		// short circuiting it	
				}
				break;
			}
			case State.WALK:
			{
				// SightCheck sets inCoroutine, so later frames in this state start nothing new;
				// only IDLE clears it.
				if (!inCoroutine) 
				{								// if we are not in coroutine
					StartCoroutine (SightCheck(() => 
					    {
						anim.SetBool ("InRun", false);// walk animation
						anim.SetBool ("InWalk", true);
						aiAudio.SetWanderClip ();
						// Walk speed 2; running uses 6.
						StartCoroutine (MoveToDestination(2f, () => 
						    {
							myState = State.IDLE;// after walk complete back to idle
							nextWalkTime = Time.time + walkTime;// reset roaming time
						    }));
					    }));
				}
				break;
			}
			case State.RUN:
			{
				if (!inCoroutine) 
				{
					StartCoroutine (SightCheck(() =>
					    {// `()=>` means a new function
						anim.SetBool("InRun", true);// player is close we run. This is an anonymous function
						anim.SetBool("InWalk", false);
						aiAudio.SetRunClip ();
						StartCoroutine (MoveToDestination(6f, () =>
						    {
							myState = State.IDLE;// after run animation back to idle
							nextWalkTime = Time.time + walkTime;// reset roaming time
						    }));
					    }));
				}
				break;
			}
		}
	}

	private bool IsPlayerClose()
	{
		return Vector3.Distance(transform.position,plyrTFM.position) < scanRadius;// send true if player is close
	}

	IEnumerator MoveToDestination (float mSpeed, System.Action OnComplete)
	{
		npc.speed = mSpeed;
		int layerMask = 1 << 9;
		layerMask = ~layerMask;
		// Arrival means within 2 units of the destination.
		while (Vector3.Distance (npc.destination, transform.position) > 2.0f) 
		{
			RaycastHit rch;
			// Cast from 2 units up; any hit outside layer 9 ends the move early.
			if (Physics.Linecast(transform.position + Vector3.up * 2, npc.destination, out rch, layerMask))
					{
					break;
					}
			yield return new WaitForEndOfFrame ();
		}
		// Runs whether the move arrived or was cut short.
		OnComplete();// delegate/ anonymous function is binded to OnComplete() for use
	}

	IEnumerator SightCheck(System.Action OnComplete)	 // raycast function to make npc check for direction to make sure path is clear
	{
		inCoroutine = true;
		bool getSomeRandomSpot = true;
		// Picks a new random spot each frame until the straight line to it hits nothing.
		while (getSomeRandomSpot) 
		{
			GetRandomSpot ();							// get a random direction
			Debug.DrawLine(transform.position + Vector3.up *2, npc.destination, Color.red);
			if(!Physics.Linecast(transform.position, npc.destination))
				break;									// end infinite loop
			yield return new WaitForEndOfFrame();		// take a break
		}
		OnComplete ();									// delegate binded in the functions caller
	}

	IEnumerator DelayForWalk ()
	{
		// Waits 0 to 50 seconds.
		yield return new WaitForSeconds (Random.value * 50);
		nextWalkTime = Time.time + walkTime;
		GetRandomSpot ();
		myState = State.WALK;
	}

	void GetRandomSpot ()							// make a random directiOn with spacing
	{
		// Random point within walkRadius around the creature.
		Vector3 randomDirection = Random.insideUnitSphere * walkRadius;
		randomDirection += transform.position;		// allows us to place the serch source(where the raystart
		NavMeshHit navHit;
		// Area mask 1 limits sampling to the first NavMesh area.
		NavMesh.SamplePosition (randomDirection, out navHit, walkRadius, 1);
		npc.destination = navHit.position;			// move to the position given			
	}									
}
