using System.Linq;
using ChartboostSDK;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	/// <summary>
	/// One frame lets Start run. Tests that need named objects create them before calling this.
	/// </summary>
	static WatchToUnlock Menu()
	{
		WatchToUnlock menu = Make<WatchToUnlock>("Menu");
		Engine.Frame();
		return menu;
	}

	[Fact]
	public void StartClearsModesAndUnlocksHurdleLevelsAndAsksForAds()
	{
		// The mode prefs and the static flags all start set, so the asserts show that Start clears
		// them.
		PlayerPrefs.SetInt("BetMode", 1);
		PlayerPrefs.SetInt("HurdleMode", 1);
		PlayerPrefs.SetInt("TrainningSession", 1);
		PlayerPrefs.SetInt("HurdleLevel", 2);
		WatchToUnlock.str = "Lock1";
		WatchToUnlock.toogle = true;
		// With HurdleLevel at 2, the first two buttons are expected to open with their children
		// hidden at scale 0, and the third stays locked.
		Button[] levels = { LevelButton("Button1"), LevelButton("Button2"), LevelButton("Button3") };
		GoogleMobileAdsDemoScript banner = Make<GoogleMobileAdsDemoScript>("banner");
		Menu();
		Assert.Equal(0, PlayerPrefs.GetInt("BetMode") + PlayerPrefs.GetInt("HurdleMode") + PlayerPrefs.GetInt("TrainningSession"));
		Assert.Null(WatchToUnlock.str);
		Assert.False(WatchToUnlock.toogle);
		Assert.Equal(1f, HurdleDetection.num);
		Assert.Equal(new[] { true, true, false }, levels.Select(b => b.interactable));
		Assert.Equal(new[] { 0f, 0f, 1f }, levels.Select(b => b.transform.GetChild(0).localScale.x));
		// Start is expected to make one banner request, cache one Chartboost ad for the home
		// screen and make one Heyzap fetch.
		Assert.Equal(1, banner.bannerRequests);
		Assert.Equal(new[] { CBLocation.HomeScreen }, Chartboost.cached);
		Assert.Equal(1, HZIncentivizedAd.fetches);
	}

	[Fact]
	public void UpdateShowsCoinsHidesOwnedLocksAndEscapeQuits()
	{
		// Each owned item has its pref at 1 and a lock object of the same name, which Update is
		// expected to hide at scale 0.
		string[] keys = { "Lock1", "Lock2", "Lock3", "TournamentUnlock", "horsevsdogUnlock", "TigervsdogUnlock", "BetModeUnlock", "HurdleModeUnlock", "TrainningUnlock" };
		foreach (string key in keys)
		{
			PlayerPrefs.SetInt(key, 1);
			Rect(key);
		}
		Button[] items = { Make<Button>("Glasses"), Make<Button>("Waist"), Make<Button>("Shoes") };
		foreach (Button item in items)
			item.interactable = false;
		Rect("dummy2");
		Text cash = Make<Text>("earnedcash"), bonus = Make<Text>("bonus");
		PlayerPrefs.SetInt("TotalCoins", 70);
		// Entry starts at 2 so that the Escape check can show quitting resets it to 0.
		PlayerPrefs.SetInt("Entry", 2);
		Menu();
		Assert.Equal("70", cash.text);
		Assert.Equal("70", bonus.text);
		Assert.All(keys, key => Assert.Equal(0f, Scale(key)));
		Assert.Equal(0f, Scale("dummy2"));
		Assert.All(items, item => Assert.True(item.interactable));
		// The key-up is read on the next frame, which is expected to quit and zero Entry.
		Engine.ReleaseKey(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Engine.hasQuit);
		Assert.Equal(0, PlayerPrefs.GetInt("Entry"));
	}

	[Fact]
	public void LockPopupYesShowsTheAdAndAFinishedAdPaysAndUnlocksTheItem()
	{
		GameObject popup = new GameObject("popup");
		Text details = Make<Text>("InventoryDetails");
		Button glasses = Make<Button>("Glasses");
		glasses.interactable = false;
		Rect("Lock1");
		Rect("congo");
		WatchToUnlock menu = Menu();
		// The popup is assigned after Start has run, and the handlers below use it.
		menu.popup = popup;
		// Lock1 is the goggles: the popup opens with details starting "Goggles", and No closes it.
		menu.Lock("Lock1");
		Assert.True(popup.activeSelf);
		Assert.StartsWith("Goggles", details.text);
		menu.No();
		Assert.False(popup.activeSelf);
		// With a finished ad filled, Yes closes the popup and pays 100 coins. It also saves Lock1
		// and Glasses, opens the glasses button, hides the lock and shows congo at 0.64 for two
		// seconds.
		Advertisement.Fill(ShowResult.Finished);
		menu.Yes();
		Assert.False(popup.activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(new[] { 1, 1 }, new[] { PlayerPrefs.GetInt("Lock1"), PlayerPrefs.GetInt("Glasses") });
		Assert.True(glasses.interactable);
		Assert.Equal(0f, Scale("Lock1"));
		Assert.Equal(0.64f, Scale("congo"));
		// Exactly one analytics event is expected, and it carries the 100 coins.
		Assert.Equal("VideoAdEventGenerated", Analytics.sent.Single().Key);
		Assert.Equal(100, Analytics.sent.Single().Value["coins"]);
		Engine.Run(2);
		Assert.Equal(0f, Scale("congo"));
	}

	[Fact]
	public void AskPanelsMoveAndFreeCashPaysFiftyOnlyForAFinishedAd()
	{
		RectTransform cash = Rect("AskForCash"), unlock = Rect("AskForUnlock"), shader = Rect("ShaderUnlock");
		Rect("failvideo");
		WatchToUnlock menu = Menu();
		// EarnCash and Unlock("FreeCash") each bring their panel to y −32. Cross sends all three
		// panels to y 725.
		menu.EarnCash();
		menu.Unlock("FreeCash");
		Assert.Equal(-32f, cash.localPosition.y);
		Assert.Equal(-32f, unlock.localPosition.y);
		menu.Cross();
		Assert.All(new[] { cash, unlock, shader }, panel => Assert.Equal(725f, panel.localPosition.y));
		menu.EarnCash();
		// With no ad filled, WatchVideo closes the cash panel and shows failvideo at 0.64 for two
		// seconds.
		menu.WatchVideo();
		Assert.Equal(725f, cash.localPosition.y);
		Assert.Equal(0.64f, Scale("failvideo"));
		Engine.Run(2);
		Assert.Equal(0f, Scale("failvideo"));
		// A skipped ad pays nothing and a finished one pays 50, so the total is 50.
		Advertisement.Fill(ShowResult.Skipped);
		menu.FreeCash();
		Advertisement.Fill(ShowResult.Finished);
		menu.FreeCash();
		Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void HeyzapVideoPaysAndUnlocksOnlyWhenWatchedToTheEnd()
	{
		Rect("TournamentUnlock");
		Rect("failvideo");
		WatchToUnlock menu = Menu();
		// With no Heyzap ad filled, the call sets str to " not available" and shows failvideo.
		menu.ShowVidHeyzap();
		Assert.Equal(" not available", WatchToUnlock.str);
		Assert.Equal(0.64f, Scale("failvideo"));
		// Unlock names what the next watched video unlocks. After End closes each shown ad, only
		// the complete one pays 100 and unlocks the tournament.
		menu.Unlock("TournamentUnlock");
		HZIncentivizedAd.Fill("incentivized_result_incomplete");
		menu.ShowVidHeyzap();
		HZIncentivizedAd.End();
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		HZIncentivizedAd.Fill("incentivized_result_complete");
		menu.ShowVidHeyzap();
		HZIncentivizedAd.End();
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("TournamentUnlock"));
		Assert.Equal(0f, Scale("TournamentUnlock"));
	}

	[Fact]
	public void AccessoryButtonsToggleEachItemAndShowTheirOwnColours()
	{
		RectTransform shoes = Rect("ShoesColors"), glasses = Rect("GlassesColors"), waist = Rect("WaistColors");
		WatchToUnlock menu = Menu();
		// Each accessory button sets its pref to 1 and shows only its own colour panel; Shoes also
		// puts "Shoes" in str.
		menu.Shoes();
		Assert.Equal("Shoes", WatchToUnlock.str);
		Assert.Equal(1, PlayerPrefs.GetInt("Shoes"));
		Assert.Equal(new[] { 1f, 0f, 0f }, new[] { shoes.localScale.x, glasses.localScale.x, waist.localScale.x });
		menu.Glasses();
		Assert.Equal(1, PlayerPrefs.GetInt("Glasses"));
		Assert.Equal(new[] { 0f, 1f, 0f }, new[] { shoes.localScale.x, glasses.localScale.x, waist.localScale.x });
		menu.Waist();
		Assert.Equal(1, PlayerPrefs.GetInt("Waist"));
		// The waist panel is checked on y, and the other two panels on x.
		Assert.Equal(1f, waist.localScale.y);
	}

	[Fact]
	public void ClaimAnimatesTheCoinAndPaysTheBonusTwoSecondsLater()
	{
		// The coin animation starts disabled, so the assert shows that Claim enables it.
		Coins_Animation coin = Make<Coins_Animation>("coin");
		coin.enabled = false;
		Rect("DailyBonus");
		PlayerPrefs.SetInt("TotalCoins", 10);
		WatchToUnlock menu = Menu();
		menu.Claim();
		Assert.True(coin.enabled);
		// The 50-coin bonus lands at two seconds and not before: 10 coins at 1.9 s and 60 at 2 s.
		// At that point DailyBonus is hidden and Entry and FirstEntry are set to 2.
		Engine.Run(1.9f);
		Assert.Equal(10, PlayerPrefs.GetInt("TotalCoins"));
		Engine.Run(0.1f);
		Assert.Equal(60, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(0f, Scale("DailyBonus"));
		Assert.Equal(new[] { 2, 2 }, new[] { PlayerPrefs.GetInt("Entry"), PlayerPrefs.GetInt("FirstEntry") });
	}

	[Fact]
	public void PlayAndBackMenuSwapThePanels()
	{
		WatchToUnlock menu = Menu();
		// Play shows gamemode and hides mainmenu, and BackMenu does the reverse.
		menu.gamemode = new GameObject("gamemode");
		menu.mainmenu = new GameObject("mainmenu");
		menu.Play();
		Assert.True(menu.gamemode.activeSelf && !menu.mainmenu.activeSelf);
		menu.BackMenu();
		Assert.True(!menu.gamemode.activeSelf && menu.mainmenu.activeSelf);
	}

	[Fact]
	public void ShopEventsReportTheCoins()
	{
		PlayerPrefs.SetInt("TotalCoins", 30);
		WatchToUnlock menu = Menu();
		// Each shop event is sent under its own name with the current 30 coins, in call order.
		menu.Glasses_Event();
		menu.Vest_Event();
		menu.Shoes_Event();
		menu.Video_Event();
		Assert.Equal(new[] { "Glasses", "Vest", "Shoes", "VideoAdEventGenerated" }, Analytics.sent.Select(e => e.Key));
		Assert.All(Analytics.sent, e => Assert.Equal(30, e.Value["coins"]));
	}
}
