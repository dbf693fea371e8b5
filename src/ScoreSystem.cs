/*
 * Tracks a vehicle's round score and, at the end of a level, turns the time left on the level
 * timer into a star count, grade label and bonus. ScoreWorkOut chooses the stars, passes the
 * time-based total to CalculateEndOfRoundScore, then has the score screen show the stars.
 */
using UnityEngine;

public class ScoreSystem : MonoBehaviour
{
	[Tooltip("This is the score you hve gotten for the round")]
	public int roundScore;
	[Tooltip("This is the total score at the end of the round")]
	public int totalScore;
	[Tooltip("This is the time left for the score work out")]
	private float timeLeft;

	public void ResetScore()
	{
		roundScore = 0;
	}

	public void AddScore( int amount)
	{
		roundScore += amount;
	}

	public void ScoreWorkOut (out int starsCnt)
	{

		timeLeft = ALRORIOSingleton<MinuteCounter>.I.timer;
		// A level with no star times uses 5 for three stars and 3 for two.
		if (timeLeft > (ALRORIOSingleton<P_Levels>.I.CurrentLevelGui.Star3Time > 0f ? ALRORIOSingleton<P_Levels>.I.CurrentLevelGui.Star3Time : 5))
		{
			starsCnt = 3;
			ALRORIOSingleton<P_ScoreScreen>.I.gradeText.text = "Pro Trucker";
		}
		else if (timeLeft >= (ALRORIOSingleton<P_Levels>.I.CurrentLevelGui.Star2Time > 0f ? ALRORIOSingleton<P_Levels>.I.CurrentLevelGui.Star2Time : 3))
		{
			starsCnt = 2;
			ALRORIOSingleton<P_ScoreScreen>.I.gradeText.text = "Good Trucker";

		}
		else
		{
			starsCnt = 1;
			ALRORIOSingleton<P_ScoreScreen>.I.gradeText.text = "Rookie!";
		}
		// The cast applies to timeLeft alone, so 6.7 left with three stars gives 6 * 3 = 18.
		totalScore = (int) timeLeft*starsCnt;
		
		CalculateEndOfRoundScore(totalScore);
		
		ALRORIOSingleton<P_ScoreScreen>.I.UpdateGUI(starsCnt);
		
	}


	public void CalculateEndOfRoundScore(int amount)
	{
		if( ALRORIOSingleton<MinuteCounter>.I.canCount)
		{
			
			// Integer Random.Range excludes 13, so the multiplier is 10, 11 or 12; 18 adds 180 to
			// 216.
			roundScore += (amount * Random.Range(10,13));
			
			// The stored score is raised only when a key for this level already exists and holds a
			// lower value.
			if (!PlayerPrefs.HasKey("LevelGui " + ALRORIOSingleton<P_Levels>.I.CurrentLevelGui))
			{
				return;
			}else if (PlayerPrefs.GetInt("LevelGui " + ALRORIOSingleton<P_Levels>.I.CurrentLevelGui) < roundScore)
			{
				PlayerPrefs.SetInt("LevelGui " + ALRORIOSingleton<P_Levels>.I.CurrentLevelGui, roundScore);
				
			}
			
		}
		
		// Cleared whether or not counting was on.
		totalScore = 0;
		
	}
}
