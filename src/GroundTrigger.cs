/*
 * On collision with a Ground or Catapult object, records which one was touched in two public flags
 * and tells Beiny_p to reset its mass to 1, undoing catapult charging.
 */
using UnityEngine;

public class GroundTrigger : MonoBehaviour {

	public bool gtJumpFlag;
	public bool catJumpFlag;

	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "Ground") {
			gtJumpFlag = true;
			catJumpFlag = false;					
			GameObject.Find("Beiny_p").SendMessage("DefMass");		// to Beiny_p.cs
			}
		if (coll.gameObject.tag == "Catapult") {
			gtJumpFlag = false;
			catJumpFlag = true;
			GameObject.Find("Beiny_p").SendMessage("DefMass");		// to Beiny_p.cs		
				}
	}
}
