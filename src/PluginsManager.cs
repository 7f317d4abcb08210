/*
 * Keeps one persistent object that signs in to Play Games, queries the purchase catalog and
 * manages ads, with a static flag deciding whether interstitials and banners may show. Awake sets
 * that flag and Start initializes the services. Loading scene 1 caches ads.
 */
using UnityEngine;

public class PluginsManager : MonoBehaviour {
	
	public static PluginsManager instance = null;
	public static bool canDisplayAd;
	
	void Awake ()
	{
		instance = this;
		
		DontDestroyOnLoad(this);
		
		// If a ProVersion key was ever saved, whatever its value, the static flag stays at its
		// default of false and ads stay off.
		if(!PlayerPrefs.HasKey("ProVersion"))
			canDisplayAd = true;
	}
	
	// Use this for initialization
	void Start () {
		PlayGameServices.setWelcomeBackToastSettings(GPGToastPlacement.Top, 0);
		PlayGameServices.setAchievementToastSettings(GPGToastPlacement.Top, 0);
		PlayGameServices.authenticate();
		
		GoogleIAB.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		InitializeIAP();
		InitializeAds();
	}
	
	void InitializeIAP()
	{
		string[] skus = { "2xp", "3xp", "5xp", "10xp", "epicrunner", "unlocklioness", "unlocksting", "gem5", "gem20", "gem100",
				"gem500", "coin250", "coin750", "coin2500", "coin7500", "coin20000", "doublecoins", "triplecoins", "maxsting", 
				"maxlioness", "proversion" };
		GoogleIAB.queryInventory( skus );
	}
	
	void InitializeAds ()
	{
		ChartboostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE", true);
	}
	
	void OnLevelWasLoaded(int level)
	{
		// Caching runs on every load of scene index 1, not once at startup.
		if(level == 1)
			CacheAds();
	}
	
	public void CacheAds()
	{
		ChartboostAndroid.cacheMoreApps("Default");
		ChartboostAndroid.cacheRewardedVideo("Default");
		
		if(canDisplayAd)
		{
			ChartboostAndroid.cacheInterstitial("Default");
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		}
		
	}
	
	public void DisableAllAds ()
	{
		AdMobAndroid.destroyBanner();
		
		// Also turns off the coin and XP penalties, so both managers' instances must already exist
		// when this is called.
		CoinManager.instance.coinPenalty = false;
		XPManager.instance.xpPenalty = false;
		
		canDisplayAd = false;
	}
    
	public void EnableBannerAds()
	{
		if(canDisplayAd)
		{
			AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_UNIT_ID",
								AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);
		}
	}
	
	public void DisableBannerAds()
	{
		// Once DisableAllAds has cleared the flag, this call is skipped; DisableAllAds has already
		// destroyed the banner.
		if(canDisplayAd)
			AdMobAndroid.destroyBanner();
	}
	
	public void ShowMoreGames()
	{
		if(ChartboostAndroid.hasCachedMoreApps("Default"))
		{
			ChartboostAndroid.showMoreApps("Default");	
		}else{
			ChartboostAndroid.cacheMoreApps("Default");
		}
	}
	
	public void ShowInterstitial()
	{
		EtceteraAndroid.askForReview(3, 1, 5, "Are you enjoying Running Quest?",
			"If yes will you review the game on Google Play?  Your review will help provide more content and updates.  Thank you!", false);
		
		if(canDisplayAd)
		{
			// AdMob is tried first. Chartboost is used only when AdMob has no interstitial ready,
			// and nothing shows if neither has one cached.
			if(AdMobAndroid.isInterstitalReady())
			{
				AdMobAndroid.displayInterstital();
			}else{
				if(ChartboostAndroid.hasCachedInterstitial("Default"))
				{
					ChartboostAndroid.showInterstitial("Default");
				}
			}
		}
	}

}
