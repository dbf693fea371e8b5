using UnityEngine;

public class P_GameCompletedScreen : GuiALRORIO<P_GameCompletedScreen>
{
    //this is the method where the user presses main menu this triggers the panel fade to the main menu
    public void MainMenu()
    {
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        // The main menu is shown without saving a return panel.
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_MainMenu.PT

                    });
    }
}
