using UnityEngine;

public class UIControl : MonoBehaviour {

	/// <summary>
	/// True for a free single match; false means SelectTeam is driven by the tournament.
	/// </summary>
	public static bool quickPlay = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
