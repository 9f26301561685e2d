using UnityEngine;

public class GuiButtonListener : MonoBehaviour {
	public void ToMenu(){
		// Scene 0 is the menu.
		Application.LoadLevel (0);
	}
	public void Reset(){
		Application.LoadLevel (ItemsManager._currentLevel);
	}
	public void NextLevel(){
		// Saves the new level's grid index, N - 1 for level N, as the highest unlocked, unless a
		// higher one is saved already.
		ItemsManager._currentLevel ++;
		if (ItemsManager._currentLevel - 1 > PlayerPrefs.GetInt("LevelsOpen"))
			PlayerPrefs.SetInt("LevelsOpen", ItemsManager._currentLevel - 1);	// record its grid index.
		Application.LoadLevel (ItemsManager._currentLevel);
			}
		public void FreeCamera(){
				GameObject.Find("Main Camera").SendMessage("ToFreeCamera");
		}
		public void Mute(){
		// Cycles 0, 1, 2; OnSound runs before the wrap to 0.
		ItemsManager._soundMode ++;
		GameObject.Find ("Main Camera").SendMessage("OnSound");
		if(ItemsManager._soundMode == 3){
			ItemsManager._soundMode = 0;}
		}

	/// <summary>
	/// Each receiver keeps its own toggle, so they stay in step only if all three get every call.
	/// </summary>
	public void Pause(){
		GameObject.Find("PauseImg").SendMessage("ToPause");
		GameObject.Find("Beiny_p").SendMessage("ToPause");
		GameObject.Find("Main Camera").SendMessage("ToCamPause");
	}
}
