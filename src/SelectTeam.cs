/*
 * Lets the player pick two teams. Each team is shown as a frame of a UISpriteAnimation chosen by
 * an index from 1 to 32, and the arrow clicks step an index while skipping over the other team's
 * index. Start must find the child objects before the later steps use them; it then syncs from
 * Tournament, draws the frames and wires the clicks. Static refreshView lets other screens ask for
 * a redraw on the next Update.
 */
using UnityEngine;

public class SelectTeam : BaseUI {
	
	public UISpriteAnimation team1;
	public UISpriteAnimation team2;

	public GameObject team1LeftArrow;
	public GameObject team1RightArrow;
	public GameObject team2LeftArrow;
	public GameObject team2RightArrow;

	public GameObject backButton;
	public GameObject playButton;

	public const int MAX_COUNTRY_INDEX = 32;

	public const int MIN_COUNTRY_INDEX = 1;

	public int team1Index = MIN_COUNTRY_INDEX;
	public int team2Index = MAX_COUNTRY_INDEX;
	public static bool refreshView;

	public void findGameObject()
	{
		team1LeftArrow = transform.Find("LeftArrow1").gameObject;
		team2LeftArrow = transform.Find("LeftArrow2").gameObject;
		team1RightArrow = transform.Find("RightArrow1").gameObject;
		team2RightArrow = transform.Find("RightArrow2").gameObject;
		backButton = transform.Find("ButtonBack").gameObject;
		playButton = transform.Find("ButtonPlay").gameObject;
		team1 = transform.Find("Team1").gameObject.GetComponent<UISpriteAnimation>();
		team2 = transform.Find("Team2").gameObject.GetComponent<UISpriteAnimation>();
	}

	/// <summary>
	/// In tournament mode the indices are copied from Tournament's statics and team 2's arrows are
	/// hidden, so only team 1 can be changed. In quick play both arrow pairs stay visible and the
	/// current indices are kept.
	/// </summary>
	public void hideTeam2Arrow()
	{
		if(UIControl.quickPlay){
			team2LeftArrow.SetActive(true);
			team2RightArrow.SetActive(true);
		}else{
			team2Index = Tournament.opponentIndex;
			team1Index = Tournament.playerIndex;
			team2LeftArrow.SetActive(false);
			team2RightArrow.SetActive(false);
		}
	}

	public void showCountry(){

		team1.RebuildSpriteList();
		team2.RebuildSpriteList();

		// An index of 0 falls back to an end of the range. For example, Tournament.opponentIndex
		// starts at 0, so when hideTeam2Arrow copies it in, team 2 shows frame 32.
		team1Index = team1Index == 0 ? SelectTeam.MIN_COUNTRY_INDEX : team1Index;
		team2Index = team2Index == 0 ? SelectTeam.MAX_COUNTRY_INDEX : team2Index;

		team1.gotoAndStop(team1Index);
		team2.gotoAndStop(team2Index);
	}

	public void addListener()
	{
		UIEventListener.Get(team1LeftArrow).onClick += team1LeftClick;
		UIEventListener.Get(team2LeftArrow).onClick += team2LeftClick;
		UIEventListener.Get(team1RightArrow).onClick += team1RightClick;
		UIEventListener.Get(team2RightArrow).onClick += team2RightClick;
		UIEventListener.Get(backButton).onClick += backButtonClick;
		UIEventListener.Get(playButton).onClick += playButtonClick;
	}

	public void backButtonClick(GameObject obj){
		hide();
		if(UIControl.quickPlay){
			MainMenu.buttonActive = true;
		}else{
			// The picked indices are written back before the tournament screen is shown, and its
			// refreshView is raised so its Update redraws them. The main menu buttons stay
			// inactive while that screen is up.
			MainMenu mainMenu = GameObject.Find("UIMenu/Camera/Anchor/MainMenu").GetComponent<MainMenu>();
			Tournament.opponentIndex = this.team2Index;
			Tournament.playerIndex = this.team1Index;
			mainMenu.tournament.show();
			Tournament.refreshView = true;
			MainMenu.buttonActive = false;
		}
	}

	public void playButtonClick(GameObject obj)
	{
		GameInfo.teamIndex1 = this.team1Index;
		GameInfo.teamIndex2 = this.team2Index;
		// Name indices are zero-based while frame indices are one-based, so team 32 maps to name
		// 31.
		GameInfo.nameIndex1 = this.team1Index - 1;
		GameInfo.nameIndex2 = this.team2Index - 1;
		Application.LoadLevel("Loading");
	}

	public void team1LeftClick(GameObject obj){
		if(team1Index <= MIN_COUNTRY_INDEX)
			return;
		
		// A step onto team 2's index skips one further. With team1Index 5 and team2Index 4, a left
		// click gives 3; with 2 and 1 it would reach 0, so nothing changes.
		if((team1Index - 1) != team2Index)
		{
			team1Index --;	
		}
		else
		{	
			if((team1Index - 2) >= MIN_COUNTRY_INDEX)
			{
				team1Index -= 2;
			}
			else
			{
				return;
			}
		}
		team1.gotoAndStop(team1Index);
			
	}

	public void team2LeftClick(GameObject obj){
		if(team2Index <= MIN_COUNTRY_INDEX)
			return;
		
		if((team2Index - 1) != team1Index)
		{
			team2Index --;
		}
		else
		{
			if((team2Index - 2) >= MIN_COUNTRY_INDEX)
			{
				team2Index -= 2;
			}
			else
			{
				return;
			}
		}
		team2.gotoAndStop(team2Index);
	}

	public void team1RightClick(GameObject obj){
		if(team1Index >= MAX_COUNTRY_INDEX)
			return;
		if((team1Index + 1) != team2Index)
		{
			team1Index ++;
		}
		else
		{
			if((team1Index + 2) <= MAX_COUNTRY_INDEX)
			{
				team1Index += 2;
			}
		}
		team1.gotoAndStop(team1Index);
	}

	public void team2RightClick(GameObject obj){
		if(team2Index >= MAX_COUNTRY_INDEX)
			return;
		if((team2Index + 1) != team1Index)
		{
			team2Index ++;
		}
		else
		{
			if((team2Index + 2) <= MAX_COUNTRY_INDEX)
			{
				team2Index += 2;
			}
			else
			{
				return;
			}
		}
		team2.gotoAndStop(team2Index);
	}

	// Use this for initialization
	void Start () {
		findGameObject();
		hideTeam2Arrow();
		showCountry();
		addListener();
	}
	
	// Update is called once per frame
	void Update () {
		// Tournament's New button sets this static flag, and it is cleared here so the redraw runs
		// once per request.
		if(refreshView)
		{
			hideTeam2Arrow();
			showCountry();
			refreshView = false;
		}
	}
}
