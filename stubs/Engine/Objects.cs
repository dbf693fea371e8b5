// Stand-in for the engine's scene objects (UnityEngine): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform. Host.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		// A destroyed object equals null
		public static bool operator ==(Object a, Object b)
		{
			bool aLive = a, bLive = b;
			return aLive && bLive ? ReferenceEquals(a, b) : aLive == bLive;
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		public static void Destroy(Object obj)
		{
			Host.Destroy(obj, false);
		}

		public static void DestroyImmediate(Object obj)
		{
			Host.Destroy(obj, true);
		}

		// There is one scene, so everything survives
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Host.Find(type).ToArray<Object>();
		}

		public static Object FindObjectOfType(Type type)
		{
			return Host.Find(type).FirstOrDefault();
		}

		// Copies a GameObject with its children and components
		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied: a component passed in fails the cast, whereas Unity
			// copies its object and returns the copied component. Fields are copied shallowly, so
			// references to objects inside the copied hierarchy still point at the originals;
			// Unity remaps them to the copies.
			return ((GameObject)original).Clone(null);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";

		public Transform transform { get; private set; }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			Host.objects.Add(this);
			transform = new Transform();
			Attach(transform);
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			// Deactivating sends nothing, whereas Unity calls OnDisable on the object's enabled
			// behaviours.
			active = value;
			if (!was && activeInHierarchy)
				Host.Activate(this);
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour)
				Host.behaviours.Add((MonoBehaviour)c);
			if (activeInHierarchy)
				Host.Wake(c);
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public T[] GetComponentsInChildren<T>()
		{
			IEnumerable<T> own = components.OfType<T>();
			return own.Concat(transform.children.Where(t => t.gameObject.activeSelf)
				.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();
		}

		// Calls the named method on each component that has it, as the engine's messages do
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				if (value == null) Host.Send(c, methodName);
				else Host.Send(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name only, whereas Unity also reads a name containing / as a path
			// through the hierarchy.
			return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name + (parent == null ? "(Clone)" : ""));
			copy.active = active;
			copy.tag = tag;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				Component clone = c.Copy();
				clone.awake = false;
				if (clone is MonoBehaviour)
					((MonoBehaviour)clone).started = false;
				copy.Attach(clone);
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		internal bool awake;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return gameObject.GetComponentsInChildren<T>();
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}

		// Physics and navigation move their object here, once a frame
		internal virtual void Step()
		{
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value)
					return;
				// Disabling sends no OnDisable, as Unity would.
				on = value;
				if (value && awake && gameObject.activeInHierarchy)
					Host.Send(this, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Host.StopCoroutines(this);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.InvokeRepeating(this, methodName, time, repeatRate);
		}
	}

	public sealed class Transform : Component
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		internal Transform()
		{
		}

		// Keeps the world position and rotation, as the engine does
		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentT != null)
					parentT.children.Remove(this);
				parentT = value;
				if (value != null)
					value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// Parent scale is left out of the world position, unlike Unity, where a scaled parent
			// also scales its children's offsets.
			get { return parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition; }
			set { localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}
}
