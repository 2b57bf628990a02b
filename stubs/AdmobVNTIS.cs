// Stand-in for the ad plugin's banner and interstitial components, which can't be had here: they
// keep the state they are asked for and reach no network; no ad is shown.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour {
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public bool isBannerShown;
	public Vector2 margins;
	public Rules[] rules = new Rules[0];

	public void showBanner() { isBannerShown = true; }
	public void hideBanner() { isBannerShown = false; }
	public void setMargins(float horizontal, float vertical) { margins = new Vector2(horizontal, vertical); }
	public void setRules(Rules[] newRules, int count) {
		rules = new Rules[count];
		System.Array.Copy(newRules, rules, count);
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public bool isPrepared;
	public int timesShown;

	public void prepareInterstitial() { isPrepared = true; }

	public void showInterstitialImmediately() {
		timesShown++;
		isPrepared = false;
	}
}
