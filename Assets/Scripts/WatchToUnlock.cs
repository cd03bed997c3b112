/*
 * Drives a menu scene that unlocks gear, race modes and hurdle levels through rewarded video ads,
 * and also handles coin bonuses and panel switching. UI buttons call the public methods, which
 * record the chosen target in the static str and then start an ad through Unity Ads (ShowAd) or
 * Heyzap (ShowVidHeyzap). When an ad finishes, both reward paths read str, add coins, write an
 * unlock flag of 1 to PlayerPrefs and hide the matching lock overlay. Every frame, Update re-reads
 * those PlayerPrefs flags so overlays stay hidden even when the scene is reloaded. Overlays are
 * hidden and shown by setting RectTransform scale rather than by deactivating objects, because
 * GameObject.Find cannot locate inactive objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;

public class WatchToUnlock : MonoBehaviour {

	/// <summary>
	/// Pending reward target, compared against unlock names such as "Lock1" and "BetModeUnlock"
	/// when an ad completes. It is static, so all instances share it and it keeps its value across
	/// scene loads until Start clears it.
	/// </summary>
	public static string str;
	public static string racetype;
	public GameObject popup;
	public GameObject gamemode;
	public GameObject mainmenu;

	/// <summary>
	/// Per-item toggle state for the Glasses, Shoes and Waist buttons, which decides whether they
	/// store 1 or 2. All four flags start false because Start resets them.
	/// </summary>
	public static bool glasses, shoes, vests, toogle;

	// Use this for initialization
	void Start () {

		// The three mode selections return to 0 each time this menu starts, so a mode picked
		// earlier does not carry into the next session.
		PlayerPrefs.SetInt ("BetMode", 0);
		PlayerPrefs.SetInt ("HurdleMode", 0);
		PlayerPrefs.SetInt ("TrainningSession", 0);

		Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);

		str = null;
		racetype = null;
		glasses= false;
		shoes= false;
		vests= false;
		toogle = false;

		Heyzap.HZIncentivizedAd.Fetch ();

		// The hurdle detection counter goes back to 1 whenever the menu loads.
		HurdleDetection.num = 1f;
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the loop inside
		// EnableButtons does not execute and every level button stays in its default state.
		EnableButtons ();

		if (GameObject.Find ("banner")) {
			GameObject.Find ("banner").GetComponent<GoogleMobileAdsDemoScript> ().RequestBanner ();
		}
		ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.HomeScreen);


	}

	void EnableButtons()
	{
		// The bound is inclusive. For example, a HurdleLevel of 3 enables Button1, Button2 and
		// Button3. Each ButtonN up to that level must exist in the scene and have at least one
		// child, because the Find results are used without a null check.
		for (int i = 1; i <= PlayerPrefs.GetInt ("HurdleLevel"); i++) {
			
			if (GameObject.Find ("Button" + i).GetComponent<Button> ()) {
				GameObject.Find ("Button" + i).GetComponent<Button> ().interactable = true;
			}


			// The button's first child is collapsed to zero scale, which removes its overlay while
			// the button itself remains clickable.
			if (GameObject.Find ("Button" + i).transform.GetChild (0)) {
				(GameObject.Find ("Button" + i).transform.GetChild (0).GetComponent<RectTransform> ()).localScale = 
					new Vector2 (0, 0);
			}

		}
	}

	// Update is called once per frame
	void Update () {

		// The coin labels are refreshed every frame, so any PlayerPrefs change to TotalCoins, such
		// as an ad reward or a bonus, shows up without an explicit UI update.
		if (GameObject.Find ("earnedcash")) {
			GameObject.Find ("earnedcash").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
		}

		if (GameObject.Find ("bonus")) {
			GameObject.Find ("bonus").GetComponent<Text> ().text = PlayerPrefs.GetInt ("TotalCoins").ToString ();
		}
				
	
		// An unlock flag equal to 1 means the item is permanently unlocked. A missing key reads as
		// 0, which keeps the lock overlay visible. The same check-and-hide pattern repeats below
		// for every unlock key.
		if (PlayerPrefs.GetInt ("Lock1") == 1) {
			if (GameObject.Find ("Lock1")) {
				GameObject.Find ("Lock1").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}
		

			if (GameObject.Find ("dummy1")) {
				GameObject.Find ("dummy1").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}

			if (GameObject.Find ("Glasses")) {
				GameObject.Find ("Glasses").GetComponent<Button> ().interactable = true;
			}


		}

		if (PlayerPrefs.GetInt ("Lock2") == 1) {
			if (GameObject.Find ("Lock2")) {
				GameObject.Find ("Lock2").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}


			if (GameObject.Find ("dummy2")) {
				GameObject.Find ("dummy2").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}

			if (GameObject.Find ("Waist")) {
				GameObject.Find ("Waist").GetComponent<Button> ().interactable = true;
			}
		}
	
		if (PlayerPrefs.GetInt ("Lock3") == 1) {
			if (GameObject.Find ("Lock3")) {
				GameObject.Find ("Lock3").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}


			if (GameObject.Find ("dummy3")) {
				GameObject.Find ("dummy3").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}

			if (GameObject.Find ("Shoes")) {
				GameObject.Find ("Shoes").GetComponent<Button> ().interactable = true;
			}
		}

		// For these mode unlocks the overlay object has the same name as its PlayerPrefs key,
		// which is also the string that Unlock stores in str.
		if (PlayerPrefs.GetInt ("TournamentUnlock") == 1) {
			if (GameObject.Find ("TournamentUnlock")) {
				GameObject.Find ("TournamentUnlock").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}

		}
		if (PlayerPrefs.GetInt ("horsevsdogUnlock") == 1) {
			if (GameObject.Find ("horsevsdogUnlock")) {
				GameObject.Find ("horsevsdogUnlock").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}
			
		}

		if (PlayerPrefs.GetInt ("TigervsdogUnlock") == 1) {
			if (GameObject.Find ("TigervsdogUnlock")) {
				GameObject.Find ("TigervsdogUnlock").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}
			
		}

		if (PlayerPrefs.GetInt ("BetModeUnlock") == 1) {
			if (GameObject.Find ("BetModeUnlock")) {
				GameObject.Find ("BetModeUnlock").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}
			
		}
		if (PlayerPrefs.GetInt ("HurdleModeUnlock") == 1) {
			if (GameObject.Find ("HurdleModeUnlock")) {
				GameObject.Find ("HurdleModeUnlock").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}
			
		}
		if (PlayerPrefs.GetInt ("TrainningUnlock") == 1) {
			if (GameObject.Find ("TrainningUnlock")) {
				GameObject.Find ("TrainningUnlock").GetComponent<RectTransform> ().localScale =
					new Vector2 (0, 0);
			}
			
		}

		if (Input.GetKeyUp (KeyCode.Escape)) {
			Application.Quit ();
			// These two keys are written right after Quit is requested; Quit does not end the
			// frame immediately.
			PlayerPrefs.SetInt ("Entry", 0);
			PlayerPrefs.SetInt ("MenuCam", 0);
		}

		// A scale of 0.64 means the "video unavailable" notice is showing. While it stays at that
		// scale, a new two-second hide coroutine starts on each frame, and the first one to finish
		// collapses the notice.
		if (GameObject.Find ("failvideo")) {
			if (GameObject.Find ("failvideo").GetComponent<RectTransform> ().localScale.x >= 0.64) {
				StartCoroutine (renable(GameObject.Find ("failvideo")));
			}

		}
	}

	/// <summary>
	/// The callback is attached before Show, so the reward logic runs only through
	/// AdCallbackhanler. If no ad is ready, the failure notice is shown instead and hides itself
	/// after two seconds.
	/// </summary>
	public void ShowAd () {
		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhanler;

		if (Advertisement.IsReady()) {
			Advertisement.Show("rewardedVideo", options);
		}


		else if (GameObject.Find ("failvideo")) {
			GameObject.Find ("failvideo").GetComponent<RectTransform> ().localScale = 
				new Vector2 (0.64f, 0.64f);
			StartCoroutine (renable(GameObject.Find ("failvideo")));
		}



	}

	/// <summary>
	/// Only ShowResult.Finished is handled. Skipped and Failed results grant nothing and leave str
	/// unchanged.
	/// </summary>
	void AdCallbackhanler(ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Ad Finished. Rewarding player...");

			// A str of "FreeCash" earns 50 coins, and any other value, including null, earns 100.
			// For example, Lock("Lock2") followed by Yes and a finished ad adds 100 coins, sets
			// Lock2 and Waist to 1, enables the Waist button and hides the Lock2 overlay.
			if (str == "FreeCash") {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 50);

			} else {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 100);

			}


			if (GameObject.Find ("congo")) {
				
				 GameObject.Find ("congo").GetComponent<RectTransform> ().localScale =
				new Vector2 (0.64f, 0.64f);
			
				StartCoroutine(renable(GameObject.Find ("congo")));

			}



			if (str == "Lock1") {
				if (GameObject.Find ("Glasses")) {
					GameObject.Find ("Glasses").GetComponent<Button> ().interactable = true;
				}

				PlayerPrefs.SetInt ("Lock1", 1);
				PlayerPrefs.SetInt ("Glasses", 1);

				// The overlay object's name must match str exactly, because the object is looked
				// up with that value and used without a null check on the Find result.
				if (GameObject.Find (str).GetComponent<RectTransform> ()) {

					GameObject.Find (str).GetComponent<RectTransform> ().localScale =
						new Vector2 (0, 0);
				}


			}

			if (str == "Lock2") {
				if (GameObject.Find ("Waist")) {
					GameObject.Find ("Waist").GetComponent<Button> ().interactable = true;
				}


				PlayerPrefs.SetInt ("Lock2", 1);
				PlayerPrefs.SetInt ("Waist", 1);


				if (GameObject.Find (str).GetComponent<RectTransform> ()) {

					GameObject.Find (str).GetComponent<RectTransform> ().localScale =
						new Vector2 (0, 0);
				}
			}

			if (str == "Lock3") {
				if (GameObject.Find ("Shoes")) {
					GameObject.Find ("Shoes").GetComponent<Button> ().interactable = true;
				}


				PlayerPrefs.SetInt ("Lock3", 1);

				PlayerPrefs.SetInt ("Shoes", 1);

				if (GameObject.Find (str).GetComponent<RectTransform> ()) {

					GameObject.Find (str).GetComponent<RectTransform> ().localScale =
						new Vector2 (0, 0);
				}
			}

			if (str == "TournamentUnlock") {

				PlayerPrefs.SetInt ("TournamentUnlock", 1);

				if (GameObject.Find (str).GetComponent<RectTransform> ()) {

					GameObject.Find (str).GetComponent<RectTransform> ().localScale =
						new Vector2 (0, 0);
				}
			}
			if (str == "horsevsdogUnlock") {

				PlayerPrefs.SetInt ("horsevsdogUnlock", 1);

				if (GameObject.Find (str).GetComponent<RectTransform> ()) {

					GameObject.Find (str).GetComponent<RectTransform> ().localScale =
						new Vector2 (0, 0);
				}
			}
			if (str == "TigervsdogUnlock") {

				PlayerPrefs.SetInt ("TigervsdogUnlock", 1);

				if (GameObject.Find (str).GetComponent<RectTransform> ()) {

					GameObject.Find (str).GetComponent<RectTransform> ().localScale =
						new Vector2 (0, 0);
				}
			}
			if (str == "BetModeUnlock") {

				PlayerPrefs.SetInt ("BetModeUnlock", 1);

				if (GameObject.Find (str).GetComponent<RectTransform> ()) {

					GameObject.Find (str).GetComponent<RectTransform> ().localScale =
						new Vector2 (0, 0);
				}
			}
			if (str == "HurdleModeUnlock") {

				PlayerPrefs.SetInt ("HurdleModeUnlock", 1);

				if (GameObject.Find (str).GetComponent<RectTransform> ()) {

					GameObject.Find (str).GetComponent<RectTransform> ().localScale =
						new Vector2 (0, 0);
				}
			}
			if (str == "TrainningUnlock") {

				PlayerPrefs.SetInt ("TrainningUnlock", 1);

				if (GameObject.Find (str).GetComponent<RectTransform> ()) {

					GameObject.Find (str).GetComponent<RectTransform> ().localScale =
						new Vector2 (0, 0);
				}
			}
			// An analytics event is sent only for finished ads, and it records the coin total
			// after the reward has been added.
			Video_Event ();
			break;

		}
	}

	/// <summary>
	/// Waits two seconds of scaled time and then hides the object by collapsing its scale to zero.
	/// If Time.timeScale is 0, the wait never ends.
	/// </summary>
	IEnumerator renable (GameObject obj)
	{
		yield return new WaitForSeconds (2f);

		obj.GetComponent<RectTransform> ().localScale =
			new Vector2 (0, 0);
	}

	public void Shoes()
	{
		// This sets str to "Shoes", which is not an unlock name, so a reward that follows only
		// grants the default 100 coins.
		str = "Shoes";

		// Each item flips its own flag. With the flag true the value 1 is stored, otherwise 2.
		// Start resets the flags to false, so the first tap on an item stores 1.
		shoes = !shoes;

		if (!shoes) {
			PlayerPrefs.SetInt ("Shoes", 2);

		} else {
			PlayerPrefs.SetInt ("Shoes", 1);

		}

		// The selected item's color panel is shown at full scale, while the other two panels get
		// an x scale of 0, which hides them horizontally. Glasses and Waist follow the same
		// pattern with their own panel.
		if (GameObject.Find ("ShoesColors")) {
			GameObject.Find ("ShoesColors").GetComponent<RectTransform> ().localScale =
				new Vector2 (1, 1);
		}

		if (GameObject.Find ("GlassesColors")) {
			GameObject.Find ("GlassesColors").GetComponent<RectTransform> ().localScale =
				new Vector2 (0, 1);
		}

		if (GameObject.Find ("WaistColors")) {
			GameObject.Find ("WaistColors").GetComponent<RectTransform> ().localScale =
				new Vector2 (0, 1);
		}

	}

	public void Glasses()
	{
		str = "Glasses";

		// The stored value alternates with each tap: 1, then 2, then 1 again. The Lock1 reward
		// also writes 1 here without changing this flag.
		glasses = !glasses;

		if (!glasses) {
			PlayerPrefs.SetInt ("Glasses", 2);

		} else {
			PlayerPrefs.SetInt ("Glasses", 1);

		}


		if (GameObject.Find ("GlassesColors")) {
			GameObject.Find ("GlassesColors").GetComponent<RectTransform> ().localScale =
				new Vector2 (1, 1);
		}

		if (GameObject.Find ("ShoesColors")) {
			GameObject.Find ("ShoesColors").GetComponent<RectTransform> ().localScale =
				new Vector2 (0, 1);
		}

		if (GameObject.Find ("WaistColors")) {
			GameObject.Find ("WaistColors").GetComponent<RectTransform> ().localScale =
				new Vector2 (0, 1);
		}
	}

	public void Waist()
	{
		str = "Waist";

		vests = !vests;

		if (!vests) {
			PlayerPrefs.SetInt ("Waist", 2);

		} else {
			PlayerPrefs.SetInt ("Waist", 1);

		}

		if (GameObject.Find ("WaistColors")) {
			GameObject.Find ("WaistColors").GetComponent<RectTransform> ().localScale =
				new Vector2 (1, 1);
		}

		if (GameObject.Find ("GlassesColors")) {
			GameObject.Find ("GlassesColors").GetComponent<RectTransform> ().localScale =
				new Vector2 (0, 1);
		}

		if (GameObject.Find ("ShoesColors")) {
			GameObject.Find ("ShoesColors").GetComponent<RectTransform> ().localScale =
				new Vector2 (0, 1);
		}
	}

	/// <summary>
	/// This records which lock the popup refers to, so that Yes then plays an ad whose reward
	/// unlocks exactly that item. Only Lock1, Lock2 and Lock3 change the detail text; any other
	/// name leaves the previous text in place.
	/// </summary>
	public void Lock(string button_name)
	{

		str = button_name;
		popup.SetActive (true);

		if (str == "Lock1" && GameObject.Find ("InventoryDetails")) {

			GameObject.Find ("InventoryDetails").GetComponent<Text> ().text = "Goggles...!!!\nHelp dog run faster and save dog's eyes from dust.";
		}

		if (str == "Lock2" && GameObject.Find ("InventoryDetails")) {
			GameObject.Find ("InventoryDetails").GetComponent<Text> ().text = "Vest...!!!\nVest is great for chest support.";
		}

		if (str == "Lock3" && GameObject.Find ("InventoryDetails")) {
			GameObject.Find ("InventoryDetails").GetComponent<Text> ().text = "Shoes...!!!\nTo protect dog's feet and to get more speed.";
		}

	}

	public void No()
	{
		popup.SetActive (false);
	}

	/// <summary>
	/// The popup closes before the ad is shown, and str still holds the value that Lock stored.
	/// </summary>
	public void Yes()
	{
		popup.SetActive (false);
		ShowAd ();
	}




	/// <summary>
	/// Moving the cash prompt to y = -32 places it in view. WatchVideo and Cross move it back to y
	/// = 725.
	/// </summary>
	public void EarnCash()
	{
		if (GameObject.Find ("AskForCash")) {
			
			GameObject.Find ("AskForCash").GetComponent<RectTransform> ().localPosition = 
				new Vector2 (0, -32);
		}
	}

	public void Unlock(string pressedbutton)
	{

		if (GameObject.Find ("AskForUnlock")) {
			
			GameObject.Find ("AskForUnlock").GetComponent<RectTransform> ().localPosition = 
				new Vector2 (0, -32);
		}

		// The pressed button's name becomes the reward target. It has to equal one of the unlock
		// keys checked in the reward handlers for the ad to unlock anything.
		str = pressedbutton;

	}
	/// <summary>
	/// Both prompts are moved away before the ad plays, whichever of the two was open.
	/// </summary>
	public void WatchVideo()
	{
		if (GameObject.Find ("AskForCash")) {

			GameObject.Find ("AskForCash").GetComponent<RectTransform> ().localPosition =
				new Vector2 (0, 725);
		}

		if (GameObject.Find ("AskForUnlock")) {

			GameObject.Find ("AskForUnlock").GetComponent<RectTransform> ().localPosition =
				new Vector2 (0, 725);
		}

		ShowAd ();
	}

	public void Cross()
	{
		if (GameObject.Find ("AskForCash")) {

			GameObject.Find ("AskForCash").GetComponent<RectTransform> ().localPosition =
				new Vector2 (0, 725);
		}

		if (GameObject.Find ("AskForUnlock")) {

			GameObject.Find ("AskForUnlock").GetComponent<RectTransform> ().localPosition =
				new Vector2 (0, 725);
		}

		if (GameObject.Find ("ShaderUnlock")) {

			GameObject.Find ("ShaderUnlock").GetComponent<RectTransform> ().localPosition =
				new Vector2 (0, 725);
		}
	}

	/// <summary>
	/// str is not set here, so the payout depends on whatever value it already holds: 50 coins only
	/// if it equals "FreeCash".
	/// </summary>
	public void FreeCash()
	{
		
		ShowAd ();	
	}

	public void Claim()
	{
		// The coins are paid 2 seconds later so the coin animation can play first. A second tap
		// inside that window replaces the payment already scheduled.
		CancelInvoke ("BonusCoins");
		Invoke ("BonusCoins", 2f);

		if (GameObject.Find ("coin")) {
			GameObject.Find ("coin").GetComponent<Coins_Animation> ().enabled = true;
		}
	}

	/// <summary>
	/// This runs only through the Invoke call in Claim. It hides the bonus panel, marks both entry
	/// keys as 2, and adds 50 coins.
	/// </summary>
	void BonusCoins()
	{
		if (GameObject.Find ("DailyBonus")) {
			GameObject.Find ("DailyBonus").GetComponent<RectTransform> ().localScale =
				new Vector2 (0, 0);
		}


		PlayerPrefs.SetInt ("Entry", 2);
		PlayerPrefs.SetInt ("FirstEntry", 2);
		PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 50);
	}
	public void Play()
	{
		gamemode.SetActive (true);
		mainmenu.SetActive (false);
	}

	public void BackMenu()
	{
		gamemode.SetActive (false);
		mainmenu.SetActive (true);
	}

	public void Glasses_Event()
	{
		string eventName = "Glasses";
		// Sends a custom analytics event that carries the current coin total; the three methods
		// below follow the same pattern with their own event names.
		Analytics.CustomEvent (eventName, new Dictionary<string, object>{ { "coins", PlayerPrefs.GetInt ("TotalCoins")} });
	}

	public void Vest_Event()
	{
		string eventName = "Vest";
		Analytics.CustomEvent (eventName, new Dictionary<string, object>{ { "coins", PlayerPrefs.GetInt ("TotalCoins")} });
	}

	public  void Shoes_Event()
	{
		string eventName = "Shoes";
		Analytics.CustomEvent (eventName, new Dictionary<string, object>{ { "coins", PlayerPrefs.GetInt ("TotalCoins")} });
	}

	public void Video_Event()
	{
		string eventName = "VideoAdEventGenerated";
		Analytics.CustomEvent (eventName, new Dictionary<string, object>{ { "coins", PlayerPrefs.GetInt ("TotalCoins")} });
	}

	/// <summary>
	/// This calls Fetch and then immediately checks availability, so an ad that has not finished
	/// loading counts as unavailable during this call.
	/// </summary>
	public void ShowVidHeyzap()
	{
		Heyzap.HZIncentivizedAd.Fetch ();
		if (Heyzap.HZIncentivizedAd.isAvailable ()) {

			Heyzap.HZIncentivizedAd.Show ();

		}

		else {

			// This overwrites the pending target, so any reward that arrives later matches no
			// unlock name and grants only 100 coins.
			str = " not available";
			if (GameObject.Find ("failvideo")) {
				GameObject.Find ("failvideo").GetComponent<RectTransform> ().localScale = 
					new Vector2 (0.64f, 0.64f);
				StartCoroutine (renable(GameObject.Find ("failvideo")));
			}

		}


		// The delegate reads the static str when the ad reports its state, not when the delegate
		// is created. Its reward steps match AdCallbackhanler, so a change to one path usually has
		// to be made in the other as well.
		Heyzap.HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag) {
			if ( adState.Equals("incentivized_result_complete") ) {
				//The user has watched the entire video and was given a reward. 
				Debug.Log("Ad Finished. Rewarding player...");

				if (str == "FreeCash") {
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 50);

				} else {
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + 100);

				}


				if (GameObject.Find ("congo")) {

					GameObject.Find ("congo").GetComponent<RectTransform> ().localScale =
						new Vector2 (0.64f, 0.64f);

					StartCoroutine(renable(GameObject.Find ("congo")));

				}



				if (str == "Lock1") {
					if (GameObject.Find ("Glasses")) {
						GameObject.Find ("Glasses").GetComponent<Button> ().interactable = true;
					}

					PlayerPrefs.SetInt ("Lock1", 1);
					PlayerPrefs.SetInt ("Glasses", 1);

					if (GameObject.Find (str).GetComponent<RectTransform> ()) {

						GameObject.Find (str).GetComponent<RectTransform> ().localScale =
							new Vector2 (0, 0);
					}


				}

				if (str == "Lock2") {
					if (GameObject.Find ("Waist")) {
						GameObject.Find ("Waist").GetComponent<Button> ().interactable = true;
					}


					PlayerPrefs.SetInt ("Lock2", 1);
					PlayerPrefs.SetInt ("Waist", 1);


					if (GameObject.Find (str).GetComponent<RectTransform> ()) {

						GameObject.Find (str).GetComponent<RectTransform> ().localScale =
							new Vector2 (0, 0);
					}
				}

				if (str == "Lock3") {
					if (GameObject.Find ("Shoes")) {
						GameObject.Find ("Shoes").GetComponent<Button> ().interactable = true;
					}


					PlayerPrefs.SetInt ("Lock3", 1);

					PlayerPrefs.SetInt ("Shoes", 1);

					if (GameObject.Find (str).GetComponent<RectTransform> ()) {

						GameObject.Find (str).GetComponent<RectTransform> ().localScale =
							new Vector2 (0, 0);
					}
				}

				if (str == "TournamentUnlock") {

					PlayerPrefs.SetInt ("TournamentUnlock", 1);

					if (GameObject.Find (str).GetComponent<RectTransform> ()) {

						GameObject.Find (str).GetComponent<RectTransform> ().localScale =
							new Vector2 (0, 0);
					}
				}
				if (str == "horsevsdogUnlock") {

					PlayerPrefs.SetInt ("horsevsdogUnlock", 1);

					if (GameObject.Find (str).GetComponent<RectTransform> ()) {

						GameObject.Find (str).GetComponent<RectTransform> ().localScale =
							new Vector2 (0, 0);
					}
				}
				if (str == "TigervsdogUnlock") {

					PlayerPrefs.SetInt ("TigervsdogUnlock", 1);

					if (GameObject.Find (str).GetComponent<RectTransform> ()) {

						GameObject.Find (str).GetComponent<RectTransform> ().localScale =
							new Vector2 (0, 0);
					}
				}
				if (str == "BetModeUnlock") {

					PlayerPrefs.SetInt ("BetModeUnlock", 1);

					if (GameObject.Find (str).GetComponent<RectTransform> ()) {

						GameObject.Find (str).GetComponent<RectTransform> ().localScale =
							new Vector2 (0, 0);
					}
				}
				if (str == "HurdleModeUnlock") {

					PlayerPrefs.SetInt ("HurdleModeUnlock", 1);

					if (GameObject.Find (str).GetComponent<RectTransform> ()) {

						GameObject.Find (str).GetComponent<RectTransform> ().localScale =
							new Vector2 (0, 0);
					}
				}
				if (str == "TrainningUnlock") {

					PlayerPrefs.SetInt ("TrainningUnlock", 1);

					if (GameObject.Find (str).GetComponent<RectTransform> ()) {

						GameObject.Find (str).GetComponent<RectTransform> ().localScale =
							new Vector2 (0, 0);
					}
				}
				Video_Event ();
			}

			if ( adState.Equals("incentivized_result_incomplete") ) {

				//The user did not watch the complete video and will not be given a reward.
				Debug.Log("You will not get the reward,if you skip");

			}
		};

		// The listener is registered after Show has already been called for this request, and a
		// new delegate is built and registered on each call to this method.
		Heyzap.HZIncentivizedAd.SetDisplayListener (listener);



}
}
