using UnityEngine;
using Xunit;

public class PluginsTests : SceneTest
{
	[Fact]
	public void StartUpSignsInAndQueriesTheStore()
	{
		Play();
		Assert.Contains("Play Games: signed in", Out);
		Assert.Contains("Billing: started", Out);
		Assert.Contains("Billing: inventory asked for 21 products", Out);
		Assert.Contains("Chartboost: started", Out);
	}

	[Fact]
	public void LevelOneCachesAdsAndTheInterstitialOnlyWithoutProVersion()
	{
		Play();
		Run("load 2");
		Assert.DoesNotContain("cached", Out);
		Run("load 1");
		Assert.Contains("Chartboost: cached more apps Default", Out);
		Assert.Contains("Chartboost: cached rewarded video Default", Out);
		Assert.Contains("Chartboost: cached interstitial Default", Out);
		Assert.Contains("AdMob: interstitial loaded", Out);

		// ProVersion and the static canDisplayAd flag are both set before the second Play; that
		// run caches more apps again but neither interstitial, so those counts stay at 1.
		PlayerPrefs.SetString("ProVersion", "ProVersion");
		PluginsManager.canDisplayAd = false;
		Play();
		Run("load 1");
		Assert.Equal(2, Count("Chartboost: cached more apps Default"));
		Assert.Equal(1, Count("Chartboost: cached interstitial Default"));
		Assert.Equal(1, Count("AdMob: interstitial loaded"));
	}

	[Fact]
	public void BannersShowOnlyWhileAdsMay()
	{
		Play();
		Run("send Plugins EnableBannerAds", "send Plugins DisableBannerAds");
		Assert.Contains("AdMob: banner shown BottomCenter", Out);
		Assert.Contains("AdMob: banner removed", Out);
		// With ads barred, neither message reaches AdMob, so each banner line still counts 1.
		PluginsManager.canDisplayAd = false;
		Run("send Plugins EnableBannerAds", "send Plugins DisableBannerAds");
		Assert.Equal(1, Count("banner shown"));
		Assert.Equal(1, Count("banner removed"));
	}

	[Fact]
	public void MoreGamesShowsACachedAdOrCachesOne()
	{
		Play();
		// Nothing is cached at first, so this call only caches; the second call finds the ad and
		// shows it.
		Run("send Plugins ShowMoreGames");
		Assert.Contains("Chartboost: cached more apps Default", Out);
		Assert.DoesNotContain("shown", Out);
		Run("send Plugins ShowMoreGames");
		Assert.Contains("Chartboost: shown more apps Default", Out);
	}

	[Fact]
	public void TheInterstitialAsksForAReviewAndShowsAdMobsAdElseChartboosts()
	{
		Play();
		Run("load 1", "send Plugins ShowInterstitial");
		Assert.Contains("Review asked: Are you enjoying", Out);
		Assert.Contains("AdMob: interstitial shown", Out);
		Assert.DoesNotContain("Chartboost: shown", Out);
		// AdMob's interstitial was used up, so the Chartboost one is shown; a third call finds
		// neither cached, yet still asks for a review.
		Run("send Plugins ShowInterstitial");
		Assert.Contains("Chartboost: shown interstitial Default", Out);
		Run("send Plugins ShowInterstitial");
		Assert.Equal(3, Count("Review asked"));
		// Only AdMob prints "interstitial shown"; Chartboost's line reads "shown interstitial", so
		// this count of 1 means AdMob showed once.
		Assert.Equal(1, Count("interstitial shown"));
	}
}
