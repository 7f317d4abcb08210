// Stand-in for the Play Games plug-in (PlayGameServices, GPGToastPlacement): sign-in and
// achievements are not rebuilt; each call prints what the service would do.
public enum GPGToastPlacement { Top }

public static class PlayGameServices
{
	public static void setWelcomeBackToastSettings(GPGToastPlacement placement, int offset) { }

	public static void setAchievementToastSettings(GPGToastPlacement placement, int offset) { }

	public static void authenticate() { System.Console.WriteLine("Play Games: signed in"); }

	public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
	{
		System.Console.WriteLine("Play Games: achievement unlocked " + achievementId);
	}
}
