// Stand-in for the id.net sign-in service, which can't be had here: nobody is ever signed in.
// AutoLogin answers with no user, LoginRegister as a dialog closed without a login; only a test's
// own call sets CurrentUser.
using System;

public class Idnet
{
	public static readonly Idnet I = new Idnet();
	string appId;

	public User CurrentUser { get; set; }

	public void Initialize(string appId)
	{
		this.appId = appId;
	}

	public void AutoLogin(Action<User, Exception> callback)
	{
		callback(null, null);
	}

	public void LoginRegister(Action<Exception> callback)
	{
		callback(null);
	}

	public class User
	{
		public string Nickname;

		public static bool LoggedIn(User user)
		{
			return user != null;
		}

		public static bool LoggedIn()
		{
			return LoggedIn(I.CurrentUser);
		}
	}
}
