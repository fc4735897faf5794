using UnityEngine;

public class AdCallerScript : MonoBehaviour {

	// AdButtons and GameController write these keys as 1; each is cleared here and its ad shown once.
	void Update() {
		if (Due("Load"))
			HZBannerAd.show("bottom");
		if (Due("Pause"))
			HZInterstitialAd.show();
		if (Due("GameOver"))
			HZInterstitialAd.show();
		if (Due("LevelClear"))
			HZInterstitialAd.show();
		if (Due("RewardVideo"))
			HZIncentivizedAd.show();
	}

	bool Due(string key) {
		if (PlayerPrefs.GetInt(key) != 1)
			return false;
		PlayerPrefs.SetInt(key, 0);
		return true;
	}

	public void destroyBanner() {
		HZBannerAd.destroy();
	}
}
