/*
 * Toggles the pause image between off-screen at y -759 and on-screen at y 25. The timer stops when
 * the image is shown and restarts when it is hidden. The pause field starts true, meaning hidden,
 * so the first call shows the image.
 */
using UnityEngine;

public class PauseImg : MonoBehaviour {
	private Vector3 imgPos;
	private bool pause = true;
	void Start () {
		imgPos.x = 0;
		imgPos.y = -759;
		imgPos.z = 0;
	}
	public void ToPause(){
		
		if (pause == true) {
			pause = false;
			imgPos.y = 25;
			transform.localPosition = imgPos;						// to canvas.
			GameObject.Find ("Timer").SendMessage ("StopTimer");

		} else {
			pause = true;
			imgPos.y = -759;
			transform.localPosition = imgPos;						// to canvas.
			GameObject.Find ("Timer").SendMessage ("StartTimer");
		}
	}
}
