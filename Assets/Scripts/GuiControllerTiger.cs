using UnityEngine;
using System.Collections;
using Heyzap;

public class GuiControllerTiger : GuiController
{
	//heyzap
	public  string gameId    = "YOUR_HEYZAP_GAME_ID";
	/// <summary>
	/// Uses the same flags and flow as the horse controller: the race flags are GuiController's,
	/// and pause is its own.
	/// </summary>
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
	public	UnityEngine.UI.Text gameOverReasonText;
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
		
		// SelectLevel is capped at 7 and is used to index message.
		if (PlayerPrefs.GetInt ("SelectLevel") >=7) {
			PlayerPrefs.SetInt ("SelectLevel", 7);
		}
		PlayerPrefs.SetInt("SelectDog" , PlayerSelection_Script.BIKEIndex);
		Time.timeScale = 1;
		pause = false;
		gameOver = false;
		missionComplete = false;
		isMissionCompleteApear = false;
		isGameOverApear = false;
		PlayerPrefs.SetInt ("missionComplete", 0);
	}
	
	void GameManager()
	{
		if (pause) {
			PausePanel.SetActive(true);
		} else if (gameOver) {
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			Cam.SetActive(true);
			// Makes sure the screen and its ad are scheduled only once for each scene load.
			if (!isGameOverApear) {
				isGameOverApear = true;
				// No method by this name exists, so this Invoke does nothing.
				Invoke ("GameOverPanel", 2);
				GameOverPanel.SetActive(true);
				
				Invoke ("show_admob", 3);
			}
		} else if (missionComplete) {
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			Cam.SetActive(true);
			// Makes sure the dialogue is scheduled only once for each scene load.
			if (!isMissionCompleteApear) {
				isMissionCompleteApear = true;
				Invoke ("MissionCompleteDialogueApear", 2);
				
			}
		}
	}
	void MissionCompleteDialogueApear()
	{
		if (LevelSelection_Scriptupdate.modeSelection == "Tournament") {
			// Raises the saved round from 1 to 4 by one, so it never goes past 5.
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
	
	void show_admob()
	{
		GameObject.Find ("AdmobAds").GetComponent<GoogleMobileAdsDemoScript> ().ShowInterstitial ();
	}
	
	IEnumerator TypeText()
	{
		foreach (char letter in message[PlayerPrefs.GetInt ("SelectLevel")].ToCharArray()) {
			currentWord += letter;
			if (ActiveObjects.activewait == false) {
				if (currentWord.Length != message[PlayerPrefs.GetInt ("SelectLevel")].Length) {
					Time.timeScale = 1;
				}
				
			}
			// The letter delay runs on scaled time, so it stops while the game is paused.
			yield return 0;
			yield return new WaitForSeconds (letterPause);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The time is truncated before the times-10 bonus, so 7.6 becomes 70.
		int b=(int)BombDisposeTimer.activationTime;
		
		timeBonusText.text = (""+(b*10));
		missionBonusText.text = (""+MissionComplete.missionCompleteBonus);
		totalScoreText.text = (""+PlayerPrefs.GetInt ("TotalCoins"));
		gameOverReasonText.text = strGameOverReason;
		GameManager();
	}
	
	public void BtnController (string btnName)
	{
		//When game controll panel loaded pause button pressed
		if (GameObject.Find ("GamePlayPanel")) {
			if (btnName == "Pause") {
				isPauseOpen = true;//Now pause panel is active
				GamePlayPanel.SetActive(false);
				PausePanel.SetActive(true);
				pause = true; 
				// Everything that leaves the pause screen sets the time scale back to 1.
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
				// A scene loaded while the time scale is 0 would start frozen.
				Time.timeScale = 1;//important to call other scenes
				LevelSelection_Scriptupdate.loadedLevelName = "Menu";
				loadingPanel.SetActive(true);
			}
		}
		//when the mission complete loaded or level clear
		if (GameObject.Find ("MissionCompletePanel")) {
			// Next reloads the same scene, and tournament progress comes from the saved round.
			if (btnName == "Next") {
				Time.timeScale = 1;
				Application.LoadLevel (Application.loadedLevel);
				loadingPanel.SetActive(true);
			} else if (btnName == "Menu") {
				LevelSelection_Scriptupdate.loadedLevelName = "Menu";
				loadingPanel.SetActive(true);
			}
		}
	}
}
