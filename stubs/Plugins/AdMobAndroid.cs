// Stand-in for the AdMob ad plug-in (AdMobAndroid, AdMobAndroidAd, AdMobAdPlacement): ads are not
// rebuilt. A request makes the interstitial ready; displaying it prints a line and uses it up.
public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	static bool interstitialReady;

	internal static void Clear() { interstitialReady = false; }

	public static void requestInterstital(string adUnitId)
	{
		interstitialReady = true;
		System.Console.WriteLine("AdMob: interstitial loaded");
	}

	public static bool isInterstitalReady() { return interstitialReady; }

	public static void displayInterstital()
	{
		interstitialReady = false;
		System.Console.WriteLine("AdMob: interstitial shown");
	}

	public static void createBanner(string adUnitId, AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		System.Console.WriteLine("AdMob: banner shown " + placement);
	}

	public static void destroyBanner() { System.Console.WriteLine("AdMob: banner removed"); }
}
