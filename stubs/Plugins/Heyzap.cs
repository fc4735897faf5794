// A plain stand-in for the Heyzap ads SDK (ad services are not rebuilt): no ad is fetched, shown or
// paid; each call says what the phone would show.
using UnityEngine;

public static class HeyzapAds {
	public static void showMediationTestSuite () {
		Debug.Log("Heyzap stand-in: the mediation test suite opens");
	}
}

public static class HZBannerAd {
	public static void show (string position) {
		Debug.Log("Heyzap stand-in: a banner shows at the " + position);
	}

	public static void destroy () {
		Debug.Log("Heyzap stand-in: the banner is removed");
	}
}

public static class HZInterstitialAd {
	public static void show () {
		Debug.Log("Heyzap stand-in: an interstitial ad shows");
	}
}

public static class HZIncentivizedAd {
	public static void show () {
		Debug.Log("Heyzap stand-in: a rewarded video shows");
	}
}
