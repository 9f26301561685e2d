/*
 * LevelsObject enables or disables this level button, which changes the sorting order of its
 * Buttons_1 child. Only while enabled does it grow on hover and send its target index to
 * LevelsObject on click.
 */
using UnityEngine;

public class PressLevel : MonoBehaviour
{
    public int target;
    private bool enabledButton;

    public void OnButtonEnable(bool enabled = false)
    {
        enabledButton = enabled;

        if (enabled)
            transform.FindChild("Buttons_1").GetComponent<Renderer>().sortingOrder = 0;
        else transform.FindChild("Buttons_1").GetComponent<Renderer>().sortingOrder = 2;
    }

    void OnMouseEnter()
    {
        if (enabledButton)transform.localScale = new Vector3(2.2f, 2.2f, 1);
    }

    void OnMouseExit()
    {
        if (enabledButton) transform.localScale = new Vector3(2.0f, 2.0f, 1);
    }

    void OnMouseDown()
    {
        if (enabledButton)GameObject.Find("LevelsObject").SendMessage("OnPressLevel", target);
    }
}
