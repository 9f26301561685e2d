/*
 * Moves the game-over image from off-screen at y -759 into view at y 25 and stops the level timer.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	private Vector3 imgPos;

	void Start () {
		imgPos.x = 0;
		imgPos.y = -759;
		imgPos.z = 0;
	}
	public void ToGameOver(){
		imgPos.y = 25;
		transform.localPosition = imgPos;
		GameObject.Find ("Timer").SendMessage ("StopTimer");
		}
}
