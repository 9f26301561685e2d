/*
 * An enemy that bobs its torso and turns to face the player. When an AmmoFire or Ball object hits
 * it, it plays its death animation, counts down frames, destroys itself and reports to EndLevel.
 */
using UnityEngine;

public class Toxer : MonoBehaviour
{
    public GameObject player;
    public GameObject enemyDie;
    public GameObject tors;
    public AudioClip crashSound;
    private Animator animate;
    private byte dieTime;
    private bool die;

    private Vector2 course;
    private Vector3 walk;

    private Vector3 _localPos;
    private float _cycleY;

    void Start ()
    {
        course.x = 0;
        course.y = 0;
        animate = enemyDie.GetComponent<Animator>();
	}

    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag== "AmmoFire" || coll.gameObject.tag== "Ball")
        {
            ToEnemyDie();
            GetComponent<AudioSource>().PlayOneShot(crashSound);
        }
    }

    void ToEnemyDie()
    {
        animate.SetInteger("die", 1);
        // Removing the collider and rigidbody keeps further hits from triggering death again
        // during the animation.
        Destroy(gameObject.GetComponent<Collider2D>());
        Destroy(gameObject.GetComponent<Rigidbody2D>());
        die = true;
    }

    // Update is called once per frame
    void Update ()
    {
        _cycleY++;
        // The bob spans ±0.3 with a period of 80 frames.
        _localPos.y = Mathf.Sin(_cycleY * Mathf.PI / 40 + 180) * 0.3f;
        if (_cycleY >= 10000)
        {
            _cycleY = 0;
        }

        if (player.transform.position.x > transform.position.x)
        {
            // A Y rotation of 180 turns the enemy to face a player on its right.
            course.y = 180;
        }
        else
        {
            course.y = 0;
        }

        transform.eulerAngles = course;
        tors.transform.localPosition = _localPos;
        if (die)
        {
            dieTime++;
            // On the 41st frame after death the object is destroyed and EndLevel is told to count
            // it.
            if (dieTime > 40)
            {
                Destroy(gameObject);
                dieTime = 0;
                GameObject.Find("EndLevel").SendMessage("EnemyCount");
            }
        }
    }
}
