/*
 * Hides heart images on damage: the first call hides healthOne, and every later call also hides
 * healthTwo, because healthTwoFlag is set after the first call.
 */
using UnityEngine;
using UnityEngine.UI;

public class Health : MonoBehaviour {
	public Image healthOne;
	public Image healthTwo;
	Color color;

	bool healthTwoFlag;
	
	void Start () {
		color = new Color (1, 1, 1, 0);
	}
	public void Damage(){
		healthOne.color = color;
		if (healthTwoFlag == true) {
			healthTwo.color = color;
				}
		healthTwoFlag = true;

		}

}
