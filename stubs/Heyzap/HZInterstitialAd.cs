// Stand-in for Heyzap's ad SDK: an interstitial is always available, and showing one writes a line.
using System;

public class HZInterstitialAd
{
	public static bool isAvailable(string tag)
	{
		return true;
	}

	public static void show(string tag)
	{
		Console.WriteLine("Heyzap interstitial ad shown");
	}
}
