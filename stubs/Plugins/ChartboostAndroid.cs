// Stand-in for the Chartboost ad plug-in (ChartboostAndroid): ads are not rebuilt. A cached ad makes
// its has-call true; showing it prints a line and uses it up.
using System.Collections.Generic;

public static class ChartboostAndroid
{
	static readonly HashSet<string> cached = new HashSet<string>();

	internal static void Clear() { cached.Clear(); }

	/// <summary>
	/// Ignores all three arguments; the real plug-in passes the app id and signature to Chartboost
	/// to start its SDK.
	/// </summary>
	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession)
	{
		System.Console.WriteLine("Chartboost: started");
	}

	static void Cache(string kind, string location)
	{
		cached.Add(kind + " " + location);
		System.Console.WriteLine("Chartboost: cached " + kind + " " + location);
	}

	static void Show(string kind, string location)
	{
		if (cached.Remove(kind + " " + location)) System.Console.WriteLine("Chartboost: shown " + kind + " " + location);
	}

	public static void cacheMoreApps(string location) { Cache("more apps", location); }
	public static void cacheRewardedVideo(string location) { Cache("rewarded video", location); }
	public static void cacheInterstitial(string location) { Cache("interstitial", location); }
	public static bool hasCachedMoreApps(string location) { return cached.Contains("more apps " + location); }
	public static bool hasCachedInterstitial(string location) { return cached.Contains("interstitial " + location); }
	public static void showMoreApps(string location) { Show("more apps", location); }
	public static void showInterstitial(string location) { Show("interstitial", location); }
}
