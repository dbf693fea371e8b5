/*
 * Relays the click and double-click messages this object receives to the two assignable callbacks.
 */
using UnityEngine;
using System;

public class LevelButtonMessage : MonoBehaviour
{
    public Action OnLevelSingleClick;
    public Action OnLevelDoubleClick;

    void OnDoubleClick()
    {
        OnLevelDoubleClick();
    }

    void OnClick()
    {
        OnLevelSingleClick();
    }
}
