/*
 * Holds the two teams chosen for a match in static indices and shows them on the match title bar.
 * Other screens can set the indices before this component starts. On Start it looks up its child
 * widgets first, then writes the two country codes into the labels and passes each team index to
 * its flag animation.
 */
using UnityEngine;

public class GameInfo : MonoBehaviour
{
	public static int teamIndex1;

	public static int teamIndex2;

	public static int nameIndex1;

	public static int nameIndex2;

	/// <summary>
	/// Indexed by nameIndex1 and nameIndex2, here and in GameOver. An index outside 0 to 31 throws
	/// when a label or result is filled.
	/// </summary>
	public static string[] COUNTRY_NAMES = new string[]{
		"SWE", "BEL","IRN", "URU", "COL", "BIH", "CHA", "PUR",
		"ITA", "ECU", "CRC", "MEX", "JPN", "ARG",
		"FRA", "HON", "SPA", "NGR", "RUS", "HRV",
		"ALG", "ENG", "CHL", "AUS", "GER",
		"NLD", "GRC", "CMR", "USA", "CIV", "KOR", "BRA"
	};

	public UISpriteAnimation team1, team2;

	public UISprite teamSprite1, teamSprite2;

	public UILabel name1, name2;

	public void findGameObject ()
	{
		teamSprite1 = transform.Find ("TitleContent/Team1").gameObject.GetComponent<UISprite> ();
		teamSprite2 = transform.Find ("TitleContent/Team2").gameObject.GetComponent<UISprite> ();
		team1 = transform.Find ("TitleContent/Team1").gameObject.GetComponent<UISpriteAnimation> ();
		team2 = transform.Find ("TitleContent/Team2").gameObject.GetComponent<UISpriteAnimation> ();
		name1 = transform.Find ("TitleContent/Name1").gameObject.GetComponent<UILabel> ();
		name2 = transform.Find ("TitleContent/Name2").gameObject.GetComponent<UILabel> ();
	}

	public void showGameInfo ()
	{
		name1.text = COUNTRY_NAMES [nameIndex1];
		name2.text = COUNTRY_NAMES [nameIndex2];
		team1.RebuildSpriteList ();
		team2.RebuildSpriteList ();
		team1.gotoAndStop (teamIndex1);
		team2.gotoAndStop (teamIndex2);
		// The size is set after the frame change, giving both flags the same 70 by 47 size.
		teamSprite1.width = 70;
		teamSprite1.height = 47;
		teamSprite2.width = 70;
		teamSprite2.height = 47;
	}

	// Use this for initialization
	void Start ()
	{
		findGameObject ();
		showGameInfo ();	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
