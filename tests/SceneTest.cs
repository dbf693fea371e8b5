using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

// Loads the example's scene and runs its first frame, as the example does
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Clear();
		Idnet.I.CurrentUser = null;
		Scene.Load();
		Host.Run(0.5f);
	}

	// The panels whose alpha is above 0
	protected static string[] Shown()
	{
		return Object.FindObjectsOfType(typeof(UIPanel)).Cast<UIPanel>().Where(p => p.alpha > 0).Select(p => p.name).ToArray();
	}

	// What the action prints, such as the links it opens
	public static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// Level 1 loaded with the difficulty the button picks, as a player reaches it
	protected static void StartLevel(Action difficulty)
	{
		GameObject.Find("Level1").SendMessage("OnClick");
		difficulty();
		Host.Run(0.5f);
	}
}

// Floats equal to a hundredth
public class FloatNear : System.Collections.Generic.IEqualityComparer<float>
{
	public bool Equals(float a, float b)
	{
		return Math.Abs(a - b) < 0.01f;
	}

	public int GetHashCode(float f)
	{
		return 0;
	}
}
