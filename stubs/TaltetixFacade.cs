// Stand-in for the ad service's facade. It shows no ads: each call logs what it would show, and
// OnQuit quits the game.
using UnityEngine;

public enum AD_MODE
{
	AD_MODE_BANNER, AD_MODE_PANEL
}

public enum AD_POS
{
	AD_POS_TOP, AD_POS_MIDDLE_CENTER, AD_POS_MIDDLE_RIGHT
}

public class TaltetixFacade
{
	public static readonly TaltetixFacade Instance = new TaltetixFacade ();

	public void Init ()
	{
		Debug.Log ("Ads: Init");
	}

	public void ShowAd (AD_MODE mode, AD_POS pos)
	{
		Debug.Log ("Ads: show " + mode + " at " + pos);
	}

	public void HideAd (AD_MODE mode)
	{
		Debug.Log ("Ads: hide " + mode);
	}

	public void CloseBanner ()
	{
		Debug.Log ("Ads: close banner");
	}

	public void ShowMoreGame (bool show)
	{
		Debug.Log ("Ads: more games " + show);
	}

	public void OnQuit ()
	{
		Debug.Log ("Ads: quit");
		Application.Quit ();
	}
}
