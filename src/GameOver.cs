/*
 * End-of-match panel that names the winner and offers a restart or a return to the menu. GameTime
 * sets refreshView and calls show at minute 90. The next Update while the panel is active reads
 * both scores and writes the result once. show and hide pair the panel with a middle-right ad.
 */
using UnityEngine;

public class GameOver : BaseUI
{
	public UILabel result;

	public InGameState_Script inGame;

	public GameObject mainButton, restartButton;

	public bool refreshView;

	public void addListener ()
	{
		UIEventListener.Get (restartButton).onClick += restartButtonClick;
		UIEventListener.Get (mainButton).onClick += mainButtonClick;
	}

	public void resumeButtonClick (GameObject obj)
	{
		Time.timeScale = 1.0f;
		hide ();
		Camera.main.GetComponent<InGameState_Script> ().state = InGameState_Script.InGameState.PLAYING;
	}
	
	public void mainButtonClick (GameObject obj)
	{
		Application.LoadLevel ("MainMenu");
		// Application.LoadLevel does not swap the scene mid-call, so this still restores the time
		// scale and hides the panel.
		resumeButtonClick (obj);
		// buttonActive is static and survives the scene load, so the reloaded menu starts
		// unlocked.
		MainMenu.buttonActive = true;
	}

	public void restartButtonClick (GameObject obj)
	{
		Application.LoadLevel ("Game");
		resumeButtonClick (obj);
	}

	// Use this for initialization
	void Start ()
	{
		addListener ();
		hide ();
	}

	public void showResult ()
	{
		// The local score belongs to team 1. Equal scores, including 0 to 0, fall through to draw.
		if (inGame.score_local > inGame.score_visiting) {
			result.text = GameInfo.COUNTRY_NAMES [GameInfo.nameIndex1] + " win";
		} else if (inGame.score_local < inGame.score_visiting) {
			result.text = GameInfo.COUNTRY_NAMES [GameInfo.nameIndex2] + " win";
		} else {
			result.text = "draw";
		}
	}

	public void show ()
	{		
		gameObject.SetActive (true);
		TaltetixFacade.Instance.ShowAd(AD_MODE.AD_MODE_PANEL,AD_POS.AD_POS_MIDDLE_RIGHT);
	}

	public void hide ()
	{
		gameObject.SetActive (false);
		TaltetixFacade.Instance.HideAd (AD_MODE.AD_MODE_PANEL);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (refreshView) {
			refreshView = false;
			showResult ();
		}
	}
}
