/*
 * Opens promotional and social links from menu buttons, checking the page address the game runs
 * under first. Start caches that address, hides the logo objects on the license-site address and
 * shows the y8 object only on its own host; the click handlers then return early on blocked hosts.
 * The tracked links carry the cached address, URL-escaped, as their source parameter.
 */
using System;
using UnityEngine;

public class LinkManager : ALRORIOSingleton<LinkManager> {
	public string MoreGamesURL;
	public string PreloaderURL;
	public string LogoURL;
	public string LoadingScreenURL;
	public string FaceBookURL;
	public string TwitterURL;
	public string Y8URL;
	public string BallerArcadeURL;
	public string currentURL;
	public GameObject y8;

	public GameObject[] BratalinLogos;


	void Start()
	{
		// Cached once here; Preloader and ClickedLogo read this copy, while the host checks
		// re-read Application.absoluteURL on every click.
		currentURL = Application.absoluteURL;

		// Both scheme forms are tested because Contains is a plain substring match on the full
		// address.
		if (Application.absoluteURL.Contains("http://www.flashgamelicense.com") || Application.absoluteURL.Contains("https://www.flashgamelicense.com"))
		{
			foreach (GameObject go in BratalinLogos)
			{
				go.SetActive(false);
			}
		}

		// The y8 object's visibility is set only here, so it stays as Start left it.
		if (Application.absoluteURL.Contains("y8.com"))
		{
			y8.SetActive(true);
		}else
		{
			y8.SetActive(false);
		}

	}

	public void ClickedMoreGames()
	{
		// No more-games link when already running on the bratalin site.
		if (Application.absoluteURL.Contains("bratalin.com"))
		{
			return;
		}
		Application.OpenURL(MoreGamesURL);
	}

	public void Preloader()
	{

		// Link opening is skipped on the bratalin site and on both forms of the license site
		// address.
		if (Application.absoluteURL.Contains("bratalin.com") || Application.absoluteURL.Contains("https://www.flashgamelicense.com") || Application.absoluteURL.Contains("http://www.flashgamelicense.com"))return;

		// The page URL is escaped into utm_source.
		Application.OpenURL("http://www.bratalin.com/?utm_source=" + Uri.EscapeDataString(currentURL) + "&utm_medium=CPC&utm_content=PRELOADER&utm_campaign=18_WHEELER_GAME");
	}

	public void ClickedLogo()
	{
		// Same host rule as Preloader; an empty address matches none of the checks, so the link
		// opens.
		if (Application.absoluteURL.Contains("bratalin.com") || Application.absoluteURL.Contains("https://www.flashgamelicense.com") || Application.absoluteURL.Contains("http://www.flashgamelicense.com"))return;

		Application.OpenURL("http://www.bratalin.com/?utm_source=" + Uri.EscapeDataString(currentURL) + "&utm_medium=CPC&utm_content=BRATALIN_LOGO&utm_campaign=18_WHEELER_GAME");
	}

	public void ClickedFaceBook()
	{
		if (Application.absoluteURL.Contains("bratalin.com") || Application.absoluteURL.Contains("https://www.flashgamelicense.com") || Application.absoluteURL.Contains("http://www.flashgamelicense.com"))return;

		Application.OpenURL(FaceBookURL);
	}
	
	public void ClickedTwitter()
	{
		if (Application.absoluteURL.Contains("bratalin.com") || Application.absoluteURL.Contains("https://www.flashgamelicense.com") || Application.absoluteURL.Contains("http://www.flashgamelicense.com"))return;

		Application.OpenURL(TwitterURL);
	}

	/// <summary>
	/// Opens its link with no host check, unlike the other handlers.
	/// </summary>
	public void Y8()
	{
		Application.OpenURL(Y8URL);
	}
}
