// Stand-in for the engine's player loop (UnityEngine): the host program (the example, the tests)
// steps it a frame at a time, feeds it input, and can empty the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 1f / 60f;
		const float Epsilon = 1e-4f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Repeat> repeats = new List<Repeat>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

		class Repeat
		{
			public MonoBehaviour owner;
			public string method;
			public float next, rate;
		}

		// Start, physics, Update, coroutines, LateUpdate, rendering, then Destroy takes effect
		public static void Frame()
		{
			Time.Advance(FrameTime);
			List<MonoBehaviour> ready;
			while ((ready = behaviours.FindAll(b => !b.started && b.awake && Live(b))).Count > 0)
				foreach (MonoBehaviour b in ready)
				{
					b.started = true;
					// A Start that returns IEnumerator is invoked but its iterator is thrown away,
					// so its body never runs; Unity runs such a Start as a coroutine.
					Send(b, "Start");
				}
			// Physics steps once a frame by Time.deltaTime and no FixedUpdate message is ever
			// sent. Unity instead calls FixedUpdate and steps physics on a fixed timestep.
			foreach (Component c in Find(typeof(Component)).ToArray())
				if (!(c is Behaviour) || ((Behaviour)c).enabled)
					c.Step();
			Message("Update");
			coroutines.RemoveAll(c => c.owner.destroyed);
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && c.owner.gameObject.activeInHierarchy && Ready(c))
					Resume(c);
			repeats.RemoveAll(r => r.owner.destroyed);
			foreach (Repeat r in repeats.ToArray())
				if (r.owner.gameObject.activeInHierarchy && Time.time + Epsilon >= r.next)
				{
					r.next += r.rate;
					Send(r.owner, r.method);
				}
			Message("LateUpdate");
			foreach (Camera cam in Find(typeof(Camera)).ToArray())
				if (cam.enabled)
					foreach (Behaviour b in cam.gameObject.components.OfType<Behaviour>().Where(Live).ToArray())
						Send(b, "OnRenderImage", new RenderTexture(Screen.width, Screen.height, 0), null);
			// Deferred destruction happens here, after OnRenderImage; Unity completes it after the
			// Update loop but before rendering.
			foreach (Object o in doomed.ToArray())
				DestroyNow(o);
			doomed.Clear();
			Input.keys.Clear();
		}

		// Runs frames for that much time
		public static void Run(float seconds)
		{
			for (int i = Mathf.RoundToInt(seconds / FrameTime); i > 0; i--)
				Frame();
		}

		// The key goes down for the next frame
		public static void PressKey(KeyCode key)
		{
			Input.keys.Add(key);
		}

		public static void SetAxis(string axisName, float value)
		{
			Input.axes[axisName] = value;
		}

		// Empties the scene and sets the engine's state back to its start
		public static void Clear()
		{
			foreach (GameObject o in objects.ToArray())
				if (!o.destroyed)
					DestroyNow(o);
			behaviours.Clear();
			coroutines.Clear();
			repeats.Clear();
			doomed.Clear();
			Time.Reset();
			Input.keys.Clear();
			Input.axes.Clear();
			PlayerPrefs.DeleteAll();
			Application.absoluteURL = "";
			Screen.SetResolution(1920, 1080, false);
			AudioListener.volume = 1;
		}

		// Calls a message by name, public or private; an object without it is skipped
		public static void Send(object target, string message, params object[] args)
		{
			string key = target.GetType().FullName + "." + message + "/" + args.Length;
			MethodInfo method;
			if (!messages.TryGetValue(key, out method))
			{
				for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
				messages[key] = method;
			}
			if (method == null)
				return;
			try
			{
				method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		static void Message(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && Live(b))
					Send(b, message);
		}

		static bool Live(Behaviour b)
		{
			return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static IEnumerable<Component> Find(Type type)
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components)
				.Where(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		// Awake once, then OnEnable
		internal static void Wake(Component c)
		{
			if (!c.awake)
			{
				c.awake = true;
				Send(c, "Awake");
			}
			if (c is Behaviour && ((Behaviour)c).enabled && !c.destroyed)
				Send(c, "OnEnable");
		}

		internal static void Activate(GameObject o)
		{
			foreach (Component c in o.components.ToArray())
				Wake(c);
			foreach (Transform child in o.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					Activate(child.gameObject);
		}

		internal static void Destroy(Object obj, bool now)
		{
			if (now)
				DestroyNow(obj);
			else
				doomed.Add(obj);
		}

		static void DestroyNow(Object obj)
		{
			GameObject o = obj as GameObject;
			if (o == null)
			{
				Component c = (Component)obj;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				behaviours.Remove(c as MonoBehaviour);
				return;
			}
			foreach (Transform child in o.transform.children.ToArray())
				DestroyNow(child.gameObject);
			o.transform.parent = null;
			foreach (Component c in o.components.ToArray())
				DestroyNow(c);
			o.destroyed = true;
			objects.Remove(o);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine c in coroutines.Where(c => c.owner == owner).ToArray())
			{
				c.done = true;
				coroutines.Remove(c);
			}
		}

		static void Resume(Coroutine c)
		{
			if (!c.routine.MoveNext())
			{
				c.done = true;
				coroutines.Remove(c);
				return;
			}
			c.wait = c.routine.Current;
			c.frame = Time.frameCount;
			if (c.wait is WaitForSeconds)
				c.until = Time.time + ((WaitForSeconds)c.wait).seconds;
		}

		// null and WaitForEndOfFrame wait a frame, WaitForSeconds scaled time, a Coroutine its end
		static bool Ready(Coroutine c)
		{
			if (c.wait is WaitForSeconds)
				return Time.time + Epsilon >= c.until;
			if (c.wait is Coroutine)
				return ((Coroutine)c.wait).done;
			// WaitForEndOfFrame lands here and resumes after the next frame's Update, whereas
			// Unity resumes it at the end of the same frame, after rendering.
			return Time.frameCount > c.frame;
		}

		internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float rate)
		{
			repeats.Add(new Repeat { owner = owner, method = method, next = Time.time + time, rate = rate });
		}
	}
}
