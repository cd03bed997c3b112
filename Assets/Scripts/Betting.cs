/*
 * Drives the betting panel. On start it rolls a random bid for each dog, initializes Unity Ads and
 * unlocks level buttons up to the saved NextLevel. Each frame it writes each dog's bid over
 * player_bid into the Rating_ labels, and shows or hides betbutton according to BetMode. Bet shows
 * the Tick marks and, two seconds later, swaps this panel for the loading object. Levels instead
 * records a hurdle level and hands control to the menu script.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Betting : MonoBehaviour {

public static int greyhound_bid;
public static int chart_bid;
public static int player_bid;
public static int dalmation_bid;
public static int dog1_bid;
public static int dbman_bid;


private void Start()
{
	// Integer Random.Range excludes its maximum, so dbman_bid is 7 or 8, chart_bid 6 or 7,
	// greyhound_bid 5 or 6, player_bid and dalmation_bid 3 or 4, and dog1_bid always 3.
	dbman_bid=Random.Range(7,9);
	chart_bid=Random.Range(6,8);
	greyhound_bid=Random.Range(5,7);
	player_bid=Random.Range(3,5);
	dalmation_bid=Random.Range(3,5);
	dog1_bid=Random.Range(3,4);


	Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);

	EnableButtons();

	buttonpressed=null;
    movefurther = null;
}

/// <summary>
/// Static strings that other scripts can read; Start resets both to null.
/// </summary>
public static string buttonpressed;
public static string movefurther;


private void Update()
{
	// Each label reads as the dog's bid over the player's bid, so dbman_bid 8 with player_bid 4
	// shows "8/4"; labels missing from the scene are skipped.
	if(GameObject.Find("Rating_1"))
		GameObject.Find("Rating_1").GetComponent<Text>().text=dog1_bid+"/"+player_bid;

	if(GameObject.Find("Rating_2"))
		GameObject.Find("Rating_2").GetComponent<Text>().text=chart_bid+"/"+player_bid;		

	if(GameObject.Find("Rating_3"))
		GameObject.Find("Rating_3").GetComponent<Text>().text=dalmation_bid+"/"+player_bid;

	if(GameObject.Find("Rating_4"))
		GameObject.Find("Rating_4").GetComponent<Text>().text=dbman_bid+"/"+player_bid;

	if(GameObject.Find("Rating_5"))
		GameObject.Find("Rating_5").GetComponent<Text>().text=greyhound_bid+"/"+player_bid;

	if(GameObject.Find("Rating_6"))
		GameObject.Find("Rating_6").GetComponent<Text>().text=player_bid.ToString();
	

	// BetMode 1 shows the bet button at 0.9 scale; any other value, including an unset key read as
	// 0, scales it to zero.
	if(PlayerPrefs.GetInt("BetMode")==1)
	    if(GameObject.Find("betbutton"))
	  	GameObject.Find("betbutton").GetComponent<RectTransform>().localScale=new Vector2(0.9f,0.9f);

	if(PlayerPrefs.GetInt("BetMode")!=1)
	    if(GameObject.Find("betbutton"))
			GameObject.Find("betbutton").GetComponent<RectTransform>().localScale=new Vector2(0f,0f);
}

public void Bet()
{
	// The tick marks appear after 0.1 s and the panel switch follows at 2 s, so the ticks stay
	// visible briefly.
	Invoke("Ticker",0.1f);
	Invoke ("LoadGamePlay", 2.0f);
}
void Ticker()
{
    GameObject[] objs = (GameObject[])FindObjectsOfType (typeof(GameObject));

	for(int i=0;i<objs.Length;i++)
	{
		if(objs[i].name.Contains("Tick"))
			objs[i].GetComponent<RectTransform>().localScale=new Vector2(0.75f,0.75f);	
	}
}
public GameObject menu;
public GameObject menuObj;
public GameObject loading;

void LoadGamePlay()
{
	gameObject.SetActive(false);
	loading.SetActive(true);

	// In hurdle mode the level name set elsewhere is kept; otherwise the race scene is set to
	// "GamePlay 3".
	if(PlayerPrefs.GetInt("HurdleMode")!=1)
		LevelSelection_Scriptupdate.loadedLevelName ="GamePlay 3";
}
public void Back()
{
	if(GameObject.Find("Betting"))
	  GameObject.Find("Betting").GetComponent<RectTransform>().localPosition=new Vector2(0,725);

	menu.SetActive(true);
	menuObj.SetActive(true);

}
IEnumerator Starter() {
	Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
	yield return new WaitForSeconds(2.0f);
	// Loads whatever scene name LoadGamePlay or another script left in loadedLevelName.
	Application.LoadLevelAsync (LevelSelection_Scriptupdate.loadedLevelName);

}
IEnumerator ShowAdWhenReady() {
	// Polls once per frame until an ad is ready, then shows it.
	while (!Advertisement.IsReady())
		yield return null;

	Advertisement.Show();
}
void EnableButtons()
{
	// Makes Button1 through ButtonN interactable for N = NextLevel, and makes each one's first
	// child button non-interactable; with NextLevel 0 nothing changes.
	for(int j=1;j<=PlayerPrefs.GetInt("NextLevel");j++)
	{
		if(GameObject.Find("Button"+j).GetComponent<Button>())
		   GameObject.Find("Button"+j).GetComponent<Button>().interactable=true;

		if(GameObject.Find("Button"+j).transform.GetChild(0))
		   GameObject.Find("Button"+j).transform.GetChild(0).GetComponent<Button>().interactable=false;
	
	}

}
public void Levels(string str)
{
	// The checks run in order and each match overwrites the last, so a string with several digits
	// keeps the highest; for example, "Level 25" stores 5. A string with none leaves HurdleLevel
	// unchanged but still sets HurdleMode.
	if(str.Contains("1"))
		PlayerPrefs.SetInt("HurdleLevel",1);
	
	if(str.Contains("2"))
		PlayerPrefs.SetInt("HurdleLevel",2);

	if(str.Contains("3"))
		PlayerPrefs.SetInt("HurdleLevel",3);

	if(str.Contains("4"))
		PlayerPrefs.SetInt("HurdleLevel",4);

	if(str.Contains("5"))
		PlayerPrefs.SetInt("HurdleLevel",5);
	
	PlayerPrefs.SetInt("HurdleMode",1);

	if(GameObject.Find("HurdleLevelPopup"))
		GameObject.Find("HurdleLevelPopup").GetComponent<RectTransform>().localPosition=new Vector2(0,1024);
			

	movefurther="Move to Dog Selection";
	if(GameObject.Find("Menu"))
	   GameObject.Find("Menu").GetComponent<LevelSelection_Scriptupdate>().HurdleMode();
}
}
