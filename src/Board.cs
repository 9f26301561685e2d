/*
 * Breakable plank. It loses health by the impact speed of Ground collisions and is broken outright
 * by a fired AmmoFire item or a Ball. Breaking plays a sound and an animation and removes the
 * collider, then Update counts 45 frames before destroying the object.
 */
using UnityEngine;

public class Board : MonoBehaviour {

	public float health = 150f;
	public AudioClip crashSound;
	public AudioClip downSound;
	private Animator animate;

	private byte dieTime;
	private bool die;
	
	// Use this for initialization
	void Start () {
		health = 150f;
		animate = GetComponent<Animator> ();
	}
	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "Ground") {
			// Damage equals impact speed: a hit at 20 units per second takes health from 150 down
			// to 130.
			health -= coll.relativeVelocity.magnitude;

			if (health <= 0) {
				GetComponent<AudioSource>().PlayOneShot(crashSound);
				animate.SetBool ("Destroy", true);
				Destroy (gameObject.GetComponent<Collider2D> ());
				die = true;
			} else if (coll.relativeVelocity.magnitude > 5 && GetComponent<AudioSource> ()) {
				GetComponent<AudioSource>().PlayOneShot(downSound);
			}
		}
		
		if (coll.gameObject.tag == "AmmoFire") {
			animate.SetBool ("Destroy", true);
			Destroy (gameObject.GetComponent<Collider2D> ());
			die = true;
			GetComponent<AudioSource>().PlayOneShot(crashSound);
		}
		if (coll.gameObject.tag == "Ball") {
			animate.SetBool ("Destroy", true);
			Destroy (gameObject.GetComponent<Collider2D> ());
			die = true;
			GetComponent<AudioSource>().PlayOneShot(crashSound);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (die == true) {
			dieTime++;
			if(dieTime>45){
				Destroy (gameObject);
				dieTime = 0;
			}
		}
	}
}
