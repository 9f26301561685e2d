/*
 * Moves the camera each frame toward a chosen target: a mouse-dragged point, the ball, or the
 * hero. MoveToPoint steps a tracked position toward that target. The view is then clamped between
 * the world origin and the frontier object, and two backgrounds are placed relative to the camera.
 * Pause and end-of-level force the camera back to following.
 */
using UnityEngine;

public class MainCamera : MonoBehaviour {

	public GameObject hero;
	public GameObject background;
	public GameObject background_02;
	public GameObject ball;
	public GameObject catapult;
	public GameObject catapult2;
	public GameObject frontier;
	Vector3 camPos;
	Vector3 camPosHero;
	Vector3 backgroundPos;
	Vector3 mousePoint;
	float speed = 0.8F;
	/// <summary>
	/// Half of the world coordinates of the top-right screen corner, set in Start and used as
	/// margins when clamping.
	/// </summary>
	float semyViewX;
	float semyViewY; 
	bool freeCam;
	bool pause;
	bool endLevel;
	/// <summary>
	/// Frames the ball stays followed after leaving the catapult span; 151 means the camera has
	/// returned to the hero.
	/// </summary>
	byte toTargetCount=151;

	void Awake () {
		Application.targetFrameRate = 60; 
	}
	void Start () {
		camPos.x = 0;
		camPos.y = 0;
		camPos.z = -10;
		camPosHero.x = 0;
		camPosHero.y = 0;
		camPosHero.z = -10;
		backgroundPos.x = 0;
		backgroundPos.y = 0;
		backgroundPos.z = 10;
		semyViewY = GetComponent<Camera>().pixelHeight;
		semyViewX = GetComponent<Camera>().pixelWidth;
		Vector3 worldPoint = GetComponent<Camera>().ScreenToWorldPoint( new Vector3 ( semyViewX, semyViewY, 0 ) );
		semyViewY = worldPoint.y / 2;
		semyViewX = worldPoint.x /2;
		OnSound();
	}
	public void OnSound()
	{
		// Mode 1 plays music and unpauses all audio, 2 stops only the music, 3 pauses all audio;
		// other values change nothing.
		if(ItemsManager._soundMode==1)
		{
			GetComponent<AudioSource>().Play();
			AudioListener.pause = false;
		}
		if(ItemsManager._soundMode==2)
		{
			GetComponent<AudioSource>().Stop();
		}
		if(ItemsManager._soundMode==3)
		{
			AudioListener.pause = true;
		}
	}
	/// <summary>
	/// Steps each axis by speed toward target, then snaps any axis within 1 unit. For example, x=0
	/// toward 0.5 becomes 0.8 and then snaps to 0.5.
	/// </summary>
	Vector3 MoveToPoint (Vector3 obj, Vector3 target) {
		if(obj.x<target.x)
		{
			obj.x=obj.x+speed;
		}
		else
		{ 
			obj.x=obj.x-speed;
		}
		if(obj.y<target.y)
		{
			obj.y=obj.y+speed;
		}
		else
		{ 
			obj.y=obj.y-speed;
		}
		if(obj.x>target.x-1&&obj.x<target.x+1)
		{
			obj.x=target.x;
		}
		if(obj.y>target.y-1&&obj.y<target.y+1)
		{
			obj.y=target.y;
		}
		return obj;
	}
	public void ToFreeCamera()
	{
		freeCam = false;
	}
	public void ToCamPause()
	{
		if(!pause)
		{
			pause = true;
		}
		else
		{
			pause = false;
		}
	}
	public void ToEndLevel()
	{
		GetComponent<AudioSource>().Stop();
		endLevel = true;
	}
	public void ToGameOver()
	{
		GetComponent<AudioSource>().Stop();
	}
	void Update () {
		if(Input.GetMouseButton(0))
		{
			// Only presses above 1/3.2 of the screen height drag the camera.
			if(Input.mousePosition.y>GetComponent<Camera>().pixelHeight/3.2F)
			{
				freeCam = true;
				mousePoint = GetComponent<Camera>().ScreenToWorldPoint( Input.mousePosition );
				camPosHero = MoveToPoint(camPosHero, mousePoint);
			}
		}
		if(Input.GetKeyDown(KeyCode.Space)||Input.GetKey(KeyCode.RightArrow)||Input.GetKey(KeyCode.LeftArrow))
		{
			freeCam = false;
		}
		if(pause||endLevel)
		{
			freeCam=false;
		}
		if(!freeCam)
		{
			if(catapult2)
			{
				// The counter resets to 0 while the ball is between the catapults, so it is
				// followed there.
				if(ball.transform.position.x > catapult.transform.position.x
				   &&ball.transform.position.x < catapult2.transform.position.x
				   )
				{
					toTargetCount=0;
					camPosHero = MoveToPoint(camPosHero, ball.transform.position);
				}
				else 
				{
					// The counter climbs 0..150 while the ball is still followed, then is held at
					// 151 and the camera returns to the hero.
					if(toTargetCount>150)
					{
						camPosHero = MoveToPoint(camPosHero, hero.transform.position);
						toTargetCount=151;
					}
					else
					{
						camPosHero = MoveToPoint(camPosHero, ball.transform.position);
						toTargetCount++;
					}
				}
			}
			else
			{
				if(catapult)
				{
					if(ball.transform.position.x > catapult.transform.position.x)
					{
						camPosHero = MoveToPoint(camPosHero, ball.transform.position);
					}
					else
					{
						camPosHero = MoveToPoint(camPosHero, hero.transform.position);
					}
				}
				else
				{
					camPosHero = MoveToPoint(camPosHero, hero.transform.position);
				}
			}
		}
		if(camPosHero.y-semyViewY<0)
		{
			camPos.y = semyViewY;
		}
		else
		{
			camPos.y = camPosHero.y;
		}
		if(camPosHero.x-semyViewX<0)
		{
			camPos.x = semyViewX;
		}
		else
		{
			camPos.x = camPosHero.x;
		}
		// The frontier check runs last, so it overrides the origin clamp when both apply.
		if(camPosHero.x + semyViewX>frontier.transform.position.x)
		{
			camPos.x = frontier.transform.position.x  - semyViewX;
		}
		if(camPosHero.y + semyViewY>frontier.transform.position.y)
		{
			camPos.y = frontier.transform.position.y  - semyViewY;
		}
		backgroundPos.x=camPos.x  - 25;
		backgroundPos.y=camPos.y  - 25;
		transform.position=camPos;
		background.transform.position = backgroundPos;
		// background_02 moves at 1/1.5 of the camera speed, so camera x 30 puts it at x 15.
		backgroundPos.x=camPos.x/1.5F - 5;
		backgroundPos.y=camPos.y/1.5F ;
		background_02.transform.position = backgroundPos;
	}
}
