/*
 * Counts a shared static time down each frame while enabled, stopping at or just below zero, and
 * shows the whole seconds near the top right.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	
	public static float time;
	
	bool doCount;
	public GUIStyle guiStyleText;

	
	
	
	// Update is called once per frame
	
	void Update () {
		
		
		
		if(doCount){
			if(time>0){
				time-=Time.deltaTime;
			}
		}
		
		
	}
	
	
	public void StartTimer(bool _doCount,float _time){
		doCount=_doCount;
		time=_time;
		
	}
	
	
	public void ChangeTimerState(bool _onOffTimer){
		doCount=_onOffTimer;
	}
	
	
	void OnGUI () {
		// The cast truncates, so 2.7 seconds shows as 2.
		GUI.Label(new Rect(Screen.width*0.9f,Screen.height*0.06f,100,30),((int)time).ToString(),
		guiStyleText);
	}
}
