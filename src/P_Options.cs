using UnityEngine;

public class P_Options : GuiALRORIO<P_Options>
{
    [Tooltip("This is the label for volume")]
    [SerializeField]
    private UILabel _volumeLabel;
    //this is the slider for the player to set the value for volume
    [Tooltip("This is the slider for volume")]
    [SerializeField]
    private UISlider _volumeSlider;
    //this label changes with the volume slider
    [Tooltip("This is the label for the volume slider")]
    [SerializeField]
    private UILabel _volumeSliderLabel;

    void Start()
    {
        //quality is set to very low, but the defualt settings are set to very high
        QualitySettings.SetQualityLevel(0);
        //if anything happens in the volume sider we call on methods so that the players items update
        _volumeSlider.onChange.Add(new EventDelegate(OnVolumeSliderChange));

        //we have to set the value of the volume slider and volume slider label before we call our volume change method
        _volumeSlider.value = PlayerPrefs.GetFloat("Volume", 1);
        //we call this method so our items update to the latest volume settings
        OnVolumeSliderChange(); 
    }
    //this is a method for toggling the screens full screen and back to windowed screen
    public void ToggleFullscreen()
    {
		if (Screen.fullScreen)
        {
            // Leaving full screen always drops to a fixed 800 by 600 window, whatever the earlier
            // window size was.
            Screen.SetResolution(800,600,false);
        }
        else
        {
            Resolution r = Screen.currentResolution;
            Screen.SetResolution(r.width, r.height, true, r.refreshRate);
        }
    }
    //this method is where the players sound settings are set and save progress is made, this keeps a constant value on the sound settings so the player wont have to reset every level they play
    public void OnVolumeSliderChange()
    {
        // A slider value of 0.456 shows as 46, and exactly 0 shows Off.
        _volumeSliderLabel.text = _volumeSlider.value > 0
                                    ? Mathf.RoundToInt(_volumeSlider.value * 100).ToString()
                                    : "Off";
        AudioListener.volume = _volumeSlider.value;
        PlayerPrefs.SetFloat("Volume", _volumeSlider.value);
    }
    //these next methods change the difficulty levels depending on the difficulty the player selects at main menu for star times
    public void Easy()
    {        
        // These only set the difficulty; star times are scaled only by the difficulty panel's own
        // buttons.
        ALRORIOSingleton<P_Difficulty>.I.SelectedDifficulty = P_Difficulty.Difficulty.Easy;
    }
    public void Medium()
    {        
        ALRORIOSingleton<P_Difficulty>.I.SelectedDifficulty = P_Difficulty.Difficulty.Medium;
    }
    public void Hard()
    {        
        ALRORIOSingleton<P_Difficulty>.I.SelectedDifficulty = P_Difficulty.Difficulty.Hard;
    }
    public void Back()
    {
        ALRORIOSingleton<GuiManager>.I.GoBack();
    }
}
