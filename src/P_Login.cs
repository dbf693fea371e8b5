/*
 * Drives the login panel's three buttons from the login service's state. Start shows the
 * logged-out buttons, initializes the service, then switches to the logged-in button if a user is
 * already signed in; Login tries an automatic sign-in first and falls back to the login/register
 * prompt.
 */
using UnityEngine;

public class P_Login : GuiALRORIO<P_Login>
{
	public GameObject LoginButton;
	public GameObject LocalSaveButton;
	public GameObject LoggedInButton;



	void Start ()
	{
		HasNotLoggedIn();

		Idnet.I.Initialize("YOUR_IDNET_APP_ID");

		if(Idnet.User.LoggedIn(Idnet.I.CurrentUser))
		{
			HasLoggedIn();
		}
	}

	void HasNotLoggedIn()
	{
		LoginButton.SetActive(true);
		LocalSaveButton.SetActive(true);
		LoggedInButton.SetActive(false);
	}

	public void Login()
	{
		Debug.Log("LOGIN MOTHERFUCK");
		// The callback's user and exception arguments are ignored; the decision rests on the
		// service's current user.
		Idnet.I.AutoLogin((user, exception) =>
		{
			if (Idnet.User.LoggedIn(Idnet.I.CurrentUser)) 
			{ 
				HasLoggedIn();
				return; 
			}
			
			// Of the three outcomes, error, dismissed prompt or success, only success swaps the
			// buttons.
			Idnet.I.LoginRegister(loginRegisterException =>
			                      {
				if (loginRegisterException != null)
				{
					Debug.Log("LoginRegister failed. User was not able to.");
				}
				else if (!Idnet.User.LoggedIn())
				{
					Debug.Log("User decided not to login / register.");
				}
				else
				{
					Debug.Log("User logged in / Registered: " + Idnet.I.CurrentUser.Nickname);
					
					HasLoggedIn();
				}
			});
		});
	}

	void HasLoggedIn()
	{
		LoginButton.SetActive(false);
		LocalSaveButton.SetActive(false);
		LoggedInButton.SetActive(true);
	}

	public void StartGame()
	{
		ALRORIOSingleton<GuiManager>.I.FadeOutAll();
		
		ALRORIOSingleton<GuiManager>.I.FadeInAShitTone(GuiALRORIO<P_Levels>.PT);
	}

	public void IdnetLink()
	{
		Application.OpenURL("http://www.id.net");
	}
}
