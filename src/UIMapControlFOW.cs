/*
 * Keyboard controls for fog of war: one key toggles it on the map and initialises it when turned
 * on, and another key resets it.
 */
using UnityEngine;
using NJG;

public class UIMapControlFOW : MonoBehaviour {

	public KeyCode enableKey = KeyCode.F;
	public KeyCode resetKey = KeyCode.Z;
	NJGFOW fow;
	NJGMapBase map;

	void Start () {
		map = NJGMapBase.instance;
		fow = NJGFOW.instance;
	}
	
	void Update () {

		// Does nothing unless both instances were found in Start.
		if(fow == null || map == null) return;

		if(Input.GetKeyDown(enableKey)){
			map.fow.enabled = !map.fow.enabled;
			if( map.fow.enabled) NJGFOW.instance.Init();
		}

		if(Input.GetKeyDown(resetKey)) fow.ResetFOW();
	}
}
