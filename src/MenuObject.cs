/*
 * Runs the main menu from button names that Press and Press_P send to onPressClick. Each name sets
 * flags and places panels at once. Update then animates over frames: the title and menu rise after
 * Press, and the camera slides right to 30.8 or back to 10.8.
 */
using UnityEngine;

using UnityEngine.UI;

public class MenuObject : MonoBehaviour
{
    public GameObject label;
    public GameObject menu;
    public GameObject cam;
    public GameObject press;
    public GameObject levelStack;

    public GameObject LScroll;
    public GameObject RScroll;

    public Text authorText;
    public Button optionPanel;

    private bool  onPress;
    private bool  onStart;
    private bool onAuthor;
    private bool onOptions;
    private bool onBack;
    private Vector3 labelMove;
    private Vector3 underGr;
    private Vector3 camMove;
    private Vector3 levelStackPos;
    private Vector3 optionsPos;

	void Start ()
    {
        labelMove.x = 0;
        labelMove.y = 0.2f;
        labelMove.z = 0;

        underGr.x = 0;
        underGr.y = -2;
        underGr.z = 0;

        optionsPos = new Vector3(150, -30, 0);

        levelStackPos = new Vector3(27, -2, 0);
	}

    /// <summary>
    /// Any non-scroll name first moves the level stack and both arrows back to y -2. Start then
    /// overrides this with its own positions.
    /// </summary>
    void onPressClick(string value)
    {
        if (
            value != "RightScroll" &&
            value != "LeftScroll")
        {
            levelStackPos.y = -2;
            levelStack.transform.position = levelStackPos;
            LScroll.transform.position = levelStack.transform.position;
            RScroll.transform.position = levelStack.transform.position;
        }
        if (value == "Press")
        {
            onPress = true;
        }

        if (value == "Start")
        {
            camMove.x = 0.3f;
            onStart = true;
            onBack = false;

            levelStackPos.y = 14.3f;
            levelStack.transform.position = levelStackPos;

            LScroll.transform.position = new Vector3(25, 6.8f, 0);
            RScroll.transform.position = new Vector3(37, 6.8f, 0);
        }

        if (value == "Options")
        {
            camMove.x = 0.3f;
            onOptions = true;
            onBack = false;

            // Options and Author share optionsPos, so each one sets both x and y before using it.
            optionsPos.x = 400;
            optionsPos.y = 350;
            optionPanel.transform.position = optionsPos;
        }

        if (value == "Author")
        {
            camMove.x = 0.3f;
            onAuthor = true;
            onBack = false;

            optionsPos.x = 450;
            optionsPos.y = 300;
            authorText.rectTransform.position = optionsPos;
        }


        if (value == "Exit")
        {
            Application.Quit();
        }

        if (value == "Back")
        {
            camMove.x = -0.3f;
            onBack = true;
            onStart = false;
            onOptions = false;
            onAuthor = false;

            // Back keeps the last x and only moves y to -300, where it sends both panels.
            optionsPos.y = -300;
            optionPanel.transform.position = optionsPos;
            authorText.rectTransform.position = optionsPos;
        }

        // The stack starts at x 27. Right moves it to 10.2 and then stops because x is no longer
        // above 20, and Left returns it to 27. Only these two pages are reachable.
        if (
            value == "RightScroll" && 
            levelStackPos.x > 20)
        {
            levelStackPos.x -= 16.8f;
            levelStack.transform.position = levelStackPos;
        }

        if (
            value == "LeftScroll" && 
            levelStackPos.x < 15)
        {
            levelStackPos.x += 16.8f;
            levelStack.transform.position = levelStackPos;
        }

    }

	void Update ()
    {
	    if (onPress)
        {
            if (label.transform.position.y < 10.8f)
            {
                label.transform.Translate(labelMove);
            }
            // Both rise 0.2 per frame. The flag clears once the menu reaches 9.8, which also stops
            // the label.
            if (menu.transform.position.y < 9.8f)
            {
                menu.transform.Translate(labelMove);
            }
            else onPress = false;

            press.transform.position = underGr;
        }

        if (
            onStart ||
            onOptions ||
            onAuthor)
        {
            // Moves 0.3 per frame until x reaches 30.8, then clears all three forward flags.
            if (cam.transform.position.x < 30.8f)
            {
                cam.transform.Translate(camMove);
            }
            else
            {
                onStart = false;
                onAuthor = false;
                onOptions = false;     
            }
        }

        if (onBack)
        {
            // Uses the -0.3 step set by Back. Back also cleared the forward flags, so the two
            // moves never compete.
            if (cam.transform.position.x > 10.8f)
            {
                cam.transform.Translate(camMove);
            }
            else
            {
                onBack = false;                
            }
        }
	}
}
