// Stand-in for the AppLovin ad plug-in: each call prints one line and shows nothing.
public static class AppLovin
{
	public static void SetSdkKey(string sdkKey)
	{
		System.Console.WriteLine("applovin sdk key set");
	}

	public static void InitializeSdk()
	{
		System.Console.WriteLine("applovin init");
	}

	public static void ShowInterstitial()
	{
		System.Console.WriteLine("applovin show interstitial");
	}
}
