/*
 * GUI singleton base that, in Awake, finds or adds a PanelTween and starts it at alpha 0; PT is
 * static, so each subclass T keeps one.
 */
using UnityEngine;

public class GuiALRORIO<T> : ALRORIOSingleton<T> where T : GuiALRORIO<T>
{
    public static PanelTween PT {get; private set;}

    protected override void Awake()
    {
        base.Awake();
        PT = GetComponent<PanelTween>();

        if (PT == null)
        {
            var p = GetComponent<UIPanel>();

            if (p == null)
            {
                Debug.LogError(this.name + " does not have a UIPanel!");
            }

            PT = p.gameObject.AddComponent<PanelTween>();
        }

        PT.SetAlpha(0);
    }
}
