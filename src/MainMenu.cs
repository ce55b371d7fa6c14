/*
 * Main menu controller that wires its five buttons and opens the help, settings, team-select and
 * tournament popups. The static buttonActive works as a lock: each popup button acts only while it
 * is true and then clears it. So one popup opens at a time, until a popup's own back or menu
 * handler sets it true again. Awake initialises the ad facade before Start shows the top banner.
 */
using UnityEngine;

public class MainMenu : BaseUI
{
	public Help helpView;

	public Setting setView;

	public static bool buttonActive = true;

	public SelectTeam selectTeam;

	public Tournament tournament;

	public AudioSource bgAudio;

	private void initPopUI ()
	{
		// The popups are found by path and hidden at start. selectTeam is not looked up here, so
		// it must already be assigned in the Inspector.
		Transform popup = GameObject.Find ("Popup/Camera/Anchor/Popup").transform;
		helpView = popup.Find ("Help").GetComponent<Help> ();
		setView = popup.Find ("Setting").GetComponent<Setting> ();
		tournament = popup.Find ("Tournament").GetComponent<Tournament> ();
		helpView.hide ();
		setView.hide ();
		selectTeam.hide ();
		tournament.hide ();
	}

	private void initAudio ()
	{
		bgAudio = GameObject.Find ("UIMenu/Camera").GetComponent<AudioSource> ();
		if (Setting.soundValue) {
			bgAudio.Play ();
		}
	}

	private void addListener ()
	{
		GameObject buttonHelp = GameObject.Find ("UIMenu/Camera/Anchor/MainMenu/ButtonHelp");
		UIEventListener.Get (buttonHelp).onClick += helpButtonClick;

		GameObject buttonSet = GameObject.Find ("UIMenu/Camera/Anchor/MainMenu/ButtonSet");
		UIEventListener.Get (buttonSet).onClick += settingButtonClick;

		GameObject buttonQuickPlay = GameObject.Find ("UIMenu/Camera/Anchor/MainMenu/ButtonQuickPlay");
		UIEventListener.Get (buttonQuickPlay).onClick += quickPlayButtonClick;

		GameObject buttonTournament = GameObject.Find ("UIMenu/Camera/Anchor/MainMenu/ButtonTournament");
		UIEventListener.Get (buttonTournament).onClick += tournamentButtonClick;

		GameObject buttonMoreGame = GameObject.Find ("UIMenu/Camera/Anchor/MainMenu/ButtonMoreGame");
		UIEventListener.Get (buttonMoreGame).onClick += moreGameButtonClick;	
	}

	public void moreGameButtonClick (GameObject obj)
	{
		TaltetixFacade.Instance.ShowMoreGame (true);
	}

	private void Awake() 
	{
		TaltetixFacade.Instance.Init ();
	}
	
	public void tournamentButtonClick (GameObject obj)
	{
		if (buttonActive) {
			// The int overload of Random.Range excludes its maximum, so MAX_COUNTRY_INDEX itself
			// is never drawn as an opponent.
			Tournament.opponentIndex = Random.Range (SelectTeam.MIN_COUNTRY_INDEX, SelectTeam.MAX_COUNTRY_INDEX);
			Tournament.refreshView = true;
			tournament.show ();
			buttonActive = false;
			// UIControl.quickPlay is false for tournament and true for quick play below.
			UIControl.quickPlay = false;
		}
	}
	
	public void quickPlayButtonClick (GameObject obj)
	{
		if (buttonActive) {
			selectTeam.show ();
			buttonActive = false;
			UIControl.quickPlay = true;
			SelectTeam.refreshView = true;
		}
	}
	
	public void settingButtonClick (GameObject obj)
	{
		if (buttonActive) {
			setView.show ();			
			buttonActive = false;
		}
	}
	
	public void helpButtonClick (GameObject obj)
	{
		if (buttonActive) {
			helpView.show ();
			buttonActive = false;
		}
	}

	// Use this for initialization
	void Start ()
	{
		initPopUI ();
		initAudio ();
		addListener ();
		// top
		TaltetixFacade.Instance.ShowAd (AD_MODE.AD_MODE_BANNER, AD_POS.AD_POS_TOP);	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Escape or Home calls OnQuit in any frame it is pressed, whatever buttonActive holds.
		if (Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Home)) {
			TaltetixFacade.Instance.OnQuit ();
			return;
		}
	}
}
