/*
 * Fades a UI panel's alpha with an alpha tween, keeping the panel component enabled only while
 * alpha is above zero. Every fade or direct set first disables any running tween, and each tween's
 * finish callback re-checks the enabled state; the object survives scene loads and re-fetches its
 * panel after each.
 */
using UnityEngine;

public class PanelTween : ALRORIO
{
	private UIPanel _panel;

	private TweenAlpha _ta;

	private const float TRANSITION_SPEED = 0.3f;

	public bool IsVisible { get { return _panel.alpha > 0; } }

	private float Alpha
	{
		get { return _panel.alpha; }
		set { _panel.alpha = value; }
	}
	
	protected override void Awake ()
	{
		base.Awake ();
		DontDestroyOnLoad (this);
		_panel = GetComponent<UIPanel>();
		
		// Starts hidden, which also disables the panel.
		SetAlpha (0f);
	}
	
	private void CheckEnablePanel()
	{
		_panel.enabled = Alpha > 0f; 
	}
	
	private void OnLevelWasLoaded()
	{
		_panel = GetComponent<UIPanel>();
	}
	
	public void SetAlpha (float alpha)
	{
		// Stops a running fade so it cannot overwrite this value on later frames.
		StopIfRunning ();

		_panel.alpha = alpha;
		
		CheckEnablePanel();
	}
	
	public void FadePanelToAlpha (float targetAlpha, float time = TRANSITION_SPEED)
	{
		StopIfRunning ();

		_ta = UITweener.Begin<TweenAlpha> (gameObject, time);
		// Starting from the current alpha lets an interrupted fade continue from where it stopped
		// instead of jumping.
		_ta.from = Alpha;
		_ta.to = targetAlpha;

		// Set replaces the finish list rather than adding to it, so repeated fades leave one
		// callback.
		EventDelegate.Set (_ta.onFinished, CheckEnablePanel);

	}
	
	public void FadePanelIn (float time = TRANSITION_SPEED)
	{
		StopIfRunning ();
		
		_ta = UITweener.Begin<TweenAlpha> (gameObject, time);
		_ta.from = Alpha;
		_ta.to = 1f;

		EventDelegate.Set (_ta.onFinished, CheckEnablePanel);

	}
	
	public void FadePanelOut (float time = TRANSITION_SPEED)
	{
		StopIfRunning ();

		_ta = UITweener.Begin<TweenAlpha> (gameObject, time);
		_ta.from = Alpha;
		_ta.to = 0f;
		
		EventDelegate.Set(_ta.onFinished, CheckEnablePanel);
	}
	
	/// <summary>
	/// Forces alpha to 0 first, so the panel fades in from fully transparent.
	/// </summary>
	public void FadePanelOutIn ()
	{
		SetAlpha (0f);
		FadePanelIn (TRANSITION_SPEED);
	}

	private void StopIfRunning()
	{
		if (_ta != null) _ta.enabled = false;
	}

	public static void FadeManyIn (params PanelTween[] pts)
	{
		foreach (PanelTween pt in pts)
			pt.FadePanelIn (TRANSITION_SPEED);
	}

	public static void FadeManyOut (params PanelTween[] pts)
	{
		foreach (PanelTween pt in pts)
			pt.FadePanelOut (TRANSITION_SPEED);
	}
}
