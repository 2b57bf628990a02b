/*
 * Collects bonus pickups the player collides with. For objects tagged Bonus it matches the spawned
 * clone's name, raises the matching static counter in MainGameController, plays that pickup's clip
 * when sound is on, and destroys the object.
 */
using UnityEngine;

public class PlayerBonusWorker : MonoBehaviour {
	
	public AudioClip auGold;
	public AudioClip auSilver;
	public AudioClip auStar;
	public AudioClip auClock;
	
	void OnCollisionEnter (Collision coll) {
		if(coll.gameObject.tag=="Bonus"){
			// Matching is by exact instance name, so only instantiated copies carrying the
			// "(Clone)" suffix are counted.
			if(coll.gameObject.name=="GoldCoin(Clone)"){
				
				
				
				MainGameController.countGoldCoins++;
				// On the last level, the count of that item still on the terrain is also reduced.
				if(MainGameController.isLastLevel){
					MainGameController.lastlevelOnTerrainGoldCoins--;
				}
				
				if(MainGameController.isSound==1){
					audio.clip=auGold;
					audio.Play();					
				}
				
				
				
			}
			else if(coll.gameObject.name=="GoldStar(Clone)"){
				
				
				MainGameController.countStars++;
				if(MainGameController.isLastLevel){
					MainGameController.lastlevelOnTerrainStars--;
				}
				
				if(MainGameController.isSound==1){
					audio.clip=auStar;
					audio.Play();					
				}
				
				
				
			}
			
			else if(coll.gameObject.name=="SilverCoin(Clone)"){
				
				
				
				MainGameController.countSilverCoins++;				
				// Silver coins lower the dropped-coin count instead of a last-level terrain count.
				MainGameController.coinsAlreadyDropped--;
				
				if(MainGameController.isSound==1){
					audio.clip=auSilver;
					audio.Play();					
				}
				
				
				
				
			}
			
			else if(coll.gameObject.name=="Clock(Clone)"){
				
				
				
				
				MainGameController.countClock++;
				if(MainGameController.isLastLevel){
					MainGameController.lastlevelOnTerrainClock--;
				}
				
				
				if(MainGameController.isSound==1){
					audio.clip=auClock;
					audio.Play();					
				}
				
				
								
				
			}			
			
			
			
			
			// This runs for every Bonus-tagged object, whether or not its name matched.
			Destroy(coll.gameObject);
		}
	}
}
