/*
 * Returns a ball to a fixed spawn point after it lands on ground within the catapult zone. Each
 * frame, Update recomputes xPosFlag from the ball's x position relative to catapult, and also
 * catapult2 when it is set. OnCollisionEnter2D sets destroyFlag only for a Ground hit while
 * xPosFlag is true. Update then counts 200 frames before zeroing velocity and moving the ball to
 * startPos.
 */
using UnityEngine;

public class Ball : MonoBehaviour {

	public GameObject catapult;
	public GameObject catapult2;
	private Vector3 startPos;

	private bool xPosFlag;
	private bool destroyFlag;
	private int count;
	
	// Use this for initialization
	void Start () {
		// The respawn point is a fixed world position, not where the ball was placed in the scene.
		startPos.x = -1.81f;
		startPos.y = 10.46f;
		startPos.z = 10f;
	}
	void OnCollisionEnter2D(Collision2D coll){
		// Ground contact while xPosFlag is false leaves the ball lying where it fell.
		if(coll.gameObject.tag == "Ground" && xPosFlag == true){
			destroyFlag = true;
		}
	}
	// Update is called once per frame
	void Update () {
	if (catapult2) {
			if(catapult.transform.position.x < transform.position.x && catapult2.transform.position.x > transform.position.x)
				xPosFlag = true;
			else {
				xPosFlag = false;
			
				// Outside the span between the two catapults, a ball higher than y 20 still counts
				// as in range.
				if(transform.position.y>20f)
					xPosFlag = true;
			}
		}

		else if(catapult) {
			if(catapult.transform.position.x < transform.position.x)
				xPosFlag = true;
			else
				xPosFlag = false;
		}

		if (destroyFlag) {
			count++;
			// The delay is counted in frames, not seconds: at 60 fps, 200 frames is about 3.3
			// seconds.
			if(count >= 200){
				GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
				transform.position = startPos;
				destroyFlag = false;
				xPosFlag = false;
				count = 0;
			}
		}
	}
}
