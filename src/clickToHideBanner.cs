/*
 * Clicking this object's collider hides the banner through the AdmobVNTIS component found in
 * Start.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {

	private AdmobVNTIS x;

	
	void Start () {
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown(){
		x.hideBanner();
	}
}
