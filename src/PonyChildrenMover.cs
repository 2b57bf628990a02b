/*
 * Drives a pony's animations. Once the player touches it, and it is not already home, it becomes a
 * follower whose gait animation tracks the joystick. Otherwise it idles. Start makes the gait
 * clips loop, and Update picks the follower or idle path each frame. Both paths share
 * statePlayAnim and isStopBeforeIdle, so a clip only changes when the chosen state changes, and
 * while idle a new random idle sequence is queued whenever nothing is playing.
 */
using UnityEngine;

public class PonyChildrenMover : MonoBehaviour {
	
	public bool isFolloverNow;
	public bool isFollowerHome;
	public AudioClip auPony;
	/// <summary>
	/// Keeps the pony sound to a single play per component, even across repeated collisions.
	/// </summary>
	bool isSoundPyaied;
	
	/// <summary>
	/// 0 at start, 1 standing, 2 trot, 3 tarsus, 4 gallop; this stops the same clip from restarting
	/// every frame.
	/// </summary>
	int statePlayAnim;
	/// <summary>
	/// Set once animations are stopped on entering idle. Each gait clears it, so the next idle
	/// stops them again.
	/// </summary>
	bool isStopBeforeIdle;
	
	
	// Use this for initialization
	void Start () {
		gameObject.animation["Gallop"].wrapMode=WrapMode.Loop;
		gameObject.animation["Tarsus"].wrapMode=WrapMode.Loop;
		gameObject.animation["Trot"].wrapMode=WrapMode.Loop;
	}
	
	// Update is called once per frame
	void Update () {
		if(isFolloverNow){
			PonyMove();
		}
		else{
			
			PonyMoveNoFollower();
		}
	}
	
	
	void OnCollisionEnter (Collision coll) {
		if(coll.gameObject.tag=="Player" && !isFollowerHome){
			
	
			
			
			isFolloverNow=true;
			
			if(MainGameController.isSound==1 && !isSoundPyaied){
				isSoundPyaied=true;
				audio.clip=auPony;
				audio.Play();
			}
			
			
		}
	}
	
	
	
	
	void PonyMove(){
		
		// Sum of the absolute axis values, ranging 0 to 2; for example, 0.5 and 0.3 give 0.8,
		// which selects Tarsus.
		float speed=System.Math.Abs(Controller3DExample.joysticHorizontal)+
			System.Math.Abs(Controller3DExample.joysticVertical);
		
		if(speed==0){
			if(statePlayAnim!=1){
				statePlayAnim=1;
				
			}
			
		}
		else if(speed>0 && speed<0.6f){
			if(statePlayAnim!=2){
				
				isStopBeforeIdle=false;
				statePlayAnim=2;
				gameObject.animation.PlayQueued("Trot",QueueMode.PlayNow);
				
			}
		}
		else if(speed>0.6f && speed<0.9f){
			if(statePlayAnim!=3){
				
				isStopBeforeIdle=false;
				statePlayAnim=3;
				gameObject.animation.PlayQueued("Tarsus",QueueMode.PlayNow);
				
			}
		}
		else if(speed>0.9f){
			if(statePlayAnim!=4){
				
				isStopBeforeIdle=false;
				statePlayAnim=4;
				gameObject.animation.PlayQueued("Gallop",QueueMode.PlayNow);
				
			}
		}
		
		
		
		if(statePlayAnim==1){
			
			
			if(!isStopBeforeIdle){
				isStopBeforeIdle=true;
				
				gameObject.animation.Stop();
			}
			
			
			
			
			// A new idle clip is chosen only after the queue has drained; the integer Random.Range
			// excludes 6, giving 0 to 5.
			if(!gameObject.animation.isPlaying){
				
				int random=Random.Range(0,6);
				
				
				if(random==0){
					// CompleteOthers waits for whatever is still playing, and the eating parts
					// then queue behind it.
					gameObject.animation.PlayQueued("Start Eating",QueueMode.CompleteOthers);
					gameObject.animation.PlayQueued("Eating");
					gameObject.animation.PlayQueued("End Eating");					
				}
				else if(random==1){
					gameObject.animation.PlayQueued("Attack",QueueMode.CompleteOthers);
				}
				else if(random==2){
					gameObject.animation.PlayQueued("Attack02",QueueMode.CompleteOthers);
				}
				else if(random==3){
					gameObject.animation.PlayQueued("Idle",QueueMode.CompleteOthers);
				}	
				else if(random==4){
					gameObject.animation.PlayQueued("Rearing up (Attack01)",QueueMode.CompleteOthers);
				}			
				else if(random==5){
					gameObject.animation.PlayQueued("Simple Idle",QueueMode.CompleteOthers);
				}
				
				
			}
			
		}
	}
	
	
	
	void PonyMoveNoFollower(){
		
		
		
		
			
			// This path never clears the flag itself, so Stop runs once unless a follower gait
			// cleared it first.
			if(!isStopBeforeIdle){
				isStopBeforeIdle=true;
				
				gameObject.animation.Stop();
			}
			
			
			
			
			if(!gameObject.animation.isPlaying){
				
				int random=Random.Range(0,6);
				
				
				if(random==0){
					gameObject.animation.PlayQueued("Start Eating",QueueMode.CompleteOthers);
					gameObject.animation.PlayQueued("Eating");
					gameObject.animation.PlayQueued("End Eating");					
				}
				else if(random==1){
					gameObject.animation.PlayQueued("Attack",QueueMode.CompleteOthers);
				}
				else if(random==2){
					gameObject.animation.PlayQueued("Attack02",QueueMode.CompleteOthers);
				}
				else if(random==3){
					gameObject.animation.PlayQueued("Idle",QueueMode.CompleteOthers);
				}	
				else if(random==4){
					gameObject.animation.PlayQueued("Rearing up (Attack01)",QueueMode.CompleteOthers);
				}			
				else if(random==5){
					gameObject.animation.PlayQueued("Simple Idle",QueueMode.CompleteOthers);
				}
				
				
			}
			
	
		
	}
}
