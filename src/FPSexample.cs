/*
 * On each left mouse click, plays the muzzle particles and the gun animation of two objects found
 * by name in Start.
 */
using UnityEngine;

public class FPSexample : MonoBehaviour {

    GameObject muzzleFlash;
    GameObject colt;

	void Start () {
        muzzleFlash = GameObject.Find("MuzzleParticles");
        colt = GameObject.Find("PlayerColt");

	}
	
	void Update () {
       
        if (Input.GetMouseButtonDown(0))
        {
            muzzleFlash.particleSystem.Play();
            colt.animation.Play();
          
        }
	}


}
