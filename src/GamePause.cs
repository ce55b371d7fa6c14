/*
 * Pause panel opened by GameTime when Escape stops time, with buttons to resume, restart the game
 * scene or go to the main menu. Each of these paths ends in resumeButtonClick. That method sets
 * the time scale back to 1, hides the panel and its centred ad, and puts the match state back to
 * PLAYING.
 */
using UnityEngine;

public class GamePause : BaseUI
{
	public GameObject mainButton, restartButton, resumeButton;

	public void addListener ()
	{
		UIEventListener.Get (mainButton).onClick += mainButtonClick;
		UIEventListener.Get (restartButton).onClick += restartButtonClick;
		UIEventListener.Get (resumeButton).onClick += resumeButtonClick;
	}
	
	public void mainButtonClick (GameObject obj)
	{
		Application.LoadLevel ("MainMenu");
		resumeButtonClick (obj);
		MainMenu.buttonActive = true;

	}

	public void restartButtonClick (GameObject obj)
	{
		Application.LoadLevel ("Game");
		resumeButtonClick (obj);
	}

	public void resumeButtonClick (GameObject obj)
	{
		Time.timeScale = 1.0f;
		hide ();
		Camera.main.GetComponent<InGameState_Script> ().state = InGameState_Script.InGameState.PLAYING;
	}

	// Use this for initialization
	void Start ()
	{
		addListener ();
		hide ();
	}

	public void show ()
	{
		gameObject.SetActive (true);
		TaltetixFacade.Instance.ShowAd(AD_MODE.AD_MODE_PANEL,AD_POS.AD_POS_MIDDLE_CENTER);
	}

	public void hide ()
	{
		gameObject.SetActive (false);
		TaltetixFacade.Instance.HideAd (AD_MODE.AD_MODE_PANEL);
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
