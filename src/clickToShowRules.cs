/*
 * Clicking this object applies two banner rules, align to parent left and center vertically, and
 * passes the count 2 with them.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {
	private AdmobVNTIS x;
	
	void Start () {
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown(){
		x.setRules( new AdmobVNTIS.Rules[]{AdmobVNTIS.Rules.ALIGN_PARENT_LEFT,AdmobVNTIS.Rules.CENTER_VERTICAL},2);
	}
}
