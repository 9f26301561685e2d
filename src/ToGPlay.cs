/*
 * Opens a store page in the system browser when called, for example from a UI button.
 */
using UnityEngine;

public class ToGPlay : MonoBehaviour {
	public void ToGooglePlayURL () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.Valrolio.ForestBully");
	}
}
