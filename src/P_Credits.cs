/*
 * Credits panel whose Back button hands navigation to GuiManager.GoBack.
 */
using UnityEngine;

public class P_Credits : GuiALRORIO<P_Credits>
{
    public void Back()
    {        
        ALRORIOSingleton<GuiManager>.I.GoBack ();
    }
}
