// The host's part, which the Unity editor and player did: it builds the scenes that the scripts
// load by name, with the objects that they look up or are wired to, runs the frames, and takes
// clicks and keys typed on standard input.
using System;
using System.Linq;
using UnityEngine;
using NJG;

public static class Host
{
	/// <summary>
	/// The object at this path from a root, made with whatever part of the path is missing.
	/// </summary>
	static GameObject at (string path)
	{
		// The first part is matched among the scene roots by name, later parts among the previous
		// object's children; neither lookup checks activeSelf, so a path built earlier is reused
		// even while hidden.
		Transform t = null;
		foreach (string part in path.Split ('/')) {
			Transform child = t == null ? Engine.roots.Find (r => r.gameObject.name == part) : t.Find (part);
			if (child == null) {
				child = new GameObject (part).transform;
				// A new root needs no parenting, because the GameObject constructor already adds
				// it to Engine.roots; SetParent moves a child out of that list into its parent's
				// children.
				if (t != null) {
					child.SetParent (t);
				}
			}
			// Calling this twice with one path returns the same object, which is how several
			// builders share a node such as UIGame/Header.
			t = child;
		}
		return t.gameObject;
	}

	static UILabel label (string path)
	{
		// Each call adds another UILabel, and GetComponent returns the first one added.
		return at (path).AddComponent<UILabel> ();
	}

	/// <summary>
	/// A flag: a sprite on a blank placeholder atlas of one sprite a team, in team order.
	/// </summary>
	static void flag (string path)
	{
		UISprite sprite = at (path).AddComponent<UISprite> ();
		// Sprite name n is flag n: a flag set to team 20 shows flag20, and
		// UISpriteAnimation.gotoAndStop clamps a frame outside 1 to 32 to the nearest end.
		for (int team = 1; team <= 32; team++) {
			sprite.atlas.Add ("flag" + team.ToString ("00"));
		}
		// The animation reads the names only when RebuildSpriteList copies the atlas.
		sprite.gameObject.AddComponent<UISpriteAnimation> ();
	}

	/// <summary>
	/// Awake runs inside AddComponent while the new object is active, before the children added
	/// after it exist, so scripts that look up these paths can only find them from Start, on the
	/// next Engine.Frame.
	/// </summary>
	static void buildMainMenu ()
	{
		// The menu's music source, which show reports as music.
		at ("UIMenu/Camera").AddComponent<AudioSource> ();
		MainMenu menu = at ("UIMenu/Camera/Anchor/MainMenu").AddComponent<MainMenu> ();
		// Bare objects that the menu finds by path; click reports no active button at one until a
		// script gives it a UIEventListener.
		foreach (string button in new[] { "ButtonHelp", "ButtonSet", "ButtonQuickPlay", "ButtonTournament", "ButtonMoreGame" }) {
			at ("UIMenu/Camera/Anchor/MainMenu/" + button);
		}
		string popup = "Popup/Camera/Anchor/Popup/";
		at (popup + "Help").AddComponent<Help> ();
		at (popup + "Help/ButtonBack");
		at (popup + "Setting").AddComponent<Setting> ();
		at (popup + "Setting/ButtonBack");
		foreach (string row in new[] { "Mode", "Time", "Sound" }) {
			string content = popup + "Setting/LabelContentBg/" + row + "/";
			at (content + "LeftArrow");
			at (content + "RightArrow");
			label (content + row + "Value");
		}
		at (popup + "Tournament").AddComponent<Tournament> ();
		foreach (string part in new[] { "ButtonBack", "ButtonPlay", "LabelContent/ButtonNew", "LabelContent/ProcessBg" }) {
			at (popup + "Tournament/" + part);
		}
		flag (popup + "Tournament/LabelContent/Team1");
		flag (popup + "Tournament/LabelContent/Team2");
		// Wired straight into the menu's field instead of found by path.
		menu.selectTeam = at (popup + "SelectTeam").AddComponent<SelectTeam> ();
		foreach (string part in new[] { "LeftArrow1", "LeftArrow2", "RightArrow1", "RightArrow2", "ButtonBack", "ButtonPlay" }) {
			at (popup + "SelectTeam/" + part);
		}
		flag (popup + "SelectTeam/Team1");
		flag (popup + "SelectTeam/Team2");
	}

	static void buildLoading ()
	{
		GameObject loading = at ("Loading");
		loading.AddComponent<AsyncLoader> ();
		loading.AddComponent<Loading> ();
	}

	static void buildGame ()
	{
		GameObject camera = at ("Camera");
		camera.AddComponent<Camera> ();
		// Camera.main returns the first active object with a Camera, which is how the goal command
		// and the tests reach the match state.
		InGameState_Script inGame = camera.AddComponent<InGameState_Script> ();
		label ("UIGame/Header/Time1");
		for (int side = 1; side <= 2; side++) {
			flag ("UIGame/Header/TitleContent/Team" + side);
			label ("UIGame/Header/TitleContent/Name" + side);
		}
		GameObject header = at ("UIGame/Header");
		header.AddComponent<GameInfo> ();
		// GameInfo and GameTime share the header object.
		GameTime time = header.AddComponent<GameTime> ();

		// Each panel goes into GameTime's field and a local in one statement; GameOver also gets
		// the result label and the match state that holds the score.
		GameOver gameOver = time.gameOver = at ("UIGame/GameOver").AddComponent<GameOver> ();
		gameOver.result = label ("UIGame/GameOver/Result");
		gameOver.inGame = inGame;
		gameOver.mainButton = at ("UIGame/GameOver/ButtonMain");
		gameOver.restartButton = at ("UIGame/GameOver/ButtonRestart");
		HalfMatch halfMatch = time.halfMatch = at ("UIGame/HalfMatch").AddComponent<HalfMatch> ();
		halfMatch.mainButton = at ("UIGame/HalfMatch/ButtonMain");
		halfMatch.resumeButton = at ("UIGame/HalfMatch/ButtonResume");
		GamePause gamePause = time.gamePause = at ("UIGame/GamePause").AddComponent<GamePause> ();
		gamePause.mainButton = at ("UIGame/GamePause/ButtonMain");
		gamePause.restartButton = at ("UIGame/GamePause/ButtonRestart");
		gamePause.resumeButton = at ("UIGame/GamePause/ButtonResume");

		// The map's bounds are the pitch, 105 by 68 around the centre spot.
		GameObject map = at ("UIGame/Minimap");
		// These bounds give extents (52.5, 0, 34), min (-52.5, 0, -34) and max (52.5, 0, 34).
		map.AddComponent<NJGMapBase> ().bounds = new Bounds (new Vector3 (0, 0, 0), new Vector3 (105, 0, 68));
		map.AddComponent<NJGFOW> ();
		map.AddComponent<UIMiniMapBase> ();
		map.AddComponent<UIMapAlignChanger> ();
		map.AddComponent<UIMapControlFOW> ();
		label ("UIGame/Minimap/Bounds").gameObject.AddComponent<UILabelDebug> ();
	}

	/// <summary>
	/// Registers the scenes and opens the main menu, as the player does at launch.
	/// </summary>
	public static void start ()
	{
		// Engine.Frame calls the builder named by each load that LoadLevel or
		// LoadLevelAdditiveAsync queued.
		Engine.scenes ["MainMenu"] = buildMainMenu;
		Engine.scenes ["Loading"] = buildLoading;
		Engine.scenes ["Game"] = buildGame;
		// LoadLevel only queues the load: the first frame clears the roots and builds the menu at
		// its end, and the second runs Start on the new behaviours, then FixedUpdate and Update.
		Application.LoadLevel ("MainMenu");
		Engine.Frame ();
		Engine.Frame ();
	}

	static string pathOf (Transform t)
	{
		// Joins names from the root down with '/', the form that click and GameObject.Find take.
		return t.parent == null ? t.gameObject.name : pathOf (t.parent) + "/" + t.gameObject.name;
	}

	public static void run (string line)
	{
		// A split count of 2 keeps any further spaces in the argument; a line with no space gives
		// an empty argument.
		string[] words = line.Trim ().Split (' ', 2);
		string argument = words.Length > 1 ? words [1] : "";
		switch (words [0]) {
		case "click":
			// GameObject.Find skips objects that are not active themselves, so a button on a
			// hidden popup cannot be clicked.
			GameObject target = GameObject.Find (argument);
			UIEventListener listener = target == null ? null : target.GetComponent<UIEventListener> ();
			if (listener == null) {
				Console.WriteLine ("no active button at " + argument);
				return;
			}
			// A listener without a handler still costs a frame.
			if (listener.onClick != null) {
				listener.onClick (target);
			}
			Engine.Frame ();
			break;
		case "key":
			// Enum.Parse throws on an unknown name; otherwise the key counts as pressed during
			// this one frame, which clears it at its end.
			Engine.keys.Add (Enum.Parse<KeyCode> (argument));
			Engine.Frame ();
			break;
		case "frames":
			// Stops early once the game quits, as OnQuit on the ad facade makes it do.
			for (int n = int.Parse (argument); n > 0 && !Engine.quit; n--) {
				Engine.Frame ();
			}
			break;
		case "goal":
			// Outside the Game scene no object has a Camera, so this throws and Main prints the
			// exception.
			InGameState_Script inGame = Camera.main.GetComponent<InGameState_Script> ();
			// Any argument other than local scores for the visiting side.
			if (argument == "local") {
				inGame.score_local++;
			} else {
				inGame.score_visiting++;
			}
			break;
		case "show":
			// Parents come before their children; an object with several of these components
			// prints one line for each.
			foreach (GameObject o in Engine.Objects ().Where (o => o.activeInHierarchy)) {
				string path = pathOf (o.transform);
				UILabel text = o.GetComponent<UILabel> ();
				UISprite sprite = o.GetComponent<UISprite> ();
				AudioSource music = o.GetComponent<AudioSource> ();
				if (text != null) {
					Console.WriteLine ("label " + path + ": " + text.text.Replace ("\n", " | "));
				}
				if (sprite != null) {
					Console.WriteLine ("sprite " + path + ": " + sprite.spriteName + " " + sprite.width + "x" + sprite.height);
				}
				if (o.GetComponent<UIEventListener> () != null) {
					Console.WriteLine ("button " + path);
				}
				if (music != null) {
					// Mute wins over playing.
					Console.WriteLine ("music: " + (music.mute ? "muted" : music.isPlaying ? "playing" : "stopped"));
				}
			}
			break;
		default:
			Console.WriteLine ("commands: click PATH, key NAME, frames N, goal local|visiting, show");
			break;
		}
	}

	static void Main ()
	{
		start ();
		string line;
		// Reads until input ends or the game quits; an exception from one command is printed as
		// its type and message, and the loop goes on.
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			try {
				run (line);
			} catch (Exception e) {
				Console.WriteLine (e.GetType ().Name + ": " + e.Message);
			}
		}
	}
}
