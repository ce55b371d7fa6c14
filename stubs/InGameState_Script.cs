// Stand-in for the match engine (players, ball, goals): only the match state and the score that
// the panels read and set.
using UnityEngine;

public class InGameState_Script : MonoBehaviour
{
	public enum InGameState
	{
		PLAYING, GOAL
	}

	public InGameState state;

	public int score_local, score_visiting;
}
