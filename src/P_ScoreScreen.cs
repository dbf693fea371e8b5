/*
 * Shows a round's result: the first starsCnt star objects turn on and the rest turn off, and the
 * score text comes from the ReferenceManager's score system.
 */
using UnityEngine;

public class P_ScoreScreen : GuiALRORIO<P_ScoreScreen>
{
	[Tooltip("The grade for the round")]
	public UILabel gradeText;
	[Tooltip("The round score")]
	public UILabel scoreText;
	[Tooltip("The star objects, first to last")]
	public GameObject[] stars;

	// Shows the stars earned and the round score
	public void UpdateGUI(int starsCnt)
	{
		for (int i = 0; i < stars.Length; i++)
		{
			stars[i].SetActive(i < starsCnt);
		}
		scoreText.text = ALRORIOSingleton<ReferenceManager>.I.scoreSystem.roundScore.ToString();
	}
}
