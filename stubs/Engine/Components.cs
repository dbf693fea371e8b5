// Stand-in for the engine's built-in components and their services (UnityEngine): audio,
// animation, navigation, physics, cameras and image effects. There are no colliders, no renderer
// and the ground is flat: physics moves bodies by their velocity, navigation walks straight.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		float playedAt = float.NegativeInfinity;

		// A clip plays for its length
		public bool isPlaying
		{
			// Pitch is ignored, so a clip plays for its full length; in Unity a higher pitch plays
			// it faster and ends it sooner.
			get { return clip != null && Time.realtimeSinceStartup < playedAt + clip.length; }
		}

		public void Play()
		{
			playedAt = Time.realtimeSinceStartup;
		}
	}

	public sealed class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public bool GetBool(string name)
		{
			object value;
			return parameters.TryGetValue(name, out value) && (bool)value;
		}

		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
		}
	}

	public sealed class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;

		public Vector3 destination { get; set; }

		// Walks straight to the destination
		internal override void Step()
		{
			// Moves at full speed at once and never turns the object, unlike Unity's agent, which
			// accelerates and steers.
			transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
		}
	}

	public struct NavMeshHit
	{
		public Vector3 position;
	}

	public static class NavMesh
	{
		// The ground is flat, so the nearest point on it is straight below or above
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			// maxDistance and areaMask are ignored and true is always returned; Unity returns
			// false when no mesh point lies within maxDistance.
			hit = new NavMeshHit { position = new Vector3(sourcePosition.x, 0, sourcePosition.z) };
			return true;
		}
	}

	public struct RaycastHit
	{
	}

	// No colliders: nothing is ever hit
	public static class Physics
	{
		public static bool Linecast(Vector3 start, Vector3 end)
		{
			return false;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			return false;
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
		{
			return Linecast(start, end, out hitInfo);
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; private set; }

		public Collision(GameObject other)
		{
			gameObject = other;
		}
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool freezeRotation;

		internal override void Step()
		{
			// No gravity or drag alters the velocity, whereas a Unity body uses gravity by
			// default.
			transform.position += velocity * Time.deltaTime;
		}
	}

	public sealed class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5;
		public float fieldOfView = 60;
		public Rect rect = new Rect(0, 0, 1, 1);

		// The enabled camera tagged MainCamera
		public static Camera main
		{
			get { return Host.Find(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled && c.gameObject.tag == "MainCamera"); }
		}

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float aspect = Screen.width * rect.width / (Screen.height * rect.height);
			float halfHeight = orthographic ? orthographicSize : p.z * Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			return new Vector3(0.5f + p.x / (2 * halfHeight * aspect), 0.5f + p.y / (2 * halfHeight), p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 v = WorldToViewportPoint(position);
			return new Vector3((rect.x + v.x * rect.width) * Screen.width, (rect.y + v.y * rect.height) * Screen.height, v.z);
		}
	}

	public sealed class RenderTexture : Object
	{
		public RenderTexture(int width, int height, int depth)
		{
		}
	}

	public sealed class Shader : Object
	{
	}

	public sealed class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public Material(Shader shader)
		{
		}

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}

		public float GetFloat(string name)
		{
			float value;
			floats.TryGetValue(name, out value);
			return value;
		}
	}

	public static class Graphics
	{
		// Nothing is drawn: there is no renderer
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat)
		{
		}
	}
}
