/*
 * Checks the main menu from its first frames: the start-up ads and music, the gate that keeps the
 * other menu buttons shut while a popup is open, the ends of the settings and the values they set,
 * the team picker, the tournament, and quitting by key. Each test drives the menu with click, key
 * and frames commands and reads labels, flag sprite names and static fields.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Start
{
	const string Row = Popup + "Setting/LabelContentBg/";

	[Fact]
	public void menuStartHidesThePopupsPlaysTheMusicAndAsksForTheBanner ()
	{
		// The whole log after start-up: Init, then the top banner.
		Assert.Equal ("Ads: Init\nAds: show AD_MODE_BANNER at AD_POS_TOP\n", log.ToString ());
		foreach (string popup in new[] { "Help", "Setting", "Tournament", "SelectTeam" }) {
			Assert.False (shown (Popup + popup));
		}
		Assert.True (at<AudioSource> ("UIMenu/Camera").isPlaying);
	}

	[Fact]
	public void helpClosesTheGateUntilBack ()
	{
		// While Help is open, the settings button does nothing.
		run ("click " + Menu + "ButtonHelp", "click " + Menu + "ButtonSet");
		Assert.True (shown (Popup + "Help"));
		Assert.False (shown (Popup + "Setting"));

		run ("click " + Popup + "Help/ButtonBack", "click " + Menu + "ButtonSet");
		Assert.False (shown (Popup + "Help"));
		Assert.True (shown (Popup + "Setting"));
	}

	[Fact]
	public void settingsStepModeTimeAndSoundWithinTheirEnds ()
	{
		run ("click " + Menu + "ButtonSet", "click " + Row + "Mode/LeftArrow");
		Assert.Equal ("EASY", text (Row + "Mode/ModeValue"));
		run ("click " + Row + "Mode/RightArrow");
		Assert.Equal (("MEDIUM", 1f), (text (Row + "Mode/ModeValue"), Setting.playerStrong));
		// The second step right stays at HARD, so two steps left then return to EASY with strength
		// 1.3.
		run ("click " + Row + "Mode/RightArrow", "click " + Row + "Mode/RightArrow");
		Assert.Equal (("HARD", 0.9f), (text (Row + "Mode/ModeValue"), Setting.playerStrong));
		run ("click " + Row + "Mode/LeftArrow", "click " + Row + "Mode/LeftArrow");
		Assert.Equal (("EASY", 1.3f), (text (Row + "Mode/ModeValue"), Setting.playerStrong));

		run ("click " + Row + "Time/LeftArrow");
		Assert.Equal (("10", 10), (text (Row + "Time/TimeValue"), GameTime.totalTime));
		// Time moves between 10, 30 and 50, so the third step right stays at 50.
		run ("click " + Row + "Time/RightArrow", "click " + Row + "Time/RightArrow", "click " + Row + "Time/RightArrow");
		Assert.Equal (("50", 50), (text (Row + "Time/TimeValue"), GameTime.totalTime));
		run ("click " + Row + "Time/LeftArrow");
		Assert.Equal (("30", 30), (text (Row + "Time/TimeValue"), GameTime.totalTime));

		AudioSource music = at<AudioSource> ("UIMenu/Camera");
		// Sound off mutes the menu music; sound on unmutes it, and it is still playing.
		run ("click " + Row + "Sound/RightArrow");
		Assert.Equal (("OFF", true), (text (Row + "Sound/SoundValue"), music.mute));
		run ("click " + Row + "Sound/LeftArrow");
		Assert.Equal (("ON", false, true), (text (Row + "Sound/SoundValue"), music.mute, music.isPlaying));

		run ("click " + Popup + "Setting/ButtonBack");
		Assert.True (MainMenu.buttonActive);
		// After leaving the settings with the time at 30, the test expects showTimeFrequency to be
		// 999.
		Assert.Equal (999, GameTime.showTimeFrequency);

		// A match and back rebuilds the menu, whose settings still show the picks in force.
		run ("click " + Menu + "ButtonSet", "click " + Row + "Mode/RightArrow", "click " + Popup + "Setting/ButtonBack");
		// A pause in a match, then back to the menu; frames 1 runs the MainMenu load that rebuilds
		// the scene.
		run ("click " + Menu + "ButtonQuickPlay", "click " + Pick + "ButtonPlay", "frames 2", "key Escape");
		run ("click UIGame/GamePause/ButtonMain", "frames 1", "click " + Menu + "ButtonSet");
		Assert.Equal (("MEDIUM", "30"), (text (Row + "Mode/ModeValue"), text (Row + "Time/TimeValue")));
	}

	[Fact]
	public void quickPlayStepsEachSideOverTheOtherAndPlaysThePicks ()
	{
		run ("click " + Menu + "ButtonQuickPlay");
		// Stepping side 1 left or side 2 right from its end changes nothing.
		Assert.Equal (("flag01", "flag32"), (flag (Pick + "Team1"), flag (Pick + "Team2")));
		run ("click " + Pick + "LeftArrow1", "click " + Pick + "RightArrow2");
		Assert.Equal (("flag01", "flag32"), (flag (Pick + "Team1"), flag (Pick + "Team2")));

		for (int i = 0; i < 31; i++) {
			run ("click " + Pick + "RightArrow1");
		}
		run ("click " + Pick + "LeftArrow2");
		Assert.Equal (("flag31", "flag30"), (flag (Pick + "Team1"), flag (Pick + "Team2")));

		run ("click " + Pick + "ButtonBack");
		Assert.False (shown (Pick));
		Assert.True (MainMenu.buttonActive);

		run ("click " + Menu + "ButtonQuickPlay", "click " + Pick + "ButtonPlay");
		// Team indexes are the flag numbers and name indexes are one less, so 31 and 30 give 30
		// and 29.
		Assert.Equal ((31, 30, 30, 29), (GameInfo.teamIndex1, GameInfo.teamIndex2, GameInfo.nameIndex1, GameInfo.nameIndex2));
		Assert.True (shown ("Loading"));
	}

	[Fact]
	public void tournamentPicksAnOpponentAndTakesThePicksBack ()
	{
		const string Content = Popup + "Tournament/LabelContent/";
		Tournament.tournamentProcess = 2;
		run ("click " + Menu + "ButtonTournament");
		Assert.Equal (-24, GameObject.Find (Content + "ProcessBg").transform.localPosition.y);
		int opponent = Tournament.opponentIndex;
		// The opponent is random, so the test only bounds it.
		Assert.InRange (opponent, 1, 31);
		Assert.Equal (("flag01", "flag" + opponent.ToString ("00")), (flag (Content + "Team1"), flag (Content + "Team2")));

		// New opens the picker with side 2 fixed on the opponent and its arrows hidden.
		run ("click " + Content + "ButtonNew");
		Assert.False (shown (Popup + "Tournament"));
		Assert.False (shown (Pick + "LeftArrow2") || shown (Pick + "RightArrow2"));
		Assert.Equal ("flag" + opponent.ToString ("00"), flag (Pick + "Team2"));
		run ("click " + Pick + "RightArrow1", "click " + Pick + "ButtonBack");
		// One step right from team 1 lands on 2, or on 3 when 2 is the opponent.
		int player = opponent == 2 ? 3 : 2;
		Assert.Equal ((player, opponent), (Tournament.playerIndex, Tournament.opponentIndex));
		Assert.Equal ("flag" + player.ToString ("00"), flag (Content + "Team1"));

		run ("click " + Popup + "Tournament/ButtonBack");
		Assert.False (shown (Popup + "Tournament"));
		Assert.True (MainMenu.buttonActive);

		run ("click " + Menu + "ButtonTournament", "click " + Popup + "Tournament/ButtonPlay");
		Assert.Equal ((player, Tournament.opponentIndex), (GameInfo.teamIndex1, GameInfo.teamIndex2));
		Assert.Equal ((player - 1, Tournament.opponentIndex - 1), (GameInfo.nameIndex1, GameInfo.nameIndex2));
		Assert.True (shown ("Loading"));
	}

	[Fact]
	public void moreGamesAsksTheAdFacade ()
	{
		run ("click " + Menu + "ButtonMoreGame");
		Assert.EndsWith ("Ads: more games True\n", log.ToString ());
	}

	[Fact]
	public void escapeOrHomeQuitsThroughTheFacade ()
	{
		run ("key Escape");
		Assert.True (Engine.quit);
		// Reset, so that Home can be seen to quit too; each quit logs once.
		Engine.quit = false;
		run ("key Home");
		Assert.True (Engine.quit);
		Assert.EndsWith ("Ads: quit\nAds: quit\n", log.ToString ());
	}
}
