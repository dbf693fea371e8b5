using UnityEngine;

public class C_HUDWWW : MonoBehaviour
{
	public static C_HUDWWW I = null;
	
	[HideInInspector]
	void OnEnable ()
	{
		// Each enable overwrites I, so with several instances the last one enabled wins.
		I = this;
	}
	
	public void OnClickedLogo ()
	{
		Application.OpenURL("http://www.portal.example/?utm_source=PRT&utm_medium=Alex&Sam&utm_content=Logo&utm_campaign=18wheeleracademy");
	}
	
	public void OnClickedMoreGames ()
	{
		Application.OpenURL("http://www.portal.example/?utm_source=PRT&utm_medium=Alex&Sam&utm_content=MoreGames&utm_campaign=18wheeleracademy");
	}

	public void OnClickedPreLoader ()
	{

		Application.OpenURL("http://www.portal.example/?utm_source=PRT&utm_medium=Alex&Sam&utm_content=PreLoader&utm_campaign=18wheeleracademy");
	}

	public void OnClickedWebSite()
	{
		// The web store address is opened only if the store-scheme call throws; otherwise the
		// first link stands.
		try 
		{
			Application.OpenURL("market://search?q=pub:JalbeRex");
		} 
		catch 
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=JalbeRex");
		}
	}
	
}
