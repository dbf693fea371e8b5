using UnityEngine;

public class P_Speakers : MonoBehaviour {
    //this is the speaker icon that will be on the game all the way through so that players can disable music whenever they want
    [Tooltip("This is the speaker icon that will be on the game all the way through so that players can disable music whenever they want")]
    public UISprite speakerIcon;
    //this is the speaker button itself
    private UIButton speakerButton;
    //this is our toggle, we use true by default as the music starts turned on
    private bool speakerToggle =true;
    void Start()
    {
        //we grab our speaker button here
        speakerButton = speakerIcon.gameObject.GetComponent<UIButton>();
    }
    //this is the method we call to toggle the speaker and change the sprite from disabled speaker to enabled
    public void ToggleSpeaker()
    {
        //flip our toggle
        speakerToggle = !speakerToggle;
        //if true
        if (speakerToggle)
        {
            //set the audio volume to 1
            AudioListener.volume = 1f;
            //we change the sprite and sprite name for the speaker icon and speaker button
            speakerIcon.spriteName = "SoundOnclick";
            // Hover and pressed sprites are changed as well, so the button does not switch back to
            // the other icon on hover or press.
            speakerButton.hoverSprite = "SoundOnclick";
            speakerButton.pressedSprite = "SoundOnclick";
        }
        //if false
        else
        {
            //set the audio volume to 0
            AudioListener.volume = 0f;
            //we change the sprite and sprite name for the speaker icon and speaker button

            speakerIcon.spriteName = "SoundOffclick";
            speakerButton.hoverSprite = "SoundOffclick";
            speakerButton.pressedSprite = "SoundOffclick";

        }
    }
}
