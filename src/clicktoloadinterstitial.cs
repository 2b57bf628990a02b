/*
 * Clicking this object tells the AdmobVNTIS_Interstitial component, found by object name in Start,
 * to show an interstitial at once.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {


	private AdmobVNTIS_Interstitial x;
	
	
	void Start () {
		x = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	}
	void OnMouseDown(){
		x.showInterstitialImmediately();
	}
}
