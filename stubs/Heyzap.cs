// Stand-in for the Heyzap plug-in: there is no ad network here, so each call prints
// "ad CLASS.METHOD".
using System;

public class HeyzapAds {
	public const int FLAG_NO_OPTIONS = 0;

	public static void start (string publisherId, int options) {
		Console.WriteLine ("ad HeyzapAds.start");
	}
}

public class HZInterstitialAd {
	public static void show (string tag) {
		Console.WriteLine ("ad HZInterstitialAd.show");
	}
}
