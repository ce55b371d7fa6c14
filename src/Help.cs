using UnityEngine;

public class Help : BaseUI
{
	private void addListener ()
	{
		// This path must match the popup hierarchy, or the listener is never attached.
		GameObject buttonBack = GameObject.Find ("Popup/Camera/Anchor/Popup/Help/ButtonBack");
		UIEventListener.Get (buttonBack).onClick += backButtonClick;
	}
	
	private void backButtonClick (GameObject obj)
	{
		// Reopens the main menu buttons, which stay blocked while a popup is open.
		MainMenu.buttonActive = true;
		hide ();
	}

	// Use this for initialization
	void Start ()
	{
		addListener ();
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public override void test ()
	{
		base.test ();
	}
}
