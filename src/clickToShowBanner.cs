/*
 * Clicking this object shows the banner and writes 30% of the screen width and height into its
 * GUIText.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {
	private AdmobVNTIS x;

	
	void Start () {
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	void OnMouseDown(){
		x.showBanner();
		this.guiText.text =  0.3 * Screen.width + " "+0.3 * Screen.height;
	}

}
