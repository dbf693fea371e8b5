/*
 * Runs the loaded menu scene through SceneTest, whose Shown and Output these tests use. Shown
 * gives the names of the panels on screen, and Output gives the console text of an action, where
 * the stub's OpenURL line shows which link would open. Each test calls panel methods the way
 * buttons would and steps half a second with Host.Run so a switch can finish. It then checks
 * panels, labels, saved settings, audio volume and screen mode.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void StartShowsTheMainMenuAloneWithThePlayerOff()
	{
		Assert.Equal(new[] { "P_MainMenu" }, Shown());
		foreach (GameObject vehicle in ALRORIOSingleton<VehicleSelection>.I.PlayableVehicles)
		{
			Assert.False(vehicle.GetComponent<CarControl>().enabled);
			Assert.False(vehicle.GetComponent<Player>().enabled);
		}
	}

	[Fact]
	public void TutorialAndCreditsLeadBackToTheMainMenu()
	{
		P_MainMenu.I.Tutorial();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_Tutorial" }, Shown());
		P_Tutorial.I.Continue();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_MainMenu" }, Shown());
		P_MainMenu.I.Credits();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_Credits" }, Shown());
		P_Credits.I.Back();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_MainMenu" }, Shown());
		// Going back through these panels is expected to leave GuiManager's LastWindows empty.
		Assert.Empty(GuiManager.I.LastWindows);
	}
}

public class MenuScreenTests : SceneTest
{
	[Fact]
	public void OptionsSetTheVolumeTheScreenAndTheDifficulty()
	{
		P_MainMenu.I.Options();
		UISlider slider = GameObject.Find("VolumeSlider").GetComponent<UISlider>();
		UILabel label = GameObject.Find("VolumeSliderLabel").GetComponent<UILabel>();
		// 0.456 is shown as the rounded percentage 46 and applied both to AudioListener.volume and
		// to the saved Volume key. A value of 0 is shown as Off.
		slider.value = 0.456f;
		Assert.Equal("46", label.text);
		Assert.Equal(0.456f, AudioListener.volume);
		Assert.Equal(0.456f, PlayerPrefs.GetFloat("Volume"));
		slider.value = 0;
		Assert.Equal("Off", label.text);
		// Two toggles go full screen and then back to an 800x600 window. The stub applies
		// SetResolution at once, so the size can be read without stepping a frame.
		P_Options.I.ToggleFullscreen();
		Assert.True(Screen.fullScreen);
		P_Options.I.ToggleFullscreen();
		Assert.Equal(new[] { 800, 600 }, new[] { Screen.width, Screen.height });
		Assert.False(Screen.fullScreen);
		// Hard chosen from the options panel is expected to set level 0's three-star time to 40.
		P_Options.I.Hard();
		Assert.Equal(P_Difficulty.Difficulty.Hard, P_Difficulty.I.SelectedDifficulty);
		Assert.Equal(40, P_Levels.I.levels[0].Star3Time);
		P_Options.I.Back();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_MainMenu" }, Shown());
	}

	[Fact]
	public void SavedSettingsAreReadAtStart()
	{
		Host.Clear();
		// Settings are written after Clear and before Scene.Load so that the new scene reads them
		// when it starts: volume 0.3 appears as 30, and RatedBefore 1 as hasBeenRated.
		PlayerPrefs.SetFloat("Volume", 0.3f);
		PlayerPrefs.SetInt("RatedBefore", 1);
		Scene.Load();
		Host.Frame();
		Assert.Equal("30", GameObject.Find("VolumeSliderLabel").GetComponent<UILabel>().text);
		Assert.Equal(0.3f, AudioListener.volume);
		Assert.Equal(1, P_RateUsScreen.I.hasBeenRated);
	}

	[Fact]
	public void HighScoresListTheTopTenHighToLow()
	{
		P_MainMenu.I.HighScores();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_HighScores" }, Shown());
		Assert.Equal("Getting awesome highscores...", P_HighScores.I._statusLabel.text);
		UILabel[] cells = P_HighScores.I.gridParent.GetComponentsInChildren<UILabel>();
		// Ten rows of a score cell and a name cell give 20 labels, best first. The loop compares
		// each score with the one two cells before and needs a strict drop.
		Assert.Equal(20, cells.Length);
		Assert.Equal(new[] { "1150", "Lou", "1050", "Kai" }, new[] { cells[0].text, cells[1].text, cells[2].text, cells[3].text });
		for (int i = 2; i < cells.Length; i += 2)
			Assert.True(int.Parse(cells[i - 2].text) > int.Parse(cells[i].text));
		P_HighScores.I.Back();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_MainMenu" }, Shown());
		P_MainMenu.I.HighScores();
		Host.Run(0.5f);
		// A second visit still shows 20 labels, so the grid is rebuilt rather than added to.
		Assert.Equal(20, P_HighScores.I.gridParent.GetComponentsInChildren<UILabel>().Length);
	}

	[Fact]
	public void LoginButtonsFollowTheSignedInUser()
	{
		P_Login login = P_Login.I;
		P_Login.I.Login();
		// With no current user, only the login and local-save buttons show; setting CurrentUser
		// swaps them for the logged-in button.
		Assert.Equal(new[] { true, true, false }, new[] { login.LoginButton.activeSelf, login.LocalSaveButton.activeSelf, login.LoggedInButton.activeSelf });
		Idnet.I.CurrentUser = new Idnet.User { Nickname = "Tester" };
		P_Login.I.Login();
		Assert.Equal(new[] { false, false, true }, new[] { login.LoginButton.activeSelf, login.LocalSaveButton.activeSelf, login.LoggedInButton.activeSelf });
		Assert.Contains("OpenURL: http://www.id.net", Output(login.IdnetLink));
		login.StartGame();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_Levels" }, Shown());
	}

	[Fact]
	public void GameCompletedAndLoadingScreensMoveOn()
	{
		P_MainMenu.I.Tutorial();
		Host.Run(0.5f);
		P_GameCompletedScreen.I.MainMenu();
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_MainMenu" }, Shown());
		P_LoadingScreen.I.StartCoroutine(P_LoadingScreen.I.Wait());
		// Wait is expected to switch to P_Levels after more than 2.9 s and within 3.4 s.
		Host.Run(2.9f);
		Assert.Equal(new[] { "P_MainMenu" }, Shown());
		Host.Run(0.5f);
		Assert.Equal(new[] { "P_Levels" }, Shown());
		Assert.Contains("OpenURL: http://www.publisher.example/", Output(P_LoadingScreen.I.ClickedBratalin));
	}

	[Fact]
	public void SpeakerTogglesTheSound()
	{
		P_Speakers speakers = (P_Speakers)Object.FindObjectOfType(typeof(P_Speakers));
		UIButton button = speakers.GetComponent<UIButton>();
		speakers.ToggleSpeaker();
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(new[] { "SoundOffclick", "SoundOffclick", "SoundOffclick" }, new[] { speakers.speakerIcon.spriteName, button.hoverSprite, button.pressedSprite });
		speakers.ToggleSpeaker();
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(new[] { "SoundOnclick", "SoundOnclick", "SoundOnclick" }, new[] { speakers.speakerIcon.spriteName, button.hoverSprite, button.pressedSprite });
	}

	[Fact]
	public void LinksDependOnThePageTheGameRunsOn()
	{
		Assert.True(LinkManager.I.BratalinLogos[0].activeSelf);
		Assert.False(LinkManager.I.y8.activeSelf);
		// With absoluteURL empty, the preloader link carries an empty utm_source.
		Assert.Contains("utm_source=&utm_medium", Output(LinkManager.I.Preloader));
		Load("https://www.flashgamelicense.com/view_game.php?id=1");
		// On this page the logos hide and the logo, Facebook and Twitter clicks open nothing,
		// while Y8 still opens its link.
		Assert.False(LinkManager.I.BratalinLogos[0].activeSelf);
		Assert.Equal("", Output(() => { LinkManager.I.ClickedLogo(); LinkManager.I.ClickedFaceBook(); LinkManager.I.ClickedTwitter(); }));
		Assert.Contains("OpenURL: http://www.y8.com", Output(LinkManager.I.Y8));
		Load("http://www.y8.com/games/parking");
		Assert.True(LinkManager.I.y8.activeSelf);
		Assert.Contains("OpenURL: http://www.games.example/more", Output(LinkManager.I.ClickedMoreGames));
		Load("http://www.bratalin.com/play");
		// On the third page, More Games opens nothing.
		Assert.Equal("", Output(LinkManager.I.ClickedMoreGames));
		C_HUDWWW hud = C_HUDWWW.I;
		string opened = Output(() => { hud.OnClickedLogo(); hud.OnClickedMoreGames(); hud.OnClickedPreLoader(); hud.OnClickedWebSite(); });
		// Splitting on the marker gives one more piece than there are matches, so 4 means the four
		// HUD handlers opened four links in all.
		Assert.Equal(4, opened.Split("OpenURL: ").Length - 1);
	}

	static void Load(string url)
	{
		// The address is set after Clear and before Scene.Load so the new scene sees it; one frame
		// then lets its objects react.
		Host.Clear();
		Application.absoluteURL = url;
		Scene.Load();
		Host.Frame();
	}

	[Fact]
	public void PlatformObjectsAreHiddenAtStart()
	{
		PlatformDependantManager platform = (PlatformDependantManager)Object.FindObjectOfType(typeof(PlatformDependantManager));
		Assert.Equal(2, platform.objectsToToggle.Length);
		// Both platform-dependent objects are expected to be off after the scene starts.
		Assert.All(platform.objectsToToggle, go => Assert.False(go.activeSelf));
	}
}
