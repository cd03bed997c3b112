/*
 * Drives Betting, the screen where the odds are rolled and a race is bet on, and checks the prefs,
 * statics and scene objects it leaves behind. Each test builds, under fixed names, the objects the
 * screen is expected to touch. It then runs the engine for one frame or for a stretch of scaled
 * time, or calls a handler directly. Betting keeps its odds and its flags in statics, so the
 * asserts read them straight off the class.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class BettingTests : EngineTest
{
	[Fact]
	public void StartRollsTheOddsAndOpensTheReachedLevels()
	{
		// With NextLevel at 1, the first level button is expected to open while its child button
		// stays off, and the second button stays locked.
		PlayerPrefs.SetInt("NextLevel", 1);
		Button first = LevelButton("Button1"), second = LevelButton("Button2");
		// Both flags start non-null, so the last assert shows that Start clears them.
		Betting.buttonpressed = Betting.movefurther = "set";
		Make<Betting>("Betting");
		Engine.Frame();
		// The odds are random, so only their ranges are checked; dog1_bid alone is fixed at 3.
		Assert.InRange(Betting.dbman_bid, 7, 8);
		Assert.InRange(Betting.chart_bid, 6, 7);
		Assert.InRange(Betting.greyhound_bid, 5, 6);
		Assert.InRange(Betting.player_bid, 3, 4);
		Assert.InRange(Betting.dalmation_bid, 3, 4);
		Assert.Equal(3, Betting.dog1_bid);
		Assert.NotNull(Advertisement.gameId);
		Assert.True(first.interactable);
		Assert.False(first.transform.GetChild(0).GetComponent<Button>().interactable);
		Assert.False(second.interactable);
		// ?? gives null only when both flags are null.
		Assert.Null(Betting.buttonpressed ?? Betting.movefurther);
	}

	[Fact]
	public void RatingsShowEachDogOverThePlayerAndBetButtonFollowsBetMode()
	{
		// Rating_1 to Rating_6 are expected to show dog1, chart, dalmation, dbman and greyhound as
		// "bid/player", with the player's odds alone last; for example, dog1_bid 3 and player_bid
		// 4 give "3/4".
		Text[] ratings = new Text[6];
		for (int i = 0; i < 6; i++)
			ratings[i] = Make<Text>("Rating_" + (i + 1));
		RectTransform bet = Rect("betbutton");
		PlayerPrefs.SetInt("BetMode", 1);
		Make<Betting>("Betting");
		Engine.Frame();
		string player = "/" + Betting.player_bid;
		Assert.Equal(new[] { Betting.dog1_bid + player, Betting.chart_bid + player, Betting.dalmation_bid + player,
			Betting.dbman_bid + player, Betting.greyhound_bid + player, Betting.player_bid.ToString() },
			System.Array.ConvertAll(ratings, r => r.text));
		// BetMode 1 shows the bet button at scale 0.9. The second frame shows that Update rereads
		// BetMode on each frame and shrinks the button to 0.
		Assert.Equal(0.9f, bet.localScale.x);
		PlayerPrefs.SetInt("BetMode", 0);
		Engine.Frame();
		Assert.Equal(0f, bet.localScale.x);
	}

	[Fact]
	public void BetTicksThenLoadsTheRaceKeepingTheHurdleLevel()
	{
		// Tick1 is where Bet's tick animation is read back through Scale.
		Rect("Tick1");
		Betting betting = Make<Betting>("Betting");
		betting.loading = new GameObject("loading");
		betting.loading.SetActive(false);
		betting.Bet();
		// At 0.1 s the tick is at 0.75. By 2 s the screen has hidden itself, shown loading and
		// asked for GamePlay 3.
		Engine.Run(0.1f);
		Assert.Equal(0.75f, Scale("Tick1"));
		Engine.Run(1.9f);
		Assert.False(betting.gameObject.activeSelf);
		Assert.True(betting.loading.activeSelf);
		Assert.Equal("GamePlay 3", LevelSelection_Scriptupdate.loadedLevelName);
		// This is the second round, in hurdle mode. The panel is reactivated and the level name is
		// reset from the GamePlay 3 left by the first round, so the last assert shows that Bet did
		// not ask for GamePlay 3 again.
		PlayerPrefs.SetInt("HurdleMode", 1);
		LevelSelection_Scriptupdate.loadedLevelName = "HurdleGamePlay";
		betting.gameObject.SetActive(true);
		betting.Bet();
		Engine.Run(2);
		Assert.Equal("HurdleGamePlay", LevelSelection_Scriptupdate.loadedLevelName);
	}

	[Fact]
	public void BackMovesThePanelAwayAndShowsTheMenu()
	{
		Betting betting = Make<Betting>("Betting");
		// Back moves this object's transform, so the panel gets a RectTransform first. The test
		// expects it at local y 725, with both menu objects shown.
		betting.gameObject.AddComponent<RectTransform>();
		betting.menu = new GameObject("menu");
		betting.menuObj = new GameObject("menuObj");
		betting.menu.SetActive(false);
		betting.menuObj.SetActive(false);
		betting.Back();
		Assert.Equal(725f, betting.transform.localPosition.y);
		Assert.True(betting.menu.activeSelf && betting.menuObj.activeSelf);
	}

	[Fact]
	public void LevelsKeepsTheLastDigitAndPicksTheHurdleRace()
	{
		// "Level15" keeps only its last digit: HurdleLevel becomes 5, hurdle mode is switched on
		// and the popup moves to y 1024.
		RectTransform popup = Rect("HurdleLevelPopup");
		Make<LevelSelection_Scriptupdate>("Menu");
		Make<Betting>("Betting").Levels("Level15");
		Assert.Equal(5, PlayerPrefs.GetInt("HurdleLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("HurdleMode"));
		Assert.Equal(1024f, popup.localPosition.y);
		Assert.Equal("Move to Dog Selection", Betting.movefurther);
		Assert.Equal("HurdleGamePlay", LevelSelection_Scriptupdate.loadedLevelName);
	}
}
