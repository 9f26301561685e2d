using UnityEngine;

public class EndLevel : MonoBehaviour {
	
	/// <summary>
	/// Set in the inspector; it must equal the number of robots in the level.
	/// </summary>
	public byte enemyCount;
	private Vector3 imgPos;
	
	void Start () {
		GameObject.Find ("CountRobots").SendMessage ("setCount", enemyCount);									// to canvas
		imgPos.x = 0;
		imgPos.y = -421;
		imgPos.z = 0;
	}

	public void EnemyCount() {
		enemyCount--;
		GameObject.Find ("CountRobots").SendMessage ("setCount", enemyCount);		// to canvas
		// The level ends only when the count reaches exactly 0.
		if (enemyCount == 0) {
			// Moves the panel from -421 to 25 so it is in view.
			imgPos.y = 25;
			transform.localPosition = imgPos;						// to canvas.
			GameObject.Find("Beiny_p").SendMessage("ToEndLevel");	// to Beiny_p.
			GameObject.Find("Main Camera").SendMessage("ToEndLevel");	// Some stuff for camera
			GameObject.Find("Timer").SendMessage("StopTimer");		// to Canvas.
				}
	}
}
