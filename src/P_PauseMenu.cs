using UnityEngine;

public class P_PauseMenu : GuiALRORIO<P_PauseMenu>
{
    //this method is for the pause menu retuns the player back to their game scene and allows them to play
    public void Continue()
    {
        ALRORIOSingleton<ReferenceManager>.I.player.UnPauseGame();
        // Cleared as MainMenu does, or the next Update pauses again.
        ALRORIOSingleton<ReferenceManager>.I.player.paused = false;
    }
    public void MainMenu()
    {        
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_MainMenu.PT
                    });
        // The player is disabled before the game is reset, and paused is cleared last so the next
        // session does not start paused.
        ALRORIOSingleton<GameManager>.I.DisablePlayer();
        ALRORIOSingleton<GameManager>.I.GetGameReady();
        ALRORIOSingleton<ReferenceManager>.I.player.paused = false;
    }
}
