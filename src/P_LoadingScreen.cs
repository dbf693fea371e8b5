using UnityEngine;
using System.Collections;

public class P_LoadingScreen : GuiALRORIO<P_LoadingScreen>
{
    //this is the time, the user will have to wait before being directed to the levels screen
    public IEnumerator Wait()
    {
        // Panels change only after three seconds; this only runs if it is started as a coroutine.
        yield return new WaitForSeconds(3);
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_Levels.PT

                    });
    }
    //this is the method fired when the link is clicked, do not delete or change anything in this script, otherwise advertisment will be affected
    public void ClickedBratalin()
    {
        // The fixed link carries tracking values for the publisher logo click.
        Application.OpenURL("http://www.publisher.example/?utm_source=PARKIT_3D_SCHOOL_BUS_GAME&utm_medium=CPC&utm_content=PUBLISHER_LOGO&utm_campaign=GAME");
    }
}
