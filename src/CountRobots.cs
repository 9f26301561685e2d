/*
 * Shows the number of enemies left in the attached UI Text, which is looked up again on every
 * call.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountRobots : MonoBehaviour {
	private Text tx;
	public void setCount(byte count) {
						tx = GetComponent<Text> ();
						tx.text = "Robots left: " + count;
		}

}
