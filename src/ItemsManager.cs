/*
 * Static level numbers and a sound mode read by MainCamera.OnSound.
 */
using UnityEngine;

public static class ItemsManager {
	
	public static int _openLevel;
	public static int _currentLevel;
	 public static byte _soundMode=1;
}
