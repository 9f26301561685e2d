/*
 * Drives the player character. Keyboard keys, and the public button methods such as ToLeftDown and
 * ToJumpDown, set flags that Update reads each frame to walk, turn, jump, charge a catapult launch
 * and throw a carried item. FixedUpdate refreshes grounded and catapultCheck from an overlap
 * circle at the GroundTrigger child, and Update's jump branches read those values. Collisions pick
 * up Ammo items or end the game on a Ditch, and enemy triggers knock the player back, cost health
 * and start a blink. Pause, game over and end level each make Update skip the whole input block.
 */
using UnityEngine;

public class Beiny_p : MonoBehaviour {
	
	private const float groundedRadius = .4f; // Radius of the overlap circle to determine if grounded
	private Transform groundCheck; // A position marking where to check if the player is grounded.
	/// <summary>
	/// Starts at 2, so the second enemy hit reaches zero and triggers game over.
	/// </summary>
	private byte helth = 2;
	private bool grounded; // Whether or not the player is grounded.
	private bool catapultCheck;
	private bool _heightJump;
	private bool _toJumpLimit;
	private Vector2 jump;
	/// <summary>
	/// Catapult launch force. It grows while charging and is set to 100 after each launch.
	/// </summary>
	private Vector2 jumpCat;

	public LayerMask whatIsGround; // A mask determining what is ground to the character
	public AudioSource steps;
	public AudioSource jumpSound;
	public AudioClip fireSound;
	public AudioClip damageSound;
	public AudioClip luseSound;
	public AudioClip winSound;

	public GameObject jumpLine;
	private Animator animate;
	private Vector2 course;
	private Color jLineColor;
	private Vector3 lineScale;

	private Rigidbody2D rigidB;
	private bool pause;
	private bool endLevel;
	private bool gameOver;
	
	public bool _toLeft;
	public bool _toRight;
	public bool _toJump;
	public bool _toFire;

	private GameObject _equipItem;	// current item set up.
	private bool _equip;
	private Vector3 _ammoPos;
	/// <summary>
	/// Throw force. Update sets x to -2000 or 2000 from the last walk direction, and y is never
	/// set, so it stays 0.
	/// </summary>
	private Vector2 _fireVect;

	private bool damage;
	private int cycle;
	private Color beinyColor;
	
	void Start(){
		groundCheck = transform.Find ("GroundTrigger");
		jLineColor = new Color (1, 1, 1, 0);
		// The jump line starts fully transparent and is shown only while a catapult launch
		// charges.
		jumpLine.GetComponent<Renderer> ().material.color = jLineColor;
		animate = GetComponent<Animator> ();
		rigidB = GetComponent<Rigidbody2D> ();
		
		lineScale.x = 0.5f;
		lineScale.y = 0.5f;
		lineScale.z = 0.5f;

		jump.x = 0;
		jump.y = 1500;

		jumpCat.x = 0;
		jumpCat.y = 1000;

		// Keeps the sprite colour so that the damage blink changes only its alpha.
		beinyColor = GetComponent<Renderer> ().material.color;
	}
	void OnTriggerEnter2D(Collider2D coll){
		if (coll.tag == "Enemy") {
						Vector2 jumpHit;
						// Knockback pushes away from the enemy: an enemy to the right gives an x
						// force of -500.
						if(coll.transform.position.x>transform.position.x)
							jumpHit.x = -500;
						else 
							jumpHit.x = 500;

						jumpHit.y = 1000;
						rigidB.AddForce (jumpHit);
			
						helth--;
						damage = true;
						GameObject.Find("Health").SendMessage("Damage");	// StatusBar script in UV cam.
						if(helth<= 0){
							steps.Stop();
							animate.SetInteger("ko",1);
							gameOver = true;
							GameObject.Find("GameOver").SendMessage("ToGameOver");	// GameOver script in UVcam canvas.
				            GameObject.Find("Main Camera").SendMessage("ToGameOver");	// Some stuff for camera
							GetComponent<AudioSource>().PlayOneShot(luseSound);
						}
						
						GetComponent<AudioSource>().PlayOneShot(damageSound);
				}
	}

	void OnCollisionEnter2D(Collision2D coll){
		// Only one item can be carried at a time. While held, it is nearly weightless, ignores
		// gravity and is retagged Ground.
		if (_equip == false && coll.gameObject.tag=="Ammo") {
			_equip = true;
			_equipItem = coll.gameObject;
			_equipItem.GetComponent<Rigidbody2D>().mass = 0.001f;
			_equipItem.GetComponent<Rigidbody2D>().gravityScale = 0;
			_equipItem.tag = "Ground";
			animate.SetInteger("boxStop",1);	// in animation lift object
		}

		// A ditch ends the game at once, and Damage is sent twice so both hearts are hidden
		// whatever health remains.
		if (coll.gameObject.tag == "Ditch") {
			gameOver = true;
			GameObject.Find("Health").SendMessage("Damage");	// StatusBar script in UV cam.
			GameObject.Find("Health").SendMessage("Damage");	// StatusBar script in UV cam.
			GameObject.Find ("GameOver").SendMessage ("ToGameOver");	// GameOver script in UVcam canvas.
			GameObject.Find("Main Camera").SendMessage("ToGameOver");	// Some stuff for camera
			GetComponent<AudioSource>().PlayOneShot(luseSound);
		}
	}

	public void ToPause(){
		if (!pause) {
			pause = true;
		}else{
			pause = false;
				}
	}
	
	public void ToEndLevel(){
		steps.Stop();
		endLevel = true;
		GetComponent<AudioSource>().PlayOneShot(winSound);
	}
	
	public void ToLeftDown(){
		_toLeft = true;
	}
	public void ToLeftUp(){
		_toLeft = false;
		rigidB.velocity = new Vector2 (0f, rigidB.velocity.y);
	}
	
	public void ToRightDown(){
		_toRight = true;
	}
	public void ToRightUp(){
		_toRight = false;
		rigidB.velocity = new Vector2 (0f, rigidB.velocity.y);
	}
	
	public void ToJumpDown(){
		// The sound plays only from the ground, but the jump request is flagged either way.
		if (grounded) {
						jumpSound.Play ();
				}
		// Undoes the mass that catapult charging adds at 0.1 per frame.
		rigidB.mass = 1;
		_toJump = true;
		_heightJump = false;
		// Jump clears the jump animation parameter 0.3 seconds later.
		Invoke ("Jump", 0.3f);
	}

	public void DefMass(){
		rigidB.mass = 1;
	}

	void Jump(){
		animate.SetInteger("jump",0);	// in animation lauch jump
	}
	public void ToJumpUp(){
		jLineColor.a = 0;
		jumpLine.GetComponent<Renderer>().material.color = jLineColor;
		// Releasing jump sets _heightJump, which fires a charged catapult launch in the next
		// Update while the player is on the catapult.
		_heightJump = true;
	}
	
	public void ToFire(){
		if (_equipItem != null && _equip == true)
						_toFire = true;
	}

	void FixedUpdate () {
		// Both flags are cleared first, so they stay false when the circle hits nothing.
		grounded = false;
		catapultCheck = false;
		
		// The player is grounded if a circlecast to the groundcheck position hits anything designated as ground
		Collider2D[] colliders = Physics2D.OverlapCircleAll(groundCheck.position, groundedRadius, whatIsGround);
		for (int i = 0; i < colliders.Length; i++)
		{
			if (colliders[i].gameObject != gameObject){
				// A Catapult collider sets catapultCheck instead of grounded. With several hits,
				// the last collider in the array decides both flags.
				if(colliders[i].gameObject.tag == "Catapult"){
					grounded = false;
					catapultCheck = true;
				}else {
					grounded = true;
					catapultCheck = false;
				}
			}
		}
	}

	// Update is called once per frame
	void Update () {
		if (damage) {
			cycle++;
			// Alpha follows sin(cycle·π/5)·7, a blink with a 10-frame period. After 100 frames, or
			// 10 blinks, alpha is restored to 1.
			beinyColor.a = Mathf.Sin (cycle * Mathf.PI / 5) * 7;
			GetComponent<Renderer> ().material.color = beinyColor;
			if(cycle>=100){
				cycle = 0;
				damage = false;
				beinyColor.a = 1;
				GetComponent<Renderer> ().material.color = beinyColor;
			}

		}

		// animate parametrs.
		animate.SetInteger ("walk", 0);
		// Both walk parameters are cleared every frame and set again only while a move key is held
		// on the ground.
		animate.SetInteger ("boxWalk", 0);

		if (pause == false && gameOver == false && endLevel == false) {
						// to fire.
						if (Input.GetKeyDown (KeyCode.Z) || _toFire == true) {
								// The throw restores mass, clears velocity so that the throw force
								// alone sets the motion, and retags the item AmmoFire, which Box,
								// Board and the enemies react to. Box.Drop destroys the item one
								// second later.
								if (_equipItem != null && _equip == true) {
										_equip = false;
										_equipItem.GetComponent<Rigidbody2D> ().mass = 0.5f;	
										_equipItem.GetComponent<Rigidbody2D> ().drag = 0;
										_equipItem.GetComponent<Rigidbody2D> ().velocity = Vector2.zero;                              
										_equipItem.GetComponent<Rigidbody2D> ().AddForce (_fireVect);
										_equipItem.tag = "AmmoFire";
										_equipItem.GetComponent<Box>().Drop();
										_equipItem = null;
										animate.SetInteger ("boxStop", 0);
										_toFire = false;
										GetComponent<AudioSource> ().PlayOneShot (fireSound);
								}
						}

						// lift and drop object.
						if (_equip == true) {
								// The held item is pinned to the player's position every frame.
								_ammoPos.y = transform.position.y;
								_ammoPos.x = transform.position.x;
								_equipItem.transform.position = _ammoPos;
						}
			
						// move left.
						if (Input.GetKey (KeyCode.LeftArrow) || _toLeft == true) {
								_fireVect.x = -2000;
								course.y = 180;
								transform.eulerAngles = course;
								// Horizontal speed is set directly while vertical velocity is
								// kept, so the player stops at once when the key is released.
								rigidB.velocity = new Vector2 (-15f, rigidB.velocity.y);
								if (grounded == true) {
										if (_equip == false) {
												animate.SetInteger ("walk", 1);		// animation walk one.
										} else {
												animate.SetInteger ("boxWalk", 1);	// animation walk from box.
										}
								}
						}
						// A keyboard release stops sideways motion here; a button release does the
						// same in ToLeftUp.
						if (Input.GetKeyUp (KeyCode.LeftArrow)) {
								rigidB.velocity = new Vector2 (0f, rigidB.velocity.y);
						}
			
						// move right.
						if (Input.GetKey (KeyCode.RightArrow) || _toRight == true) {
								_fireVect.x = 2000;
								course.y = 0;
								transform.eulerAngles = course;
								rigidB.velocity = new Vector2 (15f, rigidB.velocity.y);
								if (grounded == true) {
										if (_equip == false) {
												animate.SetInteger ("walk", 1);
										} else {
												animate.SetInteger ("boxWalk", 1);
										}
								}
						}
						if (Input.GetKeyUp (KeyCode.RightArrow)) {
								rigidB.velocity = new Vector2 (0f, rigidB.velocity.y);
						}

						// jump ordinary
						if (grounded == true) {
								// The button's _toJump keeps jumping while grounded and is cleared
								// once the player is airborne.
								if (Input.GetKey (KeyCode.Space) || _toJump == true) {
										grounded = false;
										rigidB.velocity = new Vector2 (rigidB.velocity.x, 35);
										animate.SetInteger ("jump", 1);
								}
						} else {
								_toJump = false;
								jLineColor.a = 0;
								jumpLine.GetComponent<Renderer> ().material.color = jLineColor;
						}

						// jump on catapult
						if (catapultCheck == true) {
								// Each charging frame adds 250 to the force, 0.02 to the line
								// height and 0.1 to the mass. From the starting 1000, the 70000
								// cap is reached after 276 frames.
								if (_heightJump == false && jumpCat.y < 70000) {
										jumpCat.y = jumpCat.y + 250;

										lineScale.y = lineScale.y + 0.02f;
										rigidB.mass = rigidB.mass + 0.1f;
										jumpLine.transform.localScale = lineScale;
										_toJumpLimit = true;
										jLineColor.a = 1;
										jumpLine.GetComponent<Renderer> ().material.color = jLineColor;
								}
				
								// _toJumpLimit makes the accumulated force apply only once per
								// charge.
								if (_heightJump == true && _toJumpLimit == true) {
										rigidB.AddForce (jumpCat);
										jumpCat.y = 100;
										lineScale.y = 0.5f;
										jumpLine.transform.localScale = lineScale;
										_toJumpLimit = false;
								}
						}
				}
	}
}
