/*
 * Keeps a history of panel groups and fades panels in and out: PanelsToGoBackToLater pushes a
 * group, and GoBack hides every panel in the scene and restores the newest group.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GuiManager : ALRORIOSingleton<GuiManager>
{
    /// <summary>
    /// Used as a stack: the last list is the newest group, and GoBack removes it after showing it;
    /// with no entries GoBack does nothing.
    /// </summary>
    public List<List<PanelTween>> LastWindows = new List<List<PanelTween>>();
    int index;

    public void GoBack()
    {
        if(LastWindows.Count == 0)
        {
            return;
        }

        // Fading out every PanelTween in the scene first leaves only the restored group showing.
        foreach(PanelTween panel in FindObjectsOfType(typeof(PanelTween)))
        {
            panel.FadePanelOut();
        }

        foreach (var panel in LastWindows[LastWindows.Count - 1])
        {
            panel.FadePanelIn();
        }
        LastWindows.RemoveAt(LastWindows.Count - 1);
    }

        public void PanelsToGoBackToLater(params PanelTween[] panelTween)
    {
        LastWindows.Add(panelTween.ToList()) ;
    }

    public void FadeInAShitTone(params PanelTween[] panels)
    {
        foreach (var panel in panels)
        {
            panel.FadePanelIn();
        }
    }

    public void FadeOutAShitTone(params PanelTween[] panels)
    {
        foreach(var panel in panels)
        {
            panel.FadePanelOut();
        }
    }

    public void FadeOutAll()
    {
        foreach (PanelTween panel in FindObjectsOfType(typeof(PanelTween)))
        {
            panel.FadePanelOut();
        }
    }
}
