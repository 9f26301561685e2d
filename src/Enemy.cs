/*
 * Patrolling enemy that walks at speed 2 and moves its feet along ellipses while bobbing its
 * torso. On any trigger contact it stands still for one second, with the animation paused, then
 * turns around. A hit from an AmmoFire item or a Ball starts the death animation on enemyDie and
 * removes the collider and rigidbody. After 41 more frames the object is destroyed and EndLevel is
 * told one enemy is gone.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

	public GameObject enemyDie;
	public GameObject leftFoot;		// part to scripts animation.
	public GameObject rightFoot;
	public GameObject tors;

	public AudioClip crashSound;
	
	private Animator animate;
	private byte dieTime;
	private bool die;

	private Vector2 course;
	private Vector2 walk;

	private Vector3 _localPos;
	private float _cycle;
	private float _cycle2;
	private float _cycleY;
	private Vector3 _footPos;
	private Vector3 _footPos2;
	private bool stop;


	// Use this for initialization
	void Start () {
		course.x = 0;
		course.y = 0;
		walk.x = -2;
		_footPos.x = 0;
		_footPos.y = -4;
		_footPos.z = 0;
		
		animate = enemyDie.GetComponent<Animator> ();	// animator for enemyDie
	}
	void OnTriggerEnter2D(Collider2D coll){
		stop = true;
		walk.x = 0;
		// Each trigger queues its own GoWalk, so two triggers within one second reverse the
		// direction twice.
		Invoke ("GoWalk", 1f);
	}
	void GoWalk(){
		stop = false;
		if (course.y == 0) {
			walk.x = 2;
			course.y = 180;
				} else {
			walk.x = -2;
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
		if (stop == false) {
		movePart (leftFoot);
		movePart (rightFoot, true);
		
		_cycleY++;
		// The torso bobs by ±0.3 with an 80-frame period and freezes while stopped.
		_localPos.y = Mathf.Sin (_cycleY * Mathf.PI / 40 + 180) * 0.3f;
		if (_cycleY >= 10000)
			_cycleY = 0;
		}

		// The rigidbody is gone once the enemy dies, which ends the velocity override.
		if(GetComponent<Rigidbody2D>()){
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
			// The foot traces an ellipse with radius 1 in x and 0.3 in y, centred at (-1, -4),
			// with a 160-frame period.
			_footPos.x = Mathf.Sin (_cycle * Mathf.PI / 80) * 1;
			_footPos.y = Mathf.Cos (_cycle * Mathf.PI / 80 + 160) * 0.3f;
			_footPos.x = _footPos.x - 1;
			_footPos.y = _footPos.y - 4;
			part.transform.localPosition = _footPos;		
		} else {
			_cycle2++;
			_footPos2.x = Mathf.Cos (_cycle2 * Mathf.PI / 80 + 20) * 1;
			_footPos2.y = Mathf.Sin (_cycle2 * Mathf.PI / 80 + 140) * 0.3f;
			_footPos2.x = _footPos2.x - 1;
			_footPos2.y = _footPos2.y - 4;
			part.transform.localPosition = _footPos2;
				}
		// Counters wrap at 9600, 60 whole 160-frame periods, so the float phase stays small.
		if(_cycle>=9600)
			_cycle = 0;
		if(_cycle2>=9600)
			_cycle2 = 0;
		}

}
