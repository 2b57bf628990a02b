/*
 * Clicking this object sets both banner margins to 0.3 through the AdmobVNTIS component found in
 * Start.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
	
	private AdmobVNTIS x;
	
	
	void Start () {
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	void OnMouseDown(){
		x.setMargins(0.3f,0.3f);
	}
	
}
