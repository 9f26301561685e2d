/*
 * Places the menu camera high, then steps it down each frame until it reaches the point set in
 * Start. The two background layers follow it at different rates. OnSound cycles three audio modes
 * through a shared counter.
 */
using UnityEngine;

public class MenuCamera : MonoBehaviour
{
    public GameObject background;
    public GameObject background_02;
    public GameObject startButton;

    private Vector3 camPos;
    private Vector3 backgroundPos;
    private float semyViewY;
    private float semyViewX;

    void Awake()
    {
        Application.targetFrameRate = 60;
    }

    // Use this for initialization
    void Start ()
    {
        backgroundPos.x = 0;
        backgroundPos.y = 0;
        backgroundPos.z = 10;

        semyViewY = GetComponent<Camera>().pixelHeight;
        semyViewX = GetComponent<Camera>().pixelWidth;
        // This runs before the camera is moved below, so the measure comes from the starting
        // placement; it is then halved.
        Vector3 startPoint = GetComponent<Camera>().ScreenToWorldPoint(new Vector3(semyViewX, semyViewY, 0));
        semyViewY = startPoint.y / 2;
        semyViewX = startPoint.x / 2;

        camPos.x = 10.79f;
        camPos.y = 35.23f;
        camPos.z = -10;
        transform.position = camPos;

        // From here camPos is the per-frame step of 0.1 down, about 6 units a second at 60 fps,
        // until Update zeroes it.
        camPos.x = 0f;
        camPos.y = -0.1f;
        camPos.z = 0.0f;
	}

    public void OnSound()
    {
        // Mode 1 plays the music and unpauses the listener, 2 stops the music, and 3 pauses all
        // audio and resets to 0, so the next press gives 1.
        ItemsManager._soundMode++;
        if (ItemsManager._soundMode == 1 )
        {
            GetComponent<AudioSource>().Play();
            AudioListener.pause = false;
        }
        if (ItemsManager._soundMode == 2)
        {
            GetComponent<AudioSource>().Stop();
        }
        if (ItemsManager._soundMode == 3)
        {
            AudioListener.pause = true;
            ItemsManager._soundMode = 0;
        }
    }

	// Update is called once per frame
	void Update ()
    {
        if (transform.position.y - semyViewY <= 0.0f)
        {
            camPos.y = 0;
        }

        backgroundPos.y = transform.position.y - 10;
        backgroundPos.x = (transform.position.x - 10.7f);

        transform.Translate(camPos);
        background.transform.position = backgroundPos;
        // The first layer keeps a fixed offset from the camera. The second moves by a third of x
        // and two thirds of y, so a camera at y 30 puts it at y 20.
        backgroundPos.y = transform.position.y / 1.5f;
        backgroundPos.x = (transform.position.x / 3) + 10;
        background_02.transform.position = backgroundPos;
    }
}
