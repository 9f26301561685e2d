// The example program does the engine's part for the game's scripts: it lays out scene 0 (the
// menu) or a level, runs frames and reads commands from standard input, one a line.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Load(0);
		// The loop ends when a script has called Application.Quit, which is checked before each
		// read, or when standard input closes and ReadLine gives null.
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) Run(line);
	}

	public static void Load(int scene)
	{
		// Clear must come first: each new GameObject adds itself to the engine's list, so the old
		// scene's objects would stay and GameObject.Find could return them.
		Engine.Clear();
		if (scene == 0) Scenes.Menu();
		else Scenes.Level();
	}

	public static void Run(string line)
	{
		// Runs of spaces collapse, so a line of only spaces does nothing; rest is every word after
		// the command joined by single spaces, so "down   Space" gives "Space".
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string rest = string.Join(" ", words, 1, words.Length - 1);
		try
		{
			switch (words[0])
			{
			case "wait":
				// A bare "wait" runs one frame and "wait 30" runs thirty; a quit during the run
				// stops it early.
				int frames = words.Length > 1 ? int.Parse(rest) : 1;
				for (int i = 0; i < frames && !Application.quit; i++) Frame();
				break;
			case "down":
				Input.Press(Enum.Parse<KeyCode>(rest));
				break;
			case "up":
				Input.Release(Enum.Parse<KeyCode>(rest));
				break;
			case "mouse":
				// "mouse up" only releases the button and keeps the last position; any other form
				// holds it at the two numbers, as in "mouse 0 720".
				Input.mouseHeld = rest != "up";
				if (Input.mouseHeld) Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
				break;
			case "click":
				Event(rest, "OnMouseDown", null);
				break;
			case "hover":
				Event(rest, "OnMouseEnter", null);
				break;
			case "leave":
				Event(rest, "OnMouseExit", null);
				break;
			case "call":
				// The name may contain spaces: every word but the last is the name and the last is
				// the method, so "call GuiButtons Pause" sends Pause to GuiButtons.
				Find(string.Join(" ", words, 1, words.Length - 2)).SendMessage(words[words.Length - 1]);
				break;
			case "at":
				// The last two words are x and y and the rest is the name; "at Beiny_p 0 10" puts
				// it at (0, 10) and keeps its z.
				Transform placed = Find(string.Join(" ", words, 1, words.Length - 3)).transform;
				placed.position = new Vector3(Number(words[words.Length - 2]), Number(words[words.Length - 1]), placed.position.z);
				break;
			case "hit":
				// Names here are single words; "hit Board Ground 0 100" gives Board (0, 100) and
				// Ground (0, -100), and without numbers it is the first body's velocity minus the
				// second's.
				Vector2 velocity = words.Length > 4 ? new Vector2(Number(words[3]), Number(words[4]))
					: new Vector2(Velocity(words[1]).x - Velocity(words[2]).x, Velocity(words[1]).y - Velocity(words[2]).y);
				Event(words[1], "OnCollisionEnter2D", new Collision2D { gameObject = Find(words[2]), relativeVelocity = velocity });
				Event(words[2], "OnCollisionEnter2D", new Collision2D { gameObject = Find(words[1]), relativeVelocity = new Vector2(-velocity.x, -velocity.y) });
				break;
			case "touch":
				// Each side gets the other's collider, null where there is none.
				Event(words[1], "OnTriggerEnter2D", Find(words[2]).GetComponent<Collider2D>());
				Event(words[2], "OnTriggerEnter2D", Find(words[1]).GetComponent<Collider2D>());
				break;
			case "show":
				Console.WriteLine(Show(Find(rest)));
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			Console.WriteLine("cannot do '" + line + "': " + e.Message);
		}
	}

	// One frame; a level that LoadLevel asked for replaces the scene after it.
	static void Frame()
	{
		Engine.Frame();
		if (Application.levelToLoad < 0) return;
		int scene = Application.levelToLoad;
		// Reset before loading, so the request is handled once and the next frame does not load
		// again.
		Application.levelToLoad = -1;
		Load(scene);
	}

	static GameObject Find(string name)
	{
		GameObject obj = GameObject.Find(name);
		if (obj == null) throw new ArgumentException("no object named " + name);
		return obj;
	}

	static void Event(string name, string message, object value)
	{
		Find(name).SendMessage(message, value, SendMessageOptions.DontRequireReceiver);
	}

	static Vector2 Velocity(string name)
	{
		Rigidbody2D body = Find(name).GetComponent<Rigidbody2D>();
		return body ? body.velocity : Vector2.zero;
	}

	static float Number(string word)
	{
		// Invariant culture, so "2.5" reads the same whatever the machine's locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static string Format(float f)
	{
		// At most three decimals with trailing zeros dropped: 8.88889 shows as "8.889", 2.50 as
		// "2.5" and 3 as "3".
		return f.ToString("0.###", CultureInfo.InvariantCulture);
	}

	static string Format(Vector3 v)
	{
		return "(" + Format(v.x) + ", " + Format(v.y) + ", " + Format(v.z) + ")";
	}

	// What a player would see of an object.
	static string Show(GameObject obj)
	{
		Transform transform = obj.transform;
		string line = obj.name + ": position " + Format(transform.position) + " rotation " + Format(transform.eulerAngles)
			+ " scale " + Format(transform.localScale) + " tag " + obj.tag;
		Rigidbody2D body = obj.GetComponent<Rigidbody2D>();
		if (body) line += "; velocity (" + Format(body.velocity.x) + ", " + Format(body.velocity.y) + ") mass " + Format(body.mass);
		Animator animator = obj.GetComponent<Animator>();
		if (animator) foreach (var parameter in animator.parameters) line += "; " + parameter.Key + " " + parameter.Value;
		Renderer renderer = obj.GetComponent<Renderer>();
		if (renderer) line += "; alpha " + Format(renderer.material.color.a) + " order " + renderer.sortingOrder;
		Text text = obj.GetComponent<Text>();
		if (text) line += "; text \"" + text.text + "\"";
		Image image = obj.GetComponent<Image>();
		if (image) line += "; image alpha " + Format(image.color.a);
		AudioSource audio = obj.GetComponent<AudioSource>();
		if (audio) line += audio.isPlaying ? "; audio playing" : "; audio stopped";
		return line;
	}
}
