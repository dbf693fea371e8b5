// Stand-in for the dreamlo web leaderboard client and its server: the scores the server would keep
// are held by this object in the scene.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class dreamloLeaderBoard : MonoBehaviour
{
	public struct Score
	{
		public string playerName;
		public int score;
	}

	public Score[] scores = new Score[0];

	public static dreamloLeaderBoard GetSceneDreamloLeaderboard()
	{
		return (dreamloLeaderBoard)Object.FindObjectOfType(typeof(dreamloLeaderBoard));
	}

	public List<Score> ToListHighToLow()
	{
		return scores.OrderByDescending(s => s.score).ToList();
	}
}
