// A plain stand-in for the Unity engine, written from the callers in src/: input, application,
// sound, animation, rendering state and saved settings. Nothing is drawn or heard; what would be
// is kept to be read back or printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;
		// Engine side: whether the left button is held.
		public static bool mouseHeld;
		static HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static HashSet<KeyCode> released = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return released.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }

		// Engine side: hold and release a key.
		public static void Press(KeyCode key)
		{
			if (held.Add(key)) pressed.Add(key);
		}

		public static void Release(KeyCode key)
		{
			if (held.Remove(key)) released.Add(key);
		}

		internal static void ClearEdges()
		{
			pressed.Clear();
			released.Clear();
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		// Engine side: the scene index LoadLevel asked for (-1 for none), and whether Quit was called.
		public static int levelToLoad = -1;
		public static bool quit;

		public static void LoadLevel(int index)
		{
			Console.WriteLine("load level " + index);
			levelToLoad = index;
		}

		public static void Quit()
		{
			Console.WriteLine("quit");
			quit = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL " + url);
		}
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animator : Component
	{
		public SortedDictionary<string, object> parameters = new SortedDictionary<string, object>();

		public void SetInteger(string name, int value) { parameters[name] = value; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public int sortingOrder;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}
}
