/*
 * On click, sends its target name to the MenuObject's onPressClick and plays its click clip.
 */
using UnityEngine;

public class Press : MonoBehaviour
{
    public string target;
    public AudioClip push;

    void OnMouseEnter()
    {
    }

    void OnMouseExit()
    {
    }

    void OnMouseDown()
    {
        GameObject.Find("MenuObject").SendMessage("onPressClick", target);
        GetComponent<AudioSource>().PlayOneShot(push);
    }
}
