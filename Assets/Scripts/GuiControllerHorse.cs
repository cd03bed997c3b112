/*
 * Drives the race screen's panels, score texts and ads. Start clears the static flags inherited
 * from GuiController. Other scripts later set gameOver or missionComplete, and each Update
 * refreshes the texts and lets GameManager open the matching panel. UI buttons call BtnController
 * with a name, and what it does depends on which panels are active at that moment. Time.timeScale
 * is 0 only while paused and is set back to 1 before any reload.
 */
using UnityEngine;
using System.Collections;
using Heyzap;

public class GuiControllerHorse : GuiController
{
	//heyzap
	public  string gameId    = "YOUR_HEYZAP_GAME_ID";
	public  static bool pause = false;
	
	public GameObject loadingPanel; 
	public GameObject ObjectivePanel;//Objective panel object reference to disable on Pause button clicked
	public GameObject GamePlayPanel;
	public GameObject PausePanel;
	public GameObject GameOverPanel;
	public GameObject MissionCompletePanel;
	public string[] message;
	public UnityEngine.UI.Text objectiveText;
	public UnityEngine.UI.Text missionBonusText;
	public UnityEngine.UI.Text timeBonusText;
	public UnityEngine.UI.Text totalScoreText;
	public UnityEngine.UI.Text gameOverReasonText;
	bool isMissionCompleteApear;
	bool isGameOverApear;
	public	 static  bool isPauseOpen;
	public	 static  bool isPauseClose;
	public float letterPause = 0.2f;
	string currentWord = string.Empty;
	
	public AudioClip[] typingSound;
	public GameObject Cam;
	
	void Start ()
	{	
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);	
		GameObject.Find ("AdmobAds").GetComponent<GoogleMobileAdsDemoScript> ().RequestInterstitial ();
		strGameOverReason = "you finished last!!!";
		
		// Caps the stored level at 7, so a saved 9 is rewritten as 7 before TypeText uses it to
		// index message.
		if (PlayerPrefs.GetInt ("SelectLevel") >=7) {
			PlayerPrefs.SetInt ("SelectLevel", 7);
		}
		PlayerPrefs.SetInt("SelectDog" , PlayerSelection_Script.BIKEIndex);
		// Static flags keep their values across Application.LoadLevel, so without this reset a
		// restart would reopen the last game over or mission complete screen at once.
		Time.timeScale = 1;
		pause = false;
		gameOver = false;
		missionComplete = false;
		isMissionCompleteApear = false;
		isGameOverApear = false;
		PlayerPrefs.SetInt ("missionComplete", 0);
	}
	
	/// <summary>
	/// Runs every frame from Update; the flags make sure each screen and its ad are scheduled only
	/// once.
	/// </summary>
	void GameManager()
	{
		if (pause) {
			PausePanel.SetActive(true);
		} else if (gameOver) {
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			Cam.SetActive(true);
			// This flag makes sure the game over screen and its ad are scheduled only once.
			if (!isGameOverApear) {
				isGameOverApear = true;
				Invoke ("GameOverPanel", 2);
				GameOverPanel.SetActive(true);
				
				Invoke ("show_admob", 3);
			}
		} else if (missionComplete) {
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			Cam.SetActive(true);
			if (!isMissionCompleteApear) {
				isMissionCompleteApear = true;
				Invoke ("MissionCompleteDialogueApear", 2);
				
			}
		}
	}
	/// <summary>
	/// In Tournament mode this advances the saved round by one, up to 5: round 3 becomes 4, while 5
	/// or any other value stays as it is. It then shows the panel and an interstitial 3 seconds
	/// later.
	/// </summary>
	void MissionCompleteDialogueApear() {
		if (LevelSelection_Scriptupdate.modeSelection == "Tournament") {
			if (PlayerPrefs.GetInt ("round") == 1) {
				PlayerPrefs.SetInt ("round", 2);
			} else if (PlayerPrefs.GetInt ("round") == 2) {
				PlayerPrefs.SetInt ("round", 3);
			} else if (PlayerPrefs.GetInt ("round") == 3) {
				PlayerPrefs.SetInt ("round", 4);
			} else if (PlayerPrefs.GetInt ("round") == 4) {
				PlayerPrefs.SetInt ("round", 5);
			}
			Debug.Log ("Complete Round :" + PlayerPrefs.GetInt ("round"));
		}
		MissionCompletePanel.SetActive(true);
		Invoke ("show_admob", 3);
	}
	
	void show_admob() {
		GameObject.Find ("AdmobAds").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
	}
	
	/// <summary>
	/// Appends one letter of this level's message to currentWord per step, waiting a frame and then
	/// letterPause seconds; a 10-letter message at 0.2 takes at least 2 seconds.
	/// </summary>
	IEnumerator TypeText()
	{
		foreach (char letter in message[PlayerPrefs.GetInt ("SelectLevel")].ToCharArray()) {
			currentWord += letter;
			if (ActiveObjects.activewait == false) {
				if (currentWord.Length != message[PlayerPrefs.GetInt ("SelectLevel")].Length) {
					Time.timeScale = 1;
				}
				
			}
			yield return 0;
			yield return new WaitForSeconds (letterPause);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The timer is truncated before scaling: 12.7 becomes 12 and shows as 120.
		int b=(int)BombDisposeTimer.activationTime;
		
		timeBonusText.text = (""+(b*10));
		missionBonusText.text = (""+MissionComplete.missionCompleteBonus);
		totalScoreText.text = (""+PlayerPrefs.GetInt ("TotalCoins"));
		gameOverReasonText.text = strGameOverReason;
		GameManager();
	}
	
	/// <summary>
	/// GameObject.Find returns only active objects, so each block runs only while its panel is
	/// shown, and one call can pass through several blocks. Pause activates PausePanel, so the
	/// pause block below also runs, setting isPauseOpen but matching none of its names.
	/// </summary>
	public void BtnController (string btnName)
	{
		//When game controll panel loaded pause button pressed
		if (GameObject.Find ("GamePlayPanel")) {
			if (btnName == "Pause") {
				isPauseOpen = true;//Now pause panel is active
				GamePlayPanel.SetActive(false);
				PausePanel.SetActive(true);
				pause = true; 
				// Stops scaled time, which also holds back Invoke calls until Resume sets it back
				// to 1.
				Time.timeScale = 0;
				//Heyzap Start
				if (HZInterstitialAd.IsAvailable ()) {
					HZVideoAd.Show ();
					Debug.Log ("Heyzapp Shown!");
				} else
					HZInterstitialAd.Show ();
				
				//End Heyzap
				
			}
		}
		// when the game over penel loadeda following controller
		if (GameObject.Find ("GameOverPanel")) {
			if (btnName == "Restart") {
				Time.timeScale = 1;
				Application.LoadLevel (Application.loadedLevel);
				loadingPanel.SetActive(true);
			} else if (btnName == "Menu") {
				
				LevelSelection_Scriptupdate.loadedLevelName = "Menu";
				loadingPanel.SetActive(true);
			}
		}
		// when the pause penel loaded following controller
		if (GameObject.Find ("PausePanel")) {
			isPauseOpen = true; //now pause panel is active
			if (btnName == "Resume") {
				pause = false;
				GamePlayPanel.SetActive(true);
				PausePanel.SetActive(false);
				Time.timeScale = 1;
			} else if (btnName == "Restart") {
				Time.timeScale = 1;
				Application.LoadLevel (Application.loadedLevel);
				loadingPanel.SetActive(true);
			} else if (btnName == "Menu") {
				Time.timeScale = 1;//important to call other scenes
				LevelSelection_Scriptupdate.loadedLevelName = "Menu";
				loadingPanel.SetActive(true);
			}
		}
		//when the mission complete loaded or level clear
		if (GameObject.Find ("MissionCompletePanel")) {
			if (btnName == "Next") {
				Time.timeScale = 1;
				// Next reloads the same scene; the tournament round saved in
				// MissionCompleteDialogueApear is what differs between runs.
				Application.LoadLevel (Application.loadedLevel);
				loadingPanel.SetActive(true);
			} else if (btnName == "Menu") {
				LevelSelection_Scriptupdate.loadedLevelName = "Menu";
				loadingPanel.SetActive(true);
			}
		}
	}
}
