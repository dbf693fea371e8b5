using UnityEngine;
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
		Assert.Empty(GuiManager.I.LastWindows);
	}
}
