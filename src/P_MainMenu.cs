using UnityEngine;

public class P_MainMenu : GuiALRORIO<P_MainMenu>
{
    public void StartGame()
    {
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_Login.PT

                    });
    }
    //this moves to the tutorial screen
    public void Tutorial()
    {
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_Tutorial.PT

                    });
    }
    //this moves to the options and allows us to go back to the main menu
    public void Options()
    {
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_Options.PT

                    });
        // The main menu is recorded as the panel to return to, so Back on the options panel goes
        // to it.
        ALRORIOSingleton<GuiManager>.I.PanelsToGoBackToLater(new PanelTween[]
                    {
                        P_MainMenu.PT
                    });
    }
    //this moves to the credits screen and allows us to go back to the main menu
    public void Credits()
    {                        
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_Credits.PT

                    });
        ALRORIOSingleton<GuiManager>.I.PanelsToGoBackToLater(new PanelTween[]
                    {
                        P_MainMenu.PT
                    });
    }
    //we pull the scores here so that the tons of objects arnt created right away
    public void HighScores()
    {
        // The return panel is recorded before the fade, and the scores are fetched right after the
        // panel is shown.
        ALRORIOSingleton<GuiManager>.I.PanelsToGoBackToLater(new PanelTween[]
                    {
                        P_MainMenu.PT
                    });
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_HighScores.PT

                    });
        //we pull get scores straight away this is an important method as this is the one that adjusts the highscores whenever the scene is loaded this would normally get called upon user opening up highscore panel
        P_HighScores.I.GetScores();

    }
    public void Back()
    {
        ALRORIOSingleton<GuiManager>.I.GoBack();
    }
}
