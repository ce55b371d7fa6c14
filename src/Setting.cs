/*
 * Settings popup that keeps difficulty, match time and sound as statics, so the values last across
 * reopenings and other classes can read them. Start finds the child arrows and labels plus the
 * menu camera's AudioSource, writes the labels from the current statics and wires the clicks. Each
 * arrow moves its setting one step without wrapping. It updates the label together with a linked
 * value: playerStrong, GameTime.totalTime or the background audio's mute.
 */
using UnityEngine;

public class Setting : BaseUI {

	public static Mode modeValue = Mode.EASY;
	public static Times timeValue = Times.SHORT;
	public static bool soundValue = true;
	/// <summary>
	/// Paired with modeValue as EASY 1.3, MEDIUM 1 and HARD 0.9, so the default matches EASY.
	/// </summary>
	public static float playerStrong = 1.3f;

	private GameObject leftArrowTime;
	private GameObject rightArrowTime;
	private GameObject leftArrowMode;
	private GameObject rightArrowMode;
	private GameObject leftArrowSound;
	private GameObject rightArrowSound;

	private UILabel timeValueLabel;
	private UILabel modeValueLabel;
	private UILabel soundValueLabel;

	//BgMusic
	public AudioSource bgAudio;

	public enum Mode{//优先选用Enum关键词，不呢使用const int..暂时没找到区别
		EASY,MEDIUM,HARD
	}
	
	public enum Times{
		/// <summary>
		/// Each member's value equals both the number shown on the label and the GameTime.totalTime
		/// that gets set for it.
		/// </summary>
		SHORT = 10,
		MEDIUM = 30,
		LONG = 50
	}
	private void findComponent(){
		leftArrowMode = transform.Find("LabelContentBg/Mode/LeftArrow").gameObject;
		rightArrowMode = transform.Find("LabelContentBg/Mode/RightArrow").gameObject;

		leftArrowSound = transform.Find("LabelContentBg/Sound/LeftArrow").gameObject;
		rightArrowSound = transform.Find("LabelContentBg/Sound/RightArrow").gameObject;

		leftArrowTime = transform.Find("LabelContentBg/Time/LeftArrow").gameObject;
		rightArrowTime = transform.Find("LabelContentBg/Time/RightArrow").gameObject;

		timeValueLabel = transform.Find("LabelContentBg/Time/TimeValue").gameObject.GetComponent<UILabel>();
		modeValueLabel = transform.Find("LabelContentBg/Mode/ModeValue").gameObject.GetComponent<UILabel>();
		soundValueLabel = transform.Find("LabelContentBg/Sound/SoundValue").gameObject.GetComponent<UILabel>();

		// Found by an absolute path outside this object's hierarchy, so the sound arrows act on
		// the menu camera's audio.
		bgAudio = GameObject.Find("UIMenu/Camera").GetComponent<AudioSource>();
	}

	/// <summary>
	/// Only refreshes the labels from the statics; the linked values are set only by the arrow
	/// handlers.
	/// </summary>
	private void initComponent(){
		initMode();
		initTime();
		initSound();
	}

	private void initMode(){
		if(modeValue == Mode.EASY){
			modeValueLabel.text = "EASY";
		}else if(modeValue == Mode.MEDIUM){
			modeValueLabel.text = "MEDIUM";
		}else{
			modeValueLabel.text = "HARD";
		}
	}

	private void initTime(){
		if(timeValue == Times.SHORT){
			timeValueLabel.text = "10";
		}else if(timeValue == Times.MEDIUM){
			timeValueLabel.text = "30";
		}else{
			timeValueLabel.text = "50";
		}
	}

	private void initSound(){
		if(soundValue){
			soundValueLabel.text = "ON";
		}else{
			soundValueLabel.text = "OFF";
		}
	}

	private void addListener(){
		// The Back button is looked up by absolute scene path rather than under this transform.
		GameObject back = GameObject.Find("Popup/Camera/Anchor/Popup/Setting/ButtonBack");
		UIEventListener.Get(back).onClick += backButtonClick;
		UIEventListener.Get(leftArrowMode).onClick += modeLeftClick;
		UIEventListener.Get(leftArrowSound).onClick += soundLeftClick;
		UIEventListener.Get(leftArrowTime).onClick += timeLeftClick;
		UIEventListener.Get(rightArrowMode).onClick += modeRightClick;
		UIEventListener.Get(rightArrowSound).onClick += soundRightClick;
		UIEventListener.Get(rightArrowTime).onClick += timeRightClick;
	}

	private void backButtonClick(GameObject obj){
		hide();
		MainMenu.buttonActive = true;
		// Runs after any change the time arrows made to GameTime.totalTime while the popup was
		// open.
		GameTime.setShowTimeFrequency();
	}

	private void modeLeftClick(GameObject obj){
		// Left steps toward EASY, going HARD to MEDIUM to EASY; on EASY the click does nothing.
		if(modeValue == Mode.HARD)
		{
			modeValueLabel.text = "MEDIUM";
			Setting.playerStrong = 1;
			modeValue = Mode.MEDIUM;
		}
		else if(modeValue == Mode.MEDIUM)
		{
			modeValueLabel.text = "EASY";
			Setting.playerStrong = 1.3f;
			modeValue = Mode.EASY;
		}
	}

	private void modeRightClick(GameObject obj){
		if(modeValue == Mode.EASY)
		{
			modeValueLabel.text = "MEDIUM";
			modeValue = Mode.MEDIUM;
			Setting.playerStrong = 1;
		}
		else if(modeValue == Mode.MEDIUM)
		{
			modeValueLabel.text = "HARD";	
			modeValue = Mode.HARD;
			Setting.playerStrong = 0.9f;
		}
	}

	/// <summary>
	/// Left shortens the match from 50 to 30 to 10 and stops at SHORT; timeRightClick goes the
	/// other way and stops at LONG.
	/// </summary>
	private void timeLeftClick(GameObject obj){
		if(timeValue == Times.LONG)
		{
			timeValue = Times.MEDIUM;
			timeValueLabel.text = "30";
			GameTime.totalTime = 30;
		}
		else if(timeValue == Times.MEDIUM)
		{
			timeValue = Times.SHORT;
			timeValueLabel.text = "10";
			GameTime.totalTime = 10;
		}
	}

	private void timeRightClick(GameObject obj){
		if(timeValue == Times.MEDIUM)
		{
			timeValue = Times.LONG;
			timeValueLabel.text = "50";
			GameTime.totalTime = 50;
		}
		else if(timeValue == Times.SHORT)
		{
			timeValue = Times.MEDIUM;
			timeValueLabel.text = "30";
			GameTime.totalTime = 30;
		}
	}

	private void soundLeftClick(GameObject obj){
		if(!soundValue)
		{
			soundValue = true;
			soundValueLabel.text = "ON";
			bgAudio.mute = false;
			// Play is called as well as unmuting, so the music starts again even if it had been
			// stopped.
			bgAudio.Play();
		}
	}

	private void soundRightClick(GameObject obj){
		if(soundValue)
		{
			soundValue = false;
			soundValueLabel.text = "OFF";
			// Muting leaves the source playing silently.
			bgAudio.mute = true;
		}
	}

	// Use this for initialization
	void Start () {
		findComponent();
		initComponent();
		addListener();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
