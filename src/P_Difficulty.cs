using UnityEngine;

public class P_Difficulty : GuiALRORIO<P_Difficulty>
{
    //a bool that determines if difficulty has been selected
    public bool isDifficultySelected;
    //an enum that determines difficulty
    public enum Difficulty
    {
        Easy,
        Medium,
        Hard,
        Practise        
    }
    //this is the difficulty the player will select, this determines the time required for stars look in the code you will see four methods and see how it was done
    [Tooltip("This is the difficulty the player will select, this determines the time required for stars look in the code you will see four methods and see how it was done")]
    public Difficulty SelectedDifficulty;


    //NOTE: look at EACH button method to see how star time are changed
    public void Easy()
    {
        //we set our selected difficulty
        SelectedDifficulty = Difficulty.Easy;
        //this lets the player know that this is not practice mode and the player can finish/complete it
        ALRORIOSingleton<MinuteCounter>.I.canCount = true;
        //we reduce the star time here by 0.8f this will make it easier for player to get stars, we mult because the star timings we pull are from the inspecator and not set within code.
        ALRORIOSingleton<P_Levels>.I.CurrentLevelGui.Star2Time *= 0.8f;
        // Star times are multiplied in place, so choosing Easy twice without reloading the level
        // data shrinks them again, e.g. 100 becomes 80 and then 64.
        ALRORIOSingleton<P_Levels>.I.CurrentLevelGui.Star3Time *= 0.8f;
        // The star times must be scaled before the level loads so the loaded level sees the new
        // targets.
        ALRORIOSingleton<P_Levels>.I.LoadSelectedLevel();
    }
    public void Medium()
    {
        SelectedDifficulty = Difficulty.Medium;
        // Medium leaves the inspector star times as they are.
        ALRORIOSingleton<MinuteCounter>.I.canCount = true;
        //as we don't change star times we won't change the values at all
        ALRORIOSingleton<P_Levels>.I.LoadSelectedLevel();
    }
    public void Hard()
    {
        SelectedDifficulty = Difficulty.Hard;
        ALRORIOSingleton<MinuteCounter>.I.canCount = true;
        //we increase star times here. This will make it harder for player to get stars, we mult because the star timings we pull are from the inspecator and not set within code.
        ALRORIOSingleton<P_Levels>.I.CurrentLevelGui.Star2Time *= 1.1f;
        ALRORIOSingleton<P_Levels>.I.CurrentLevelGui.Star3Time *= 1.1f;
        ALRORIOSingleton<P_Levels>.I.LoadSelectedLevel();
    }
    public void Practice()
    {
        SelectedDifficulty = Difficulty.Practise;
        // Turning counting off is what marks Practice as a mode that cannot be finished.
        ALRORIOSingleton<MinuteCounter>.I.canCount = false;
        //we don't change times at all this is a game mode that has no times and players cannot finish
        ALRORIOSingleton<P_Levels>.I.LoadSelectedLevel();
    }
}
