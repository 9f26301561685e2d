/*
 * Throwable item. Once tagged AmmoFire, hitting anything except the player plays a crash, removes
 * the collider, hides the sprite and destroys the object 16 frames later. Drop separately destroys
 * it one second after the throw.
 */
using UnityEngine;

public class Box : MonoBehaviour {

	public AudioClip crashSound;

	bool die;

	private int dieTime;

	private Color aColor = new Color(1, 1, 1, 0);

	void OnCollisionEnter2D(Collision2D coll){
				if (gameObject.tag == "AmmoFire" && coll.gameObject.tag != "Player") {
						GetComponent<AudioSource> ().PlayOneShot (crashSound);
						die = true;
						Destroy (gameObject.GetComponent<Collider2D> ());
						GetComponent<Renderer> ().material.color = aColor;
				}
		}

	public void Drop(){
		Invoke ("DieAfterDrop", 1f);
	}

	void DieAfterDrop(){
				Destroy (gameObject);
	}

		// Update is called once per frame
		void Update () {
				if (die == true) {
						dieTime++;
						if(dieTime>15){
							Destroy(gameObject);
							dieTime = 0;
						}
				}
		}
}
