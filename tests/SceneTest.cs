using System.Linq;
using UnityEngine;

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

	// Level 1 loaded with the difficulty the button picks, as a player reaches it
	protected static void StartLevel(System.Action difficulty)
	{
		GameObject.Find("Level1").SendMessage("OnClick");
		difficulty();
		Host.Run(0.5f);
	}
}
