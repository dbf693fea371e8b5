/*
 * Drives single game components on bare GameObjects through the test Host. A test adds components,
 * sets fields or input axes, and steps frames with Host.Frame, Host.Run or RunUntil. It then
 * asserts on transforms, audio sources, animator flags, private fields or captured console text.
 * Engine state is static and shared, so the constructor calls Host.Clear and every test starts
 * from a cleared host. Field reads private state by reflection, and RunUntil turns a time limit
 * into a capped number of frames.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using ProGrids2;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Each component on its own objects, as the engine runs it
public class ComponentTests
{
	public ComponentTests()
	{
		Host.Clear();
	}

	static void RunUntil(Func<bool> done, float seconds)
	{
		// The seconds become a frame budget: 60 s at a frame time of 1/60 s gives 3600 frames. The
		// loop ends early once done is true. If the budget runs out it returns quietly, and the
		// caller's next assert reports the failure.
		for (int frames = (int)(seconds / Host.FrameTime); frames > 0 && !done(); frames--)
			Host.Frame();
	}

	[Fact]
	public void TargetSpotShowsAndThePointerTurnsToItFromAfar()
	{
		TargetSpot spot = new GameObject("TargetSpot[S]").AddComponent<TargetSpot>();
		// The spot sits 30 units along +x from the pointer at the origin, so facing it is a yaw of
		// 90 degrees.
		spot.transform.position = new Vector3(30, 0, 0);
		LookAtTargetSpot pointer = new GameObject("Pointer").AddComponent<LookAtTargetSpot>();
		pointer.GetTargetSpot();
		Host.Frame();
		Assert.Equal(90, pointer.transform.localEulerAngles.y, 0.01f);
		// After the spot moves 10 units along +z, the yaw is still expected to be 90, so at this
		// distance the pointer keeps its old heading.
		spot.transform.position = new Vector3(0, 0, 10);
		Host.Frame();
		Assert.Equal(90, pointer.transform.localEulerAngles.y, 0.01f);
		// With the spot turned off, GetTargetSpot finds nothing; turning it on again reactivates
		// its GameObject.
		spot.CheckIfTargetSpotShouldBeTurnedOn(false);
		pointer.GetTargetSpot();
		Assert.Null(pointer._targetSpot);
		spot.CheckIfTargetSpotShouldBeTurnedOn(true);
		Assert.True(spot.gameObject.activeSelf);
	}

	[Fact]
	public void DamageLowersHealthAndLosesTheGameAtZero()
	{
		Player_Health health = new GameObject("Truck").AddComponent<Player_Health>();
		// 60 damage is expected to leave 40 with no console output. The next 40 brings health to
		// exactly zero, where the loss message is printed.
		Assert.Equal("", SceneTest.Output(() => health.Damage(60)));
		Assert.Equal(40, health.MPlayerHealth);
		Assert.Contains("Lost Game", SceneTest.Output(() => health.Damage(40)));
	}

	[Fact]
	public void CreatureWandersFleesThePlayerAndIdlesAgain()
	{
		GameObject player = new GameObject("Player");
		player.tag = "RealPlayer";
		// The RealPlayer tag and a distance of 500 keep the player out of the creature's way while
		// it wanders.
		player.transform.position = new Vector3(500, 0, 0);
		GameObject creature = new GameObject("Creature");
		creature.AddComponent<Animator>();
		NavMeshAgent agent = creature.AddComponent<NavMeshAgent>();
		AI_Audio aiAudio = creature.AddComponent<AI_Audio>();
		// 22050 samples at 44100 Hz make each clip half a second long.
		aiAudio.wanderClip = AudioClip.Create("Wander", 22050, 1, 44100, false);
		aiAudio.runClip = AudioClip.Create("Run", 22050, 1, 44100, false);
		aiAudio.delayAudio = 0.1f;
		AI_Flee flee = creature.AddComponent<AI_Flee>();
		Animator anim = creature.GetComponent<Animator>();
		AudioSource source = creature.GetComponent<AudioSource>();
		Host.Run(0.1f);
		Assert.Equal(AI_Flee.State.WALK, flee.myState);
		Assert.Equal(new object[] { true, 2f, aiAudio.wanderClip }, new object[] { anim.GetBool("InWalk"), agent.speed, source.clip });
		// Wandering is expected to end in IDLE near the agent's destination, within 2 units of it.
		RunUntil(() => flee.myState == AI_Flee.State.IDLE, 60);
		Assert.InRange(Vector3.Distance(creature.transform.position, agent.destination), 0, 2);
		// Putting the player on top of the creature makes it run at speed 6 with the run clip.
		player.transform.position = creature.transform.position;
		Host.Run(0.1f);
		Assert.Equal(AI_Flee.State.RUN, flee.myState);
		Assert.Equal(new object[] { true, 6f, aiAudio.runClip }, new object[] { anim.GetBool("InRun"), agent.speed, source.clip });
		player.transform.position = new Vector3(500, 0, 0);
		RunUntil(() => flee.myState == AI_Flee.State.IDLE, 30);
		// The extra second checks that IDLE holds once the player is out of reach again, with both
		// animator flags off and the agent stopped.
		Host.Run(1);
		Assert.Equal(AI_Flee.State.IDLE, flee.myState);
		Assert.Equal(new object[] { false, false, 0f }, new object[] { anim.GetBool("InWalk"), anim.GetBool("InRun"), agent.speed });
		// With delayAudio at 0.1, the idle creature is expected to be playing audio again within
		// 10 s.
		RunUntil(() => source.isPlaying, 10);
		Assert.True(source.isPlaying);
	}

	[Fact]
	public void MouseLookTurnsInEachModeWithThePitchClamped()
	{
		Host.SetAxis("Mouse X", 0.2f);
		Host.SetAxis("Mouse Y", 1);
		MouseLook both = new GameObject("Both").AddComponent<MouseLook>();
		MouseLook yaw = new GameObject("Yaw").AddComponent<MouseLook>();
		yaw.axes = MouseLook.RotationAxes.MouseX;
		MouseLook pitch = new GameObject("Pitch").AddComponent<MouseLook>();
		pitch.axes = MouseLook.RotationAxes.MouseY;
		pitch.gameObject.AddComponent<Rigidbody>();
		Host.Frame();
		// After one frame the yaw is 3 and the pitch is 345, that is -15. So a unit of axis is
		// worth 15 degrees per frame: 0.2 * 15 = 3 of yaw, and 1 * 15 = 15 of upward pitch.
		Assert.Equal(new[] { 345, 3f }, new[] { both.transform.localEulerAngles.x, both.transform.localEulerAngles.y }, new FloatNear());
		Host.Run(0.5f);
		// Half a second later the yaw is 93, which is 31 steps of 3, while the pitch has stopped
		// at 300, that is -60, where it is clamped.
		Assert.Equal(new[] { 300, 93f }, new[] { both.transform.localEulerAngles.x, both.transform.localEulerAngles.y }, new FloatNear());
		// MouseX mode turns only the yaw and MouseY mode only the pitch.
		Assert.Equal(new[] { 0, 93f }, new[] { yaw.transform.localEulerAngles.x, yaw.transform.localEulerAngles.y }, new FloatNear());
		Assert.Equal(new[] { 300, 0f }, new[] { pitch.transform.localEulerAngles.x, pitch.transform.localEulerAngles.y }, new FloatNear());
		// The Rigidbody on the pitch object is expected to have its rotation frozen.
		Assert.True(pitch.rigidbody.freezeRotation);
	}

	[Fact]
	public void ViewportFollowsItsMarkers()
	{
		Camera source = new GameObject("UI Camera").AddComponent<Camera>();
		source.orthographic = true;
		source.orthographicSize = 540;
		// An orthographic size of 540 centred at (960, 540) makes the source camera span 0..1920
		// by 0..1080 on the stub's 16:9 screen.
		source.transform.position = new Vector3(960, 540, -10);
		UIViewport viewport = new GameObject("Viewport").AddComponent<UIViewport>();
		viewport.sourceCamera = source;
		viewport.topLeft = new GameObject("TopLeft").transform;
		viewport.topLeft.position = new Vector3(480, 810, 0);
		viewport.bottomRight = new GameObject("BottomRight").transform;
		viewport.bottomRight.position = new Vector3(1440, 270, 0);
		Host.Frame();
		Rect rect = viewport.camera.rect;
		// The markers give x = 480/1920 = 0.25, y = 270/1080 = 0.25 from the bottom, width
		// (1440-480)/1920 = 0.5 and height (810-270)/1080 = 0.5. The viewport camera's
		// orthographic size is expected to be 0.5.
		Assert.Equal(new[] { 0.25f, 0.25f, 0.5f, 0.5f, 0.5f }, new[] { rect.x, rect.y, rect.width, rect.height, viewport.camera.orthographicSize }, new FloatNear());
	}

	[Fact]
	public void EdgeDetectPassesTheSquaredThreshold()
	{
		GameObject cam = new GameObject("Camera");
		cam.AddComponent<Camera>();
		EdgeDetectEffect effect = cam.AddComponent<EdgeDetectEffect>();
		effect.threshold = 0.3f;
		Host.Frame();
		// The material gets the threshold squared, 0.3 * 0.3 = 0.09, under the property name
		// _Treshold as spelled.
		Assert.Equal(0.09f, effect.material.GetFloat("_Treshold"), 0.0001f);
	}

	[Fact]
	public void BrushDataKeepsPointsAndGroups()
	{
		qb_Stroke stroke = new qb_Stroke();
		// An empty stroke has no current point; after two AddPoint calls, the current point is the
		// last one returned.
		Assert.Null(stroke.GetCurPoint());
		stroke.AddPoint(Vector3.one, Vector3.up, Vector3.forward);
		qb_Point last = stroke.AddPoint(Vector3.zero, Vector3.up, Vector3.right);
		Assert.Same(last, stroke.GetCurPoint());
		Assert.Equal(2, stroke.GetPoints().Count);
		Assert.True(new qb_Point().upVector == Vector3.zero);
		qb_Group group = new GameObject("Group").AddComponent<qb_Group>();
		GameObject rock = new GameObject("Rock");
		group.AddObject(rock);
		// AddObject reparents the object under the group.
		Assert.Same(group.transform, rock.transform.parent);
		group.Show();
		group.Freeze();
		Assert.Equal(new object[] { true, true }, new[] { Field(group, "visible"), Field(group, "frozen") });
		group.Hide();
		group.UnFreeze();
		Assert.Equal(new object[] { false, false }, new[] { Field(group, "visible"), Field(group, "frozen") });
		group.CleanUp();
		// CleanUp destroys both objects. The == null test relies on UnityEngine.Object comparing
		// destroyed objects equal to null.
		Assert.True(group == null && rock == null);
	}

	static object Field(object target, string name)
	{
		// GetField gives null for a name that does not exist, so a renamed field shows up here as
		// a NullReferenceException rather than as an assertion.
		return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
	}

	[Fact]
	public void GridExtensionsFindSumAndSee()
	{
		Transform a = new GameObject("A").transform;
		Assert.True(new[] { new GameObject("B").transform, a }.Contains(a));
		Assert.False(new Transform[0].Contains(a));
		// Contains finds the transform in a two-element array but not in an empty one; Sum adds
		// the components, 1 + 2 + 3 = 6.
		Assert.Equal(6, new Vector3(1, 2, 3).Sum());
		Camera cam = new GameObject("Camera").AddComponent<Camera>();
		// A new camera at the origin looks along +z. (1, 1, 10) is in front and inside the view,
		// (0, 0, -10) is behind it, and (100, 0, 10) lies far outside the side planes.
		Assert.True(cam.InFrustum(new Vector3(1, 1, 10)));
		Assert.False(cam.InFrustum(new Vector3(0, 0, -10)));
		Assert.False(cam.InFrustum(new Vector3(100, 0, 10)));
	}

	[Fact]
	public void PerTCountsWallClockTimeWhilePaused()
	{
		PerT perT = new GameObject("PerT").AddComponent<PerT>();
		Time.timeScale = 0;
		Thread.Sleep(60);
		// With timeScale at 0 and no frames stepped, only wall-clock time advances, so the 60 ms
		// sleep must show at least 0.06 s and 60. The upper bounds leave room for a slow machine.
		Assert.InRange(perT.TimeSec, 0.06f, 5);
		Assert.InRange(perT.Time, 60, 5000);
	}

	[Fact]
	public void SmallBehavioursTurnDestroyFollowTheThrottleAndRoll()
	{
		RotateObject rotate = new GameObject("Fan").AddComponent<RotateObject>();
		rotate.rotateSpeed = 90;
		GameObject box = new GameObject("Box");
		box.AddComponent<DestroyAIBox>();
		GameObject creature = new GameObject("Creature");
		GameObject jet = new GameObject("Jet");
		JetSoundController sound = jet.AddComponent<JetSoundController>();
		sound.planeSound = jet.AddComponent<AudioSource>();
		Audio_RNG rng = new GameObject("RNG").AddComponent<Audio_RNG>();
		// Before the first frame, randomValue still reads 999999 and the instance is already set.
		Assert.Equal(999999, rng.randomValue);
		Assert.Same(rng, Audio_RNG.Instance);
		Host.Frame();
		// One frame is expected to turn the fan by 25/60 degrees about y and 90/60 about z, a
		// sixtieth of a second at 25 and 90 degrees per second.
		Assert.Equal(new[] { 0, 25 / 60f, 90 / 60f }, new[] { rotate.transform.localEulerAngles.x, rotate.transform.localEulerAngles.y, rotate.transform.localEulerAngles.z }, new FloatNear());
		box.SendMessage("OnCollisionEnter", new Collision(creature));
		// The creature survives the collision call itself and is gone after the next frame, in
		// line with Destroy taking effect at the end of a frame. The bool test uses
		// UnityEngine.Object's implicit conversion.
		Assert.True(creature);
		Host.Frame();
		Assert.False(creature);
		// With no throttle, the engine sound sits at volume 0.35 and pitch 1.
		Assert.Equal(new[] { 0.35f, 1 }, new[] { sound.planeSound.volume, sound.planeSound.pitch }, new FloatNear());
		Host.SetAxis("Vertical", 1);
		Host.Run(2);
		// Two seconds of full throttle raise it to 0.65 and 1.12.
		Assert.Equal(new[] { 0.65f, 1.12f }, new[] { sound.planeSound.volume, sound.planeSound.pitch }, new FloatNear());
		Host.SetAxis("Vertical", 0.05f);
		Host.Run(1);
		// A throttle of 0.05 keeps the volume at 0.65 for a second; zero throttle brings both
		// values back to idle within 3 s.
		Assert.Equal(0.65f, sound.planeSound.volume, 0.01f);
		Host.SetAxis("Vertical", 0);
		Host.Run(3);
		Assert.Equal(new[] { 0.35f, 1 }, new[] { sound.planeSound.volume, sound.planeSound.pitch }, new FloatNear());
		float[] values = new float[30];
		for (int i = 0; i < values.Length; i++)
		{
			Host.Frame();
			values[i] = rng.randomValue;
		}
		// Over 30 frames every value falls in 1..99, and more than five distinct values appear.
		Assert.All(values, v => Assert.InRange(v, 1, 99));
		Assert.True(values.Distinct().Count() > 5);
	}
}
