using UnityEngine;
using System.Collections.Generic;
public class P_HighScores : GuiALRORIO<P_HighScores>
{
  //this is the Labels required for the highscores, you will find them attached to this object in the hierarchy
  [Tooltip("This is the Labels required for the highscores, you will find them attached to this object in the hierarchy")]
  private UILabel[] hsData;
    //this is the label that will return the state of the post scores or get scores, it will return failure or non failure
    [Tooltip("This is the label that will return the state of the post scores or get scores, it will return failure or non failure")]
    public UILabel _statusLabel;

    public GameObject playerData;
    public Transform gridParent;
    private int levelSelected;
    void Start()
    {
	}

    public void GetStringToInt(string levelNum)
    {
        // int.Parse throws on a non-numeric string, so the level string must hold digits only.
        levelSelected = int.Parse(levelNum);
    }
    //this method gets the scores and displays the highscores
    public void GetScores()
    {
        //we display the highscores
        DisplayHighscores();
        // The status text is set after the grid is filled, so it stays on screen even once the
        // scores are shown.
        _statusLabel.text = "Getting awesome highscores...";
    }
    //this method is where we create our leaderboard, we take the player highscore and username for the highscores.
    private dreamloLeaderBoard dl;
    private void DisplayHighscores()
    {
        //make sure to call this method or you will have bugs, it will make sure that we have the highscore tables and users correctly named and made
        dl = dreamloLeaderBoard.GetSceneDreamloLeaderboard();
        //we create our list for the leaderboard
        List<dreamloLeaderBoard.Score> scoreList = dl.ToListHighToLow();
        //this is our gridfor the new high scores
        UIGrid grid = gridParent.GetComponent<UIGrid>();
        // Rows from an earlier visit are removed first
        NGUITools.DestroyChildren(gridParent);
        //this is how many allowed on leader board
        int playersAllowed = 10;
        int count = 0;
        //for each player in our player list
        foreach (dreamloLeaderBoard.Score player in scoreList)
        {
            count++;

            //we add the player data as a child to our grid
            GameObject _playerdata = NGUITools.AddChild(gridParent.gameObject, playerData);
            _playerdata.transform.parent = gridParent;
            _playerdata.transform.localScale = Vector3.one;
            hsData = _playerdata.GetComponentsInChildren<UILabel>();
            //because our labels are in order in the inspector we can assign straight away.
            hsData[0].text = player.score.ToString();
            hsData[1].text = player.playerName;


            // The count check comes after the row is added, so exactly ten rows are created when
            // ten or more scores exist.
            if (count >= playersAllowed)
            {
                break;
            }
        }
        // The grid is repositioned once, after all rows are added, so they lay out in list order.
        grid.Reposition();
    }
    public void Back()
    {
        ALRORIOSingleton<GuiManager>.I.GoBack();
    }
}
