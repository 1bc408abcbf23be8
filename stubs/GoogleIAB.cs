// Stand-in for the Google Play billing plug-in. It answers unpaid: each purchase is refused.
// Only a test's own call sets paid, and then a purchase succeeds and is handed to purchaseSucceeded.
public static class GoogleIAB
{
	public static bool paid;
	public static System.Action<string> purchaseSucceeded;

	public static void init(string publicKey)
	{
		System.Console.WriteLine("billing init");
	}

	public static void queryInventory(string[] skus)
	{
		System.Console.WriteLine("billing query " + string.Join(" ", skus));
	}

	public static void purchaseProduct(string sku)
	{
		if (!paid)
		{
			System.Console.WriteLine("billing purchase " + sku + " refused: not paid");
			return;
		}
		System.Console.WriteLine("billing purchase " + sku + " paid");
		if (purchaseSucceeded != null)
			purchaseSucceeded(sku);
	}

	public static void consumeProduct(string sku)
	{
		System.Console.WriteLine("billing consume " + sku);
	}
}
