using UnityEngine;

public class P_RateUsScreen : GuiALRORIO<P_RateUsScreen>
{
    //if 0 we have not rated before if 1 we have rated
    [Tooltip("If 0 we have not rated before if 1 we have rated")]
    [HideInInspector]
    public int hasBeenRated;
    //this is the link that the player will be re-directed too IF the press yes, check code for an example
    [Tooltip("This is the link that the player will be re-directed too IF the press yes, check code for an example")]
    public string androidLink;
    //this is the link that the player will be re-directed too IF the press yes
    [Tooltip("This is the link that the player will be re-directed too IF the press yes")]
    public string iosLink;
    void Start()
    {
        //we check to see if we have the playerprefs required if we do we set our int accordingly
        if (PlayerPrefs.HasKey("RatedBefore"))
        {
            // Without a saved key, hasBeenRated keeps its default of 0.
            hasBeenRated = PlayerPrefs.GetInt("RatedBefore");
        }
    }
    //this method is called when the player agrees to rate the app, it saves that the prompt was answered and returns to the HUD
    public void YesToRateApp()
    {
        // Yes and No both store 1, so the prompt counts as answered whatever the choice.
        hasBeenRated = 1;
        PlayerPrefs.SetInt("RatedBefore", hasBeenRated);        
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_HUD.PT

                    });
        // Input is given back to the car only after the HUD is faded in.
        ALRORIOSingleton<ReferenceManager>.I.carControl.readUserInput = true;
    }
    //this method is called when the player declines, it also saves that the prompt was answered and returns to the HUD
    public void NoToRateApp()
    {
        hasBeenRated = 1;
        PlayerPrefs.SetInt("RatedBefore", hasBeenRated);        
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_HUD.PT

                    });
        ALRORIOSingleton<ReferenceManager>.I.carControl.readUserInput = true;
    }
}
