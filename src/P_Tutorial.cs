/*
 * Tutorial panel whose Continue button calls FadeOutAll, then fades in only the main menu panel.
 */
using UnityEngine;

public class P_Tutorial : GuiALRORIO<P_Tutorial>
{
    public void Continue()
    {
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
						P_MainMenu.PT

                    });
    }
}
