/*
 * On scene start, fades in the main menu panel and disables the player.
 */
using UnityEngine;

public class GameStart : MonoBehaviour
{
	public void Start ()
	{
		ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(GuiALRORIO<P_MainMenu>.PT);
		ALRORIOSingleton<GameManager>.I.DisablePlayer();
	}
}
