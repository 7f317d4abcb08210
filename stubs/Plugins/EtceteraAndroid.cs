// Stand-in for the Etcetera plug-in's review prompt (EtceteraAndroid.askForReview): prints the
// prompt that would be shown.
public static class EtceteraAndroid
{
	public static void askForReview(int launchesUntilPrompt, int hoursUntilFirstPrompt, int hoursBetweenPrompts, string title, string message, bool isTestMode)
	{
		System.Console.WriteLine("Review asked: " + title + " " + message);
	}
}
