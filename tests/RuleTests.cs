/*
 * Tests game rules through the shared scene host. Each fact sets state on the game's singletons,
 * advances simulated time with Host.Run or Host.Frame, and then checks the values or the panels
 * that Shown reports. Fades, timers and parking only act as time passes, so the asserts come after
 * those steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : SceneTest
{
	[Fact]
	public void GoBackWithoutHistoryChangesNothingAndWithHistoryPopsTheNewestGroup()
	{
		GuiManager.I.GoBack();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_MainMenu" }, Shown());
		// History is pushed as groups. GoBack pops the newest group (Tutorial and Options
		// together) and leaves the Credits group behind.
		GuiManager.I.PanelsToGoBackToLater(P_Credits.PT);
		GuiManager.I.PanelsToGoBackToLater(P_Tutorial.PT, P_Options.PT);
		GuiManager.I.GoBack();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_Tutorial", "P_Options" }, Shown());
		Assert.Same(P_Credits.PT, GuiManager.I.LastWindows.Single().Single());
	}

	[Fact]
	public void PanelFadesRunOnUnscaledTimeFromTheCurrentAlpha()
	{
		PanelTween credits = P_Credits.PT;
		UIPanel panel = credits.GetComponent<UIPanel>();
		Assert.False(panel.enabled);
		// With timeScale at zero, scaled time stands still, so the fade has to run on unscaled
		// time. Alpha near 0.5 after 0.15s points to a fade of about 0.3s.
		Time.timeScale = 0;
		credits.FadePanelIn();
		Host.Run(0.15f);
		Assert.Equal(0.5f, panel.alpha, 0.02f);
		Host.Run(0.2f);
		Assert.True(panel.enabled);
		credits.FadePanelOut();
		Host.Run(0.15f);
		Assert.True(panel.enabled);
		// Reversing mid-fade starts from the current alpha. After 0.15s of fading out from 1,
		// alpha is about 0.5, and one frame of fading in keeps it within 0.5 to 0.6.
		credits.FadePanelIn();
		Host.Frame();
		Assert.InRange(panel.alpha, 0.5f, 0.6f);
		credits.FadePanelOut();
		Host.Run(0.3f);
		Assert.Equal(0, panel.alpha);
		Assert.False(panel.enabled || credits.IsVisible);
		// FadePanelOutIn drops alpha to zero at once, and it is back to 1 within 0.3s.
		P_MainMenu.PT.FadePanelOutIn();
		Assert.Equal(0, P_MainMenu.PT.GetComponent<UIPanel>().alpha);
		Host.Run(0.3f);
		Assert.Equal(1, P_MainMenu.PT.GetComponent<UIPanel>().alpha);
	}

	[Fact]
	public void StarsFollowTheTimeLeftAgainstTheStarTimes()
	{
		LevelGui level = P_Levels.I.CurrentLevelGui = P_Levels.I.levels[0];
		// Each tuple is (star3, star2, timeLeft, expected stars, grade). With 40/20, 40.5 earns
		// three stars but exactly 40 earns two, while exactly 20 still earns two. With both star
		// times at zero, other cut-offs decide the count.
		var cases = new[]
		{
			(40f, 20f, 40.5f, 3, "Pro Trucker"), (40f, 20f, 40f, 2, "Good Trucker"), (40f, 20f, 20f, 2, "Good Trucker"),
			(40f, 20f, 19.9f, 1, "Rookie!"), (0f, 0f, 5.5f, 3, "Pro Trucker"), (0f, 0f, 5f, 2, "Good Trucker"), (0f, 0f, 2.9f, 1, "Rookie!")
		};
		foreach (var (star3, star2, timeLeft, stars, grade) in cases)
		{
			level.Star3Time = star3;
			level.Star2Time = star2;
			MinuteCounter.I.timer = timeLeft;
			int starsCnt;
			ReferenceManager.I.scoreSystem.ScoreWorkOut(out starsCnt);
			Assert.Equal(stars, starsCnt);
			Assert.Equal(grade, P_ScoreScreen.I.gradeText.text);
			Assert.Equal(stars, P_ScoreScreen.I.stars.Count(star => star.activeSelf));
		}
	}

	[Fact]
	public void RoundScoreCountsOutsidePracticeAndOnlyABetterScoreIsKept()
	{
		ScoreSystem score = ReferenceManager.I.scoreSystem;
		string key = "LevelGui " + (P_Levels.I.CurrentLevelGui = P_Levels.I.levels[0]);
		// With counting off, the round score stays zero.
		MinuteCounter.I.canCount = false;
		score.CalculateEndOfRoundScore(100);
		Assert.Equal(0, score.roundScore);
		MinuteCounter.I.canCount = true;
		score.CalculateEndOfRoundScore(100);
		Assert.InRange(score.roundScore, 1000, 1200);
		Assert.False(PlayerPrefs.HasKey(key));
		// A stored 5000 beats this round and is kept, while a stored 10 is replaced by the new
		// roundScore.
		PlayerPrefs.SetInt(key, 5000);
		score.CalculateEndOfRoundScore(100);
		Assert.Equal(5000, PlayerPrefs.GetInt(key));
		PlayerPrefs.SetInt(key, 10);
		score.CalculateEndOfRoundScore(1);
		Assert.Equal(score.roundScore, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void ParkingNeedsTheSpotNearLinedUpEitherWayAndAStop()
	{
		StartLevel(P_Difficulty.I.Medium);
		Transform truck = VehicleSelection.I.SelectedVehicle.transform;
		truck.position = new Vector3(0, 0, 25);
		truck.rotation = Quaternion.Euler(0, 90, 0);
		Host.Frame();
		truck.position = new Vector3(0, 0, 20);
		truck.rotation = Quaternion.Euler(0, 180, 0);
		Host.Frame();
		truck.position = new Vector3(0, 0, 25);
		// Control stays on while the truck moves at the spot. It goes off 0.5s later, and the
		// score screen follows after another 0.5s.
		truck.GetComponent<Rigidbody>().velocity = truck.forward * 3;
		Host.Frame();
		Assert.True(ReferenceManager.I.carControl.enabled);
		Host.Run(0.5f);
		Assert.False(ReferenceManager.I.carControl.enabled);
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_ScoreScreen" }, Shown());
	}

	[Fact]
	public void TimerStopsAtZeroAndOutsideTheRound()
	{
		StartLevel(P_Difficulty.I.Medium);
		// The timer stops at zero and does not go negative.
		MinuteCounter.I.timer = 0.2f;
		Host.Run(0.5f);
		Assert.Equal(0, MinuteCounter.I.timer);
		// After DisablePlayer, the timer no longer counts down.
		GameManager.I.DisablePlayer();
		MinuteCounter.I.timer = 10;
		Host.Run(0.5f);
		Assert.Equal(10, MinuteCounter.I.timer);
	}

	[Fact]
	public void DoubleClickChoosesTheLevelToo()
	{
		GameObject.Find("Level2").SendMessage("OnDoubleClick");
		Assert.Equal("Level2", P_Levels.I.CurrentLevelGui.name);
	}
}
