using System.IO;
using UnityEngine;

// Lays out a scene with the example's own code, on a fresh run's state, and drives it with the
// example's commands.
public abstract class Game
{
	protected StringWriter output = new StringWriter();

	protected Game(int scene)
	{
		PlayerPrefs.DeleteAll();
		ItemsManager._openLevel = 0;
		ItemsManager._currentLevel = scene;
		ItemsManager._soundMode = 1;
		AudioListener.pause = false;
		Application.quit = false;
		Application.levelToLoad = -1;
		System.Console.SetOut(output);
		Program.Load(scene);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Program.Run(line);
	}

	protected static Vector3 Position(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}
