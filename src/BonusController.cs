/*
 * When this object hits one tagged Tree, it jumps 5 units along x and z and to height 10.
 */
using UnityEngine;

public class BonusController : MonoBehaviour {

    void OnCollisionEnter(Collision coll)
    {
        if (coll.gameObject.tag == "Tree")
        {
            // Lerp clamps t to the range 0 to 1, so a t of 10 acts as 1 and the move happens at
            // once.
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, new Vector3(gameObject.transform.position.x + 5f, 10f, gameObject.transform.position.z + 5f), 10f);
        }
    }
}
