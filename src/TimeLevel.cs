/*
 * Counts elapsed level time once a second using InvokeRepeating, unless StopTimer has been called,
 * and shows it as minute:second.
 */
using UnityEngine;
using UnityEngine.UI;



public class TimeLevel : MonoBehaviour {
	int second;
	int minute;
	bool timeStop;
	Text tx;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("TimeGo", 1, 1);
		tx = GetComponent<Text> ();
	}
	public void StopTimer(){
		timeStop = true;
		}
	public void StartTimer(){
		timeStop = false;
		}
	void TimeGo(){
		if (timeStop == false) {
						// The text is written before the increment, so the display starts at 0:0.
						// Seconds are not zero-padded, so one minute and five seconds shows as
						// 1:5.
						tx.text = minute + ":" + second;
						second++;
						if (second > 59) {
								minute++;
								second = 0;
						}
				}
				
	}
}
