using System.Linq;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using Xunit;

public class CustomisingTests : EngineTest
{
	[Fact]
	public void UpdateDressesShoesAndLensesAndHidesUnlockedShaders()
	{
		// Shoe and LensLeft share three materials. The asserts fit colour n choosing mat[n − 1],
		// so ShoesColor 2 gives mat[1] and GlassesColor 3 gives mat[2].
		Material[] mat = { new Material(), new Material(), new Material() };
		MeshRenderer shoe = Make<MeshRenderer>("Shoe"), lens = Make<MeshRenderer>("LensLeft");
		shoe.gameObject.AddComponent<ChangingColors>().mat = mat;
		lens.gameObject.AddComponent<ChangingColors>().mat = mat;
		for (int i = 1; i <= 6; i++)
			Rect("shader" + i);
		PlayerPrefs.SetInt("Shader2", 1);
		PlayerPrefs.SetInt("ShoesColor", 2);
		PlayerPrefs.SetInt("GlassesColor", 3);
		Engine.Frame();
		Assert.Same(mat[1], shoe.material);
		Assert.Same(mat[2], lens.material);
		// Colour 4 would be mat[3], past the end of the three-element array, and the shoe is
		// expected to keep mat[1].
		PlayerPrefs.SetInt("ShoesColor", 4);
		Engine.Frame();
		Assert.Same(mat[1], shoe.material);
		// Only shader2, unlocked through Shader2, is expected at scale 0.
		Assert.Equal(new[] { 1f, 0f, 1f, 1f, 1f, 1f }, Enumerable.Range(1, 6).Select(i => Scale("shader" + i)));
	}

	[Fact]
	public void ColourButtonSavesItsChoiceOnEverySecondPress()
	{
		// The first press sets Glasses to 2 without saving the colour. The second press sets
		// Glasses to 1 and saves 3 as GlassesColor.
		ChangingColors button = Make<ChangingColors>("GlassesColor");
		Engine.Frame();
		button.Button(3);
		Assert.Equal(2, PlayerPrefs.GetInt("Glasses"));
		Assert.Equal(0, PlayerPrefs.GetInt("GlassesColor"));
		button.Button(3);
		Assert.Equal(1, PlayerPrefs.GetInt("Glasses"));
		Assert.Equal(3, PlayerPrefs.GetInt("GlassesColor"));
	}

	[Fact]
	public void ShaderAdUnlockPaysAndUnlocksForAFinishedAdAndFallsBackWhenNoneIsReady()
	{
		RectTransform popup = Rect("ShaderUnlock");
		Rect("shader2");
		Rect("failvideo");
		ChangingColors colors = Make<ChangingColors>("Shoe");
		Engine.Frame();
		// Choosing a locked shader raises the ShaderUnlock popup to y 0. Unlocking with no ad
		// ready sends the popup back to y 725, shows failvideo at 0.64 and asks Heyzap for an ad
		// once.
		colors.Shader("shader2");
		Assert.Equal(0f, popup.localPosition.y);
		colors.ShaderAdUnlock();
		Assert.Equal(725f, popup.localPosition.y);
		Assert.Equal(0.64f, Scale("failvideo"));
		Assert.Equal(1, HZIncentivizedAd.fetches);
		// With a finished Unity ad filled, the second try pays 100 coins, unlocks and hides
		// shader2, and reports the coins to analytics.
		Advertisement.Fill(ShowResult.Finished);
		colors.ShaderAdUnlock();
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Shader2"));
		Assert.Equal(0f, Scale("shader2"));
		Assert.Equal(100, Analytics.sent.Single(e => e.Key == "VideoAdEventGenerated").Value["coins"]);
	}
}
