using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BettingTests : EngineTest
{
	[Fact]
	public void RatingsShowEachDogOverThePlayerAndBetButtonFollowsBetMode()
	{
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
		Assert.Equal(0.9f, bet.localScale.x);
		PlayerPrefs.SetInt("BetMode", 0);
		Engine.Frame();
		Assert.Equal(0f, bet.localScale.x);
	}
}
