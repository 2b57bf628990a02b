using UnityEngine;

public class House : MonoBehaviour {
	
	public static int countCollectedPonies;
	
	void Start () {
		countCollectedPonies=0;
	}
	
	void OnCollisionEnter (Collision coll) {
		// The Player brings home every pony that follows it and is not home yet.
		if(coll.gameObject.tag=="Player"){
			foreach(PonyChildrenMover pony in FindObjectsOfType(typeof(PonyChildrenMover))){
				if(pony.isFolloverNow && !pony.isFollowerHome){
					pony.isFollowerHome=true;
					pony.isFolloverNow=false;
					countCollectedPonies++;
					if(MainGameController.isLastLevel){
						MainGameController.lastlevelOnTerrainPonies--;
					}
				}
			}
		}
	}
}
