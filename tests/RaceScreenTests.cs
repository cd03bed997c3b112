using System;
using System.Reflection;
using Heyzap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// GuiControllerHorse and GuiControllerTiger are two pieces of code with the same fields; each runs.
public class RaceScreenTests : EngineTest
{
	/// <summary>
	/// RaceScreen sets this so each test can read the ad requests and shows of the AdMob object it
	/// made.
	/// </summary>
	GoogleMobileAdsDemoScript admob;

	dynamic RaceScreen(Type type)
	{
		admob = Make<GoogleMobileAdsDemoScript>("AdmobAds");
		// AddComponent(Type) returns a Component, so dynamic lets the tests reach fields such as
		// PausePanel by name.
		dynamic gui = new GameObject("Gui").AddComponent(type);
		foreach (string panel in new[] { "loadingPanel", "GamePlayPanel", "PausePanel", "GameOverPanel", "MissionCompletePanel", "Cam" })
			type.GetField(panel).SetValue(gui, new GameObject(panel));
		foreach (string text in new[] { "missionBonusText", "timeBonusText", "totalScoreText", "gameOverReasonText" })
			type.GetField(text).SetValue(gui, Make<Text>(text));
		// Every panel except GamePlayPanel and Cam starts hidden, so the asserts show which ones
		// the screen turns on.
		gui.PausePanel.SetActive(false);
		gui.GameOverPanel.SetActive(false);
		gui.MissionCompletePanel.SetActive(false);
		gui.loadingPanel.SetActive(false);
		return gui;
	}

	// The race flags are GuiController's, which each race screen inherits.
	static FieldInfo Flag(Type type, string name)
	{
		// FlattenHierarchy lets GetField find public statics declared on a base class; without it
		// the lookup gives null, and Set or Get would throw.
		return type.GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
	}

	static void Set(Type type, string name, object value)
	{
		Flag(type, name).SetValue(null, value);
	}

	static object Get(Type type, string name)
	{
		return Flag(type, name).GetValue(null);
	}

	// An enemy of the race, with what CollisionDetection looks up on it.
	static GameObject Enemy()
	{
		// Touching Destination ends the race as an escape, and a Player playing Attack2 completes
		// the mission.
		return new GameObject("Enemy", typeof(Animator), typeof(AudioSource), typeof(CollisionDetection));
	}

	[Theory]
	[InlineData(typeof(GuiControllerHorse))]
	[InlineData(typeof(GuiControllerTiger))]
	public void StartResetsTheRace(Type type)
	{
		// Everything Start should reset starts dirty. SelectLevel 9 is expected to become 7 and
		// BIKEIndex 3 to be saved as SelectDog. The time scale goes from 0 back to 1, and the
		// flags and the missionComplete pref are cleared.
		PlayerPrefs.SetInt("SelectLevel", 9);
		PlayerPrefs.SetInt("missionComplete", 1);
		PlayerSelection_Script.BIKEIndex = 3;
		Time.timeScale = 0;
		Set(type, "gameOver", true);
		Set(type, "pause", true);
		RaceScreen(type);
		Engine.Frame();
		// Start also sets the Heyzap publisher id and requests one AdMob interstitial.
		Assert.NotNull(HeyzapAds.publisherId);
		Assert.Equal(1, admob.interstitialRequests);
		Assert.Equal("you finished last!!!", Get(type, "strGameOverReason"));
		Assert.Equal(7, PlayerPrefs.GetInt("SelectLevel"));
		Assert.Equal(3, PlayerPrefs.GetInt("SelectDog"));
		Assert.Equal(1f, Time.timeScale);
		Assert.False((bool)Get(type, "gameOver") || (bool)Get(type, "pause") || (bool)Get(type, "missionComplete"));
		Assert.Equal(0, PlayerPrefs.GetInt("missionComplete"));
	}

	[Theory]
	[InlineData(typeof(GuiControllerHorse))]
	[InlineData(typeof(GuiControllerTiger))]
	public void UpdateShowsTheScoresAndTheGameOverScreenThenAnAd(Type type)
	{
		dynamic gui = RaceScreen(type);
		GameObject enemy = Enemy();
		// With activationTime 12.9, the time bonus is expected to read 120; the mission bonus and
		// the coins are shown as set.
		BombDisposeTimer.activationTime = 12.9f;
		MissionComplete.missionCompleteBonus = 40;
		PlayerPrefs.SetInt("TotalCoins", 300);
		Engine.Frame();
		Assert.Equal("120", gui.timeBonusText.text);
		Assert.Equal("40", gui.missionBonusText.text);
		Assert.Equal("300", gui.totalScoreText.text);
		Assert.Equal("you finished last!!!", gui.gameOverReasonText.text);
		// Setting the static pause flag shows the pause panel on the next frame.
		Set(type, "pause", true);
		Engine.Frame();
		Assert.True(gui.PausePanel.activeSelf);
		Set(type, "pause", false);
		// An escape hides the play and pause panels and shows the camera and the game-over panel
		// with its reason. The interstitial is shown within the next 5 s, not at once.
		enemy.SendMessage("OnTriggerStay", Touching("Destination"));
		Engine.Frame();
		Assert.False(gui.PausePanel.activeSelf || gui.GamePlayPanel.activeSelf);
		Assert.True(gui.Cam.activeSelf && gui.GameOverPanel.activeSelf);
		Assert.Equal("Enemy escaped !", gui.gameOverReasonText.text);
		Assert.Equal(0, admob.interstitialShows);
		Engine.Run(5);
		Assert.Equal(1, admob.interstitialShows);
	}

	[Theory]
	[InlineData(typeof(GuiControllerHorse))]
	[InlineData(typeof(GuiControllerTiger))]
	public void MissionCompleteMovesTheTournamentOnAndShowsThePanelThenAnAd(Type type)
	{
		dynamic gui = RaceScreen(type);
		GameObject enemy = Enemy();
		LevelSelection_Scriptupdate.modeSelection = "Tournament";
		// In tournament mode a completed mission moves round 4 to 5. The panel appears at 2 s but
		// not at 1.9 s, and an interstitial follows within 3 s more.
		PlayerPrefs.SetInt("round", 4);
		Engine.Frame();
		Collider dog = Touching("Player");
		dog.gameObject.AddComponent<Animation>().Play("Attack2");
		enemy.SendMessage("OnTriggerStay", dog);
		Engine.Frame();
		Assert.False(gui.PausePanel.activeSelf || gui.GamePlayPanel.activeSelf);
		Assert.True(gui.Cam.activeSelf);
		Engine.Run(1.9f);
		Assert.False(gui.MissionCompletePanel.activeSelf);
		Engine.Run(0.1f);
		Assert.True(gui.MissionCompletePanel.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("round"));
		Engine.Run(3);
		Assert.Equal(1, admob.interstitialShows);
	}

	[Theory]
	[InlineData(typeof(GuiControllerHorse))]
	[InlineData(typeof(GuiControllerTiger))]
	public void ButtonsPauseResumeReloadAndLeaveForTheMenu(Type type)
	{
		dynamic gui = RaceScreen(type);
		// Scene index 4 is loaded first, so Next is expected to ask for index 4 again and show the
		// loading panel.
		Engine.Load(4, "GamePlay 3");
		Engine.Frame();
		// With a Heyzap ad filled, Pause stops time and shows one Heyzap video, and Resume
		// restarts time.
		HZInterstitialAd.Fill();
		gui.BtnController("Pause");
		Assert.True(gui.PausePanel.activeSelf && !gui.GamePlayPanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, HZVideoAd.shows);
		gui.BtnController("Resume");
		Assert.True(!gui.PausePanel.activeSelf && gui.GamePlayPanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		// The mission-complete panel is up before Next, as it is after a won race.
		gui.MissionCompletePanel.SetActive(true);
		gui.BtnController("Next");
		Assert.Equal(4, Engine.levelAsked);
		Assert.True(gui.loadingPanel.activeSelf);
		gui.BtnController("Menu");
		Assert.Equal("Menu", LevelSelection_Scriptupdate.loadedLevelName);
	}
}
