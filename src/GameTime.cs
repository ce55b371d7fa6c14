/*
 * Runs the match clock. FixedUpdate counts fixed steps and advances a shown minute every
 * showTimeFrequency steps, stopping time at half time and full time.
 */
using UnityEngine;

public class GameTime : MonoBehaviour
{
	public static int totalTime = 10;

	public static bool refreshTime = true;

	public static int showTimeFrequency;

	public static void setShowTimeFrequency ()
	{
		// Example: totalTime 10 gives 10*60/90 ≈ 6.67 real seconds per shown minute. Divided by
		// 0.02 that gives 333, minus 1 is 332 steps.
		float showTime = totalTime * 60 / 90.0f;
		showTimeFrequency = (int)(showTime / 0.02) - 1;
	}

	public GameOver gameOver;

	public HalfMatch halfMatch;

	public GamePause gamePause;

	public UILabel timeLabel;

	public int timer, currentTime;

	public void findGameObject ()
	{
		timeLabel = transform.Find ("Time1").gameObject.GetComponent<UILabel> ();
	}

	// Use this for initialization
	void Start ()
	{
		findGameObject ();
		setShowTimeFrequency ();
		showCurrentTime ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape is also the Android back key; pausing stops time until the pause panel resumes.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Time.timeScale = 0.0f;
			gamePause.show ();
		}
	}

	void FixedUpdate ()
	{
		if (refreshTime) {
			timer ++;
			// FixedUpdate is not called while timeScale is 0, so the count freezes during pause,
			// half time and full time.
			if (timer % showTimeFrequency == 0) {
				currentTime ++;
				showCurrentTime ();
				gameLogic ();
			}
		}
	}

	public void showCurrentTime ()
	{
		if (currentTime < 10) {
			timeLabel.text = "0" + currentTime;
		} else {
			timeLabel.text = currentTime + "";
		}
	}

	public void gameLogic ()
	{
		if (currentTime == 45) {
			Time.timeScale = 0.0f;
			halfMatch.show ();

		} else if (currentTime == 90) {
			Time.timeScale = 0.0f;
			gameOver.refreshView = true;
			gameOver.show ();
		}
	}
}
