/*
 * Drives whole matches through the host's commands: quick play with team 20 against team 32, the
 * clock running to half-time and full time, and the half-time, full-time and pause panels with
 * their buttons. Frame counts follow GameTime.showTimeFrequency, which these tests expect to be
 * 332 frames a minute. The match state is reached through Camera.main, and the panels by path.
 */
using UnityEngine;
using Xunit;

public class MatchTests : Start
{
	const string Clock = "UIGame/Header/Time1";

	/// <summary>
	/// Quick play from the menu to the Game scene's first frame, with team 20 against team 32.
	/// </summary>
	void play ()
	{
		// The picker starts with side 1 at team 1, so 19 steps right bring it to team 20, and
		// frames 2 loads and starts the Game scene.
		run ("click " + Menu + "ButtonQuickPlay");
		for (int i = 0; i < 19; i++) {
			run ("click " + Pick + "RightArrow1");
		}
		run ("click " + Pick + "ButtonPlay", "frames 2");
	}

	/// <summary>
	/// Runs the clock on to the given minute, from the Game scene's first frame.
	/// </summary>
	void minute (int minute)
	{
		// With timer t, minute 45 runs 45 × 332 − t = 14940 − t frames.
		run ("frames " + (minute * GameTime.showTimeFrequency - at<GameTime> ("UIGame/Header").timer));
	}

	/// <summary>
	/// Past half-time to the full-time panel.
	/// </summary>
	void fullTime ()
	{
		// Half-time stops the clock, so the resume click is needed before it can reach 90.
		minute (45);
		run ("click UIGame/HalfMatch/ButtonResume");
		minute (90);
	}

	/// <summary>
	/// A panel's Main menu button loads the menu with time running and the menu's gate open.
	/// </summary>
	void mainMenuFrom (string panel)
	{
		// Cleared first, so the assertion proves that the panel's button is what opens the gate
		// again.
		MainMenu.buttonActive = false;
		run ("click UIGame/" + panel + "/ButtonMain");
		Assert.True (shown ("UIMenu") && !shown ("UIGame"));
		Assert.Equal ((1f, true), (Time.timeScale, MainMenu.buttonActive));
	}

	/// <summary>
	/// Looked up on each use, so it follows whichever Game scene is loaded.
	/// </summary>
	static InGameState_Script inGame { get { return Camera.main.GetComponent<InGameState_Script> (); } }

	[Fact]
	public void loadingClosesTheBannerLoadsGameAndRemovesItself ()
	{
		// One frame runs the queued load, leaving Loading and UIGame both present; the next frame
		// removes Loading.
		run ("click " + Menu + "ButtonQuickPlay", "click " + Pick + "ButtonPlay", "frames 1");
		Assert.EndsWith ("Ads: close banner\n", log.ToString ());
		Assert.True (shown ("Loading") && shown ("UIGame"));
		run ("frames 1");
		Assert.False (shown ("Loading"));
		Assert.True (shown ("UIGame/Header"));
	}

	[Fact]
	public void headerShowsBothTeamsNamesAndFlags ()
	{
		play ();
		const string Title = "UIGame/Header/TitleContent/";
		Assert.Equal (("HRV", "BRA"), (text (Title + "Name1"), text (Title + "Name2")));
		foreach ((string side, string name) in new[] { ("Team1", "flag20"), ("Team2", "flag32") }) {
			UISprite sprite = at<UISprite> (Title + side);
			Assert.Equal ((name, 70, 47), (sprite.spriteName, sprite.width, sprite.height));
		}
	}

	[Fact]
	public void clockCountsMinutesAndStopsAtHalfTime ()
	{
		play ();
		// 331 frames after the first Game frame, the clock turns to 01.
		Assert.Equal (("00", 332), (text (Clock), GameTime.showTimeFrequency));
		run ("frames 331");
		Assert.Equal ("01", text (Clock));
		minute (45);
		Assert.Equal (("45", 0f), (text (Clock), Time.timeScale));
		Assert.True (shown ("UIGame/HalfMatch"));
		// With the time scale at 0 no FixedUpdate is sent, so 400 more frames leave the timer at
		// 45 × 332.
		run ("frames 400");
		Assert.Equal ((45 * 332, "45"), (at<GameTime> ("UIGame/Header").timer, text (Clock)));
	}

	[Fact]
	public void halfTimeResumesIntoGoalOrGoesToTheMenu ()
	{
		play ();
		minute (45);
		run ("click UIGame/HalfMatch/ButtonResume");
		Assert.False (shown ("UIGame/HalfMatch"));
		Assert.Equal ((1f, InGameState_Script.InGameState.GOAL), (Time.timeScale, inGame.state));
		minute (46);
		Assert.Equal ("46", text (Clock));

		// After begin, half-time is reached again to take the menu button instead.
		begin ();
		play ();
		minute (45);
		mainMenuFrom ("HalfMatch");
	}

	[Fact]
	public void fullTimeShowsTheWinnerWithItsAdThenRestartsOrGoesToTheMenu ()
	{
		play ();
		// One local goal makes HRV, the local side, the winner.
		run ("goal local");
		fullTime ();
		Assert.Equal (("90", 0f, "HRV win"), (text (Clock), Time.timeScale, text ("UIGame/GameOver/Result")));
		Assert.EndsWith ("Ads: show AD_MODE_PANEL at AD_POS_MIDDLE_RIGHT\n", log.ToString ());

		run ("click UIGame/GameOver/ButtonRestart", "frames 1");
		// Restart hides the panel ad shown at full time.
		Assert.Contains ("Ads: show AD_MODE_PANEL at AD_POS_MIDDLE_RIGHT\nAds: hide AD_MODE_PANEL\n", log.ToString ());
		Assert.Equal (("00", 1f), (text (Clock), Time.timeScale));
		Assert.False (shown ("UIGame/GameOver"));

		fullTime ();
		mainMenuFrom ("GameOver");
	}

	[Fact]
	public void fullTimeResultNamesTheSideWithMoreGoalsOrADraw ()
	{
		play ();
		GameOver gameOver = at<GameTime> ("UIGame/Header").gameOver;
		// Each case sets the score directly and calls showResult without running the match.
		foreach ((int local, int visiting, string result) in new[] { (2, 1, "HRV win"), (0, 1, "BRA win"), (1, 1, "draw") }) {
			inGame.score_local = local;
			inGame.score_visiting = visiting;
			gameOver.showResult ();
			Assert.Equal (result, gameOver.result.text);
		}
	}

	[Fact]
	public void escapePausesUntilResumeRestartOrTheMenu ()
	{
		play ();
		// Set to GOAL first, so the resume click can be seen to set it back to PLAYING.
		inGame.state = InGameState_Script.InGameState.GOAL;
		run ("key Escape");
		int timer = at<GameTime> ("UIGame/Header").timer;
		run ("frames 400");
		Assert.True (shown ("UIGame/GamePause"));
		Assert.Equal ((0f, timer), (Time.timeScale, at<GameTime> ("UIGame/Header").timer));
		Assert.EndsWith ("Ads: show AD_MODE_PANEL at AD_POS_MIDDLE_CENTER\n", log.ToString ());

		run ("click UIGame/GamePause/ButtonResume");
		Assert.False (shown ("UIGame/GamePause"));
		Assert.Equal ((1f, InGameState_Script.InGameState.PLAYING), (Time.timeScale, inGame.state));

		run ("frames 400", "key Escape", "click UIGame/GamePause/ButtonRestart", "frames 1");
		Assert.Equal (("00", 1f), (text (Clock), Time.timeScale));
		Assert.False (shown ("UIGame/GamePause"));

		run ("key Escape");
		mainMenuFrom ("GamePause");
	}
}
