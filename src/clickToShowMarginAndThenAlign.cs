/*
 * Clicking this object sets banner margins of 0.1 and 0, then applies a single rule that aligns
 * the banner to its parent's bottom.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
	
	
	private AdmobVNTIS x;
	
	
	void Start () {
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown(){
		x.setMargins(0.1f,0);
		x.setRules(new AdmobVNTIS.Rules[]{AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM},1);
		
	}
	
}
