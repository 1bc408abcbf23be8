// Stand-in for the Chartboost ad plug-in: each call prints one line and shows nothing.
public static class ChartboostAndroid
{
	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession)
	{
		System.Console.WriteLine("chartboost init");
	}

	public static void cacheInterstitial(string location)
	{
		System.Console.WriteLine("chartboost cache interstitial " + location);
	}

	public static void showInterstitial(string location)
	{
		System.Console.WriteLine("chartboost show interstitial " + location);
	}

	public static void showMoreApps()
	{
		System.Console.WriteLine("chartboost show more apps");
	}
}
