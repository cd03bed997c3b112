// The start: plays the engine's part for the menu. It builds the menu and the objects that this
// run looks up, runs frames, taps the daily bonus's Claim and shows the coins before and after,
// then releases Escape, which quits the game.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Text earnedcash = new GameObject("earnedcash").AddComponent<Text>();
		new GameObject("DailyBonus", typeof(RectTransform));
		new GameObject("coin").AddComponent<Coins_Animation>().enabled = false;
		new GameObject("banner").AddComponent<GoogleMobileAdsDemoScript>();
		WatchToUnlock menu = new GameObject("Menu").AddComponent<WatchToUnlock>();

		Engine.Frame();
		Console.WriteLine("Coins: " + earnedcash.text);
		menu.Claim();
		Engine.Run(2.1f);
		Console.WriteLine("Coins after the daily bonus: " + earnedcash.text);

		Engine.ReleaseKey(KeyCode.Escape);
		while (!Engine.hasQuit)
			Engine.Frame();
	}
}
