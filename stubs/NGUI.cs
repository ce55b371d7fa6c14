// Stand-ins for the NGUI widgets that the scripts use: the label, the sprite with its atlas's
// sprite names, the sprite animation that steps through those names, and the click listener.
// They draw nothing.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName;

	public int width, height;

	/// <summary>
	/// The names of the sprites in this sprite's atlas.
	/// </summary>
	public List<string> atlas = new List<string> ();
}

public class UISpriteAnimation : MonoBehaviour
{
	List<string> mSpriteNames = new List<string> ();

	public void RebuildSpriteList ()
	{
		mSpriteNames = new List<string> (GetComponent<UISprite> ().atlas);
	}

	/// <summary>
	/// Frames count from 1; one out of range is kept within the list.
	/// </summary>
	public void gotoAndStop (int frame)
	{
		if (mSpriteNames.Count > 0) {
			GetComponent<UISprite> ().spriteName = mSpriteNames [Math.Clamp (frame, 1, mSpriteNames.Count) - 1];
		}
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate (GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get (GameObject go)
	{
		return go.GetComponent<UIEventListener> () ?? go.AddComponent<UIEventListener> ();
	}
}
