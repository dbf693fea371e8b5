using UnityEngine;

/// <summary>
/// Base for GUI screens: each screen is a singleton and exposes its panel tween through the static
/// PT.
/// </summary>
public class GuiALRORIO<T> : ALRORIOSingleton<T> where T : GuiALRORIO<T> {
	protected PanelTween _pt;
	
	public static PanelTween PT
	{
		get { return I._pt; }
	}
}
