using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test drives the start as a player does. The scripts keep static state across scenes, so
/// every test begins a fresh start with the defaults that it relies on.
/// </summary>
public abstract class Start
{
	protected const string Menu = "UIMenu/Camera/Anchor/MainMenu/";

	protected const string Popup = "Popup/Camera/Anchor/Popup/";

	protected const string Pick = Popup + "SelectTeam/";

	protected StringWriter log;

	protected Start ()
	{
		begin ();
	}

	protected void begin ()
	{
		log = new StringWriter ();
		Console.SetOut (log);
		Engine.roots.Clear ();
		Engine.quit = false;
		Time.timeScale = 1;
		MainMenu.buttonActive = true;
		UIControl.quickPlay = true;
		Setting.soundValue = true;
		Setting.modeValue = Setting.Mode.EASY;
		Setting.playerStrong = 1.3f;
		Setting.timeValue = Setting.Times.SHORT;
		GameTime.totalTime = 10;
		Tournament.playerIndex = 1;
		Tournament.opponentIndex = 0;
		Tournament.tournamentProcess = 0;
		Host.start ();
	}

	protected static void run (params string[] lines)
	{
		foreach (string line in lines) {
			Host.run (line);
		}
	}

	/// <summary>
	/// The component on the active object at this path, or null where the object is hidden.
	/// </summary>
	protected static T at<T> (string path) where T : Component
	{
		GameObject found = GameObject.Find (path);
		return found == null ? null : found.GetComponent<T> ();
	}

	protected static bool shown (string path)
	{
		return GameObject.Find (path) != null;
	}

	protected static string text (string path)
	{
		return at<UILabel> (path).text;
	}

	protected static string flag (string path)
	{
		return at<UISprite> (path).spriteName;
	}
}
