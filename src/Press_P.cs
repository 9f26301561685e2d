/*
 * Click handling works like Press, and each frame the x and y scale pulse along a sine between 0.9
 * and 1.1.
 */
using UnityEngine;

public class Press_P : MonoBehaviour
{
    public string target;
    public AudioClip push;
    private float cycle;
    private Vector3 scl;

    void Start ()
    {
        scl.x = 1;
        scl.y = 1;
        scl.z = 1;
    }

    void OnMouseDown()
    {
        GameObject.Find("MenuObject").SendMessage("onPressClick", target);
        GetComponent<AudioSource>().PlayOneShot(push);
    }

	// Update is called once per frame
	void Update ()
    {
	    // The sine period is 2.2 in cycle, so at 0.05 per frame the pulse repeats every 44 frames.
	    cycle+= 0.05f;

        scl.x = scl.y = Mathf.Sin(cycle * Mathf.PI / 1.1f) * 0.1f + 1;
        transform.localScale = scl;

        if (cycle >= 100) cycle = 0;
	}
}
