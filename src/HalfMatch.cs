/*
 * Half-time panel shown by GameTime at minute 45 with time stopped. Resuming restores the time
 * scale and sets the match state to GOAL, not PLAYING as the pause panel does. The menu button
 * also unlocks the MainMenu buttons.
 */
using UnityEngine;

public class HalfMatch : BaseUI
{
	public GameObject mainButton, resumeButton;

	public void addListener ()
	{
		UIEventListener.Get (resumeButton).onClick += resumeButtonClick;
		UIEventListener.Get (mainButton).onClick += mainButtonClick;
	}

	public void resumeButtonClick (GameObject obj)
	{
		Time.timeScale = 1.0f;
		hide ();
		Camera.main.GetComponent<InGameState_Script> ().state = InGameState_Script.InGameState.GOAL;
	}
	
	public void mainButtonClick (GameObject obj)
	{
		Application.LoadLevel ("MainMenu");
		resumeButtonClick (obj);
		MainMenu.buttonActive = true;
	}

	// Use this for initialization
	void Start ()
	{
		addListener ();
		hide ();

	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
