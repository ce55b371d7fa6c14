/*
 * Tournament screen that shows the player's and the opponent's teams from static indices shared
 * with SelectTeam, and places a marker on the row for tournamentProcess. Play copies the indices
 * into GameInfo and loads the Loading scene. New hides this screen and opens SelectTeam with a
 * refresh request, while Back returns to the main menu. SelectTeam raises refreshView after
 * editing the indices, so Update redraws the teams.
 */
using UnityEngine;

public class Tournament : BaseUI {

	public static int tournamentProcess = 0;
	public GameObject backButton;
	public GameObject playButton;
	public GameObject newButton;
	public GameObject processBg;
	/// <summary>
	/// Local y values for the marker, one per stage, so tournamentProcess must stay between 0 and
	/// 3.
	/// </summary>
	public int[] processBgPositions = {93, 35, -24, -85};

	public UISpriteAnimation team1;
	public UISpriteAnimation team2;
	public static int playerIndex = SelectTeam.MIN_COUNTRY_INDEX;
	public static int opponentIndex = 0;
	public static bool refreshView;

	public void findGameObject()
	{
		backButton = transform.Find("ButtonBack").gameObject;
		playButton = transform.Find("ButtonPlay").gameObject;
		newButton = transform.Find("LabelContent/ButtonNew").gameObject;
		processBg = transform.Find("LabelContent/ProcessBg").gameObject;
		team1 = transform.Find("LabelContent/Team1").gameObject.GetComponent<UISpriteAnimation>();
		team2 = transform.Find("LabelContent/Team2").gameObject.GetComponent<UISpriteAnimation>();
	}

	public void showTeamCountry()
	{
		team1.RebuildSpriteList();
		team2.RebuildSpriteList();

		team1.gotoAndStop(playerIndex);
		team2.gotoAndStop(opponentIndex);
	}

	public void showProcessBg()
	{
		// The marker goes to the listed row of the current stage, keeping its other coordinates.
		Vector3 position = processBg.transform.localPosition;
		// For example, a tournamentProcess of 2 puts the marker at y = -24.
		position.y = processBgPositions[tournamentProcess];
		processBg.transform.localPosition = position;
	}

	public void addListener()
	{
		UIEventListener.Get(backButton).onClick += backButtonClick;
		UIEventListener.Get(playButton).onClick += playButtonClick;
		UIEventListener.Get(newButton).onClick += newButtonClick;
	}

	public void backButtonClick(GameObject obj){
		hide();
		MainMenu.buttonActive = true;
	}

	public void playButtonClick(GameObject obj)
	{
		GameInfo.teamIndex1 = Tournament.playerIndex;
		GameInfo.teamIndex2 = Tournament.opponentIndex;
		// As in SelectTeam, each name index is one less than its one-based team index.
		GameInfo.nameIndex1 = Tournament.playerIndex - 1;
		GameInfo.nameIndex2 = Tournament.opponentIndex - 1;
		Application.LoadLevel("Loading");
	}

	public void newButtonClick(GameObject obj){
		hide();
		MainMenu mainMenu = GameObject.Find("UIMenu/Camera/Anchor/MainMenu").GetComponent<MainMenu>();
		SelectTeam.refreshView = true;
		mainMenu.selectTeam.show();
	}

	// Use this for initialization
	void Start () {
		// Start draws the current indices itself, so a pending flag is dropped instead of
		// triggering a second redraw.
		Tournament.refreshView = false;
		findGameObject();
		showTeamCountry();
		addListener();
		showProcessBg();
	}
	
	// Update is called once per frame
	void Update () {
		if(refreshView)
		{
			showTeamCountry();
			refreshView = false;
		}
	}
}
