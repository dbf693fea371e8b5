// Stand-in for the engine's static services (UnityEngine): time, input, logging, saved settings,
// the page the build runs on, the screen, quality and the listener's volume; plus the attributes
// and yield instructions the scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get; private set; }

		public static float time { get; private set; }

		public static float unscaledDeltaTime { get; private set; }

		public static float realtimeSinceStartup { get; private set; }

		public static int frameCount { get; private set; }

		internal static void Advance(float frame)
		{
			frameCount++;
			unscaledDeltaTime = frame;
			realtimeSinceStartup += frame;
			deltaTime = frame * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			timeScale = 1;
			deltaTime = time = unscaledDeltaTime = realtimeSinceStartup = 0;
			frameCount = 0;
		}
	}

	public enum KeyCode
	{
		None, C, Escape
	}

	// Axes and key-downs are set by the host
	public static class Input
	{
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static float GetAxis(string axisName)
		{
			float value;
			// An axis the host has not set reads as 0 in this stub, unlike Unity, which throws an
			// ArgumentException for an axis missing from the input settings.
			axes.TryGetValue(axisName, out value);
			return value;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		// Nothing is drawn: there is no renderer
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}

	// Kept in memory for the run
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			object value;
			return prefs.TryGetValue(key, out value) ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			object value;
			return prefs.TryGetValue(key, out value) ? (float)value : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Application
	{
		// The page the web build runs on; the host sets it
		public static string absoluteURL = "";

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public struct Resolution
	{
		public int width, height, refreshRate;
	}

	public static class Screen
	{
		public static int width { get; private set; }

		public static int height { get; private set; }

		public static bool fullScreen { get; private set; }

		// The desktop's own resolution
		public static Resolution currentResolution
		{
			// Always 1920x1080 at 60 Hz in this stub, whatever the display; Unity reports the
			// desktop's real mode.
			get { return new Resolution { width = 1920, height = 1080, refreshRate = 60 }; }
		}

		static Screen()
		{
			SetResolution(1920, 1080, false);
		}

		/// <summary>
		/// The preferredRefreshRate argument is ignored and the new size applies at once in this
		/// stub; Unity uses the rate and switches when the current frame ends.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate = 0)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class QualitySettings
	{
		static int level;

		public static void SetQualityLevel(int index)
		{
			// Only the index is kept in this stub; Unity also switches to that level's settings.
			level = index;
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal object wait;
		internal bool done;
		internal int frame;
		internal float until;
	}
}
