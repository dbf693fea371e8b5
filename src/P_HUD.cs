using UnityEngine;

public class P_HUD : GuiALRORIO<P_HUD>
{
    //this is our cam positions, is a helper array
    [System.Serializable]
    public class CamPostions
    {
        public int camHeight = 0;
        public int camDistance = 0;
    }
    //attach the health bar to this object, the health bar will be found within this scripts gameobject
    [Tooltip("Attach the health bar to this object, the health bar will be found within this scripts gameobject")]
    public UISlider _healthBar;
    //the touch wheel for the android user
    public TouchWheel steeringWheel;
    //our defualt camera positions
    public CamPostions[] camPositions;
    //this is the current index the camera is at
    [Tooltip("This is the current index the camera is at")]
    public int camIndex = 0;
    public void UpdateHealthBar()
    {
        // Health is taken as 0 to 100 and mapped onto the slider's 0 to 1 range, so 75 health
        // shows as 0.75.
        _healthBar.value = ALRORIOSingleton<ReferenceManager>.I.playerHealth.MPlayerHealth / 100f;
    }
    public void Restart()
    {
        ALRORIOSingleton<P_Levels>.I.LoadSelectedLevel();
    }
    public void Levels()
    {
        // Input is disabled and the car stopped before the panels change, so the car cannot keep
        // moving behind the levels panel.
        ALRORIOSingleton<ReferenceManager>.I.carControl.DisableUserInput();
        ALRORIOSingleton<ReferenceManager>.I.carControl.StopCar();
        
        ALRORIOSingleton<GuiManager>.I.FadeOutAll();
        ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(new PanelTween[]
                    {
                        P_Levels.PT

                    });
    }
    void Update()
    {
        //this is not a method that conserns the player, it is a developers bit of code where they can change cam positions. Could be used as a zoom in out feature
        if (Input.GetKeyDown(KeyCode.C))
        {
            NextCam();
        }
    }
    //this is the method that I use to change camera position
    public void NextCam()
    {
        // The index wraps to 0 after the last preset; with an empty array it still indexes element
        // 0 and throws.
        if (camIndex < camPositions.Length - 1)
        {
            camIndex++;
        }
        else
        {
            camIndex = 0;
        }
        // Both values come from the same preset entry, so height and distance always change
        // together.
        Camera.main.GetComponent<CamSmoothFollow>().height = camPositions[camIndex].camHeight;
        Camera.main.GetComponent<CamSmoothFollow>().distance = camPositions[camIndex].camDistance;
    }
}
