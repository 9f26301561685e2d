/*
 * Patrolling enemy that walks at speed 4 and turns around on any trigger contact, swinging its
 * feet and bobbing its torso in sine patterns. A hit from an AmmoFire item or a Ball starts the
 * death animation on enemyDie and removes the collider and rigidbody, which also stops Update
 * forcing the velocity. After 41 more frames the object is destroyed and EndLevel is told one
 * enemy is gone.
 */
using UnityEngine;

public class Cutter : MonoBehaviour {
	
	public GameObject enemyDie;
	public GameObject leftFoot;		// part to scripts animation.
	public GameObject rightFoot;
	public GameObject tors;

	public AudioClip crashSound;
	
	private Animator animate;
	private byte dieTime;
	private bool die;
	
	private Vector2 course;
	private Vector3 walk;
	
	private Vector3 _localPos;
	private float _cycle;
	private float _cycle2;
	private float _cycleY;
	private Vector3 _angle;
	private Vector3 _angle2;


	// Use this for initialization
	void Start () {
		course.x = 0;
		course.y = 0;
		walk.x = -4;
		_angle.x = 0;
		_angle.y = -4;
		_angle.z = 0;

		animate = enemyDie.GetComponent<Animator> ();	// animator for enemyDie
	}
	void OnTriggerEnter2D(Collider2D coll){
		// Direction toggles between course 0 with walk -4 and course 180 with walk +4.
		if (course.y == 0) {
			walk.x = 4;
			course.y = 180;
				} else {
			walk.x = -4;
			course.y = 0;
		}
		transform.eulerAngles = course;
		}
	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "AmmoFire") {
			ToEnemyDie();
			GetComponent<AudioSource>().PlayOneShot(crashSound);
		}
		else if( coll.gameObject.tag == "Ball") {
			ToEnemyDie();
			GetComponent<AudioSource>().PlayOneShot(crashSound);
		}
	}
	void ToEnemyDie(){
		animate.SetInteger ("die", 1);					// script in animator.
		Destroy (gameObject.GetComponent<Collider2D> ());
		Destroy (gameObject.GetComponent<Rigidbody2D> ());
		die = true;
	}
	
	// Update is called once per frame
	void Update () {

		movePart (leftFoot);
		movePart (rightFoot, true);
		
		_cycleY++;
		// The torso bobs by ±0.2 with a 40-frame period.
		_localPos.y = Mathf.Sin (_cycleY * Mathf.PI / 20) * 0.2f;
		if (_cycleY >= 10000)
			_cycleY = 0;
		

		
		if(GetComponent<Rigidbody2D>()){
			// Gravity still acts: the vertical velocity is kept and only x is forced.
			walk.y = GetComponent<Rigidbody2D>().velocity.y;
			GetComponent<Rigidbody2D> ().velocity = walk;
		}
		tors.transform.localPosition = _localPos;
		
		if (die == true) {
			dieTime++;
			if(dieTime>40){
				Destroy (gameObject);
				dieTime = 0;
				GameObject.Find("EndLevel").SendMessage("EnemyCount");
			}
		}
	}
	void movePart(GameObject part, bool cosin = false){
		if (cosin == false) {
			
			_cycle++;
			// Each foot swings ±35 degrees with a 74-frame period; the other foot uses sine with a
			// phase offset.
			_angle.z = Mathf.Cos (_cycle * Mathf.PI / 37) * 35;
			part.transform.localEulerAngles = _angle;		
		} else {
			_cycle2++;
			_angle2.z = Mathf.Sin (_cycle2 * Mathf.PI / 37 + 80) * 35;
			part.transform.localEulerAngles = _angle2;
		}
		// Counters wrap at 9990, 135 whole 74-frame periods, so the float phase stays small.
		if (_cycle >= 9990)
						_cycle = 0;
		if (_cycle2 >= 9990)
			_cycle2 = 0;
	}
}
