/*
 * Pressing the change key sets the minimap pivot to a random Pivot value.
 */
using UnityEngine;
using System;
using NJG;

public class UIMapAlignChanger : MonoBehaviour {

	NJG.UIMiniMapBase map;
	string[] mPivots;
	public KeyCode changeKey = KeyCode.P;

	void Start () {
		map = UIMiniMapBase.inst;
		mPivots = Enum.GetNames(typeof(UIMapBase.Pivot));

	}
	
	void Update () {
		if(map == null) return;

		if(Input.GetKeyDown(changeKey))
		{
			// Integer Range excludes its upper bound, so the index always falls inside mPivots,
			// and the same pivot can be picked again.
			map.pivot = (UIMapBase.Pivot)Enum.Parse(typeof(UIMapBase.Pivot),
			                  mPivots[UnityEngine.Random.Range(0, mPivots.Length)]);
		}
	}
}
