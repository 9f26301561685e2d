// The example's layout of the two kinds of scene, with the names, tags, layers, components and
// inspector fields that the scripts look up. Art is left out.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Used twice: as the layer of Ground and Catapult, and as the bit 1 &lt;&lt; 8 = 256 in the
	/// hero's whatIsGround mask, so a masked overlap test finds those two.
	/// </summary>
	const int groundLayer = 8;

	/// <summary>
	/// The parent is set before the position, so x and y are local to it; Level1 at local (0, 0)
	/// under LevelStack sits at (27, -2).
	/// </summary>
	static GameObject Make(string name, float x, float y, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		if (parent != null) obj.transform.parent = parent.transform;
		obj.transform.localPosition = new Vector3(x, y, 0);
		return obj;
	}

	/// <summary>
	/// A clip carries only its name, which the console shows when it plays, as in "sound fire".
	/// </summary>
	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	static GameObject Button(string name, float x, float y, GameObject parent = null)
	{
		GameObject button = Make(name, x, y, parent);
		button.AddComponent<AudioSource>();
		Press press = button.AddComponent<Press>();
		press.target = name;
		press.push = Clip("push");
		return button;
	}

	// Scene 0.
	public static void Menu()
	{
		GameObject cam = Make("Main Camera", 10.79f, 10);
		cam.AddComponent<Camera>().orthographicSize = 10;
		// The music plays on awake.
		cam.AddComponent<AudioSource>().Play();
		// AddComponent runs Awake at once, before the fields below are filled; the scripts can
		// rely on them only from Start, which the first frame calls.
		MenuCamera menuCamera = cam.AddComponent<MenuCamera>();
		menuCamera.background = Make("Background", 0, 0);
		menuCamera.background_02 = Make("Background_02", 0, 0);

		GameObject press = Make("Press", 10.8f, 5);
		press.AddComponent<AudioSource>();
		Press_P pressP = press.AddComponent<Press_P>();
		pressP.target = "Press";
		pressP.push = Clip("push");

		GameObject menu = Make("Menu", 10.8f, 2);
		string[] names = { "Start", "Options", "Author", "Exit" };
		// Four buttons under Menu, 1.5 apart at local y 0, -1.5, -3 and -4.5, which is world y 2,
		// 0.5, -1 and -2.5.
		for (int i = 0; i < names.Length; i++) Button(names[i], 0, -1.5f * i, menu);
		Button("Back", 30.8f, 2);

		// Two pages of three levels, 16.8 apart.
		GameObject levelStack = Make("LevelStack", 27, -2);
		GameObject[] levels = new GameObject[6];
		for (int i = 0; i < levels.Length; i++)
		{
			// i / 3 is whole-number division, so i picks a page and a slot: i = 4 gives 4 % 3 * 4
			// + 1 * 16.8 = 20.8, the second slot on the second page.
			levels[i] = Make("Level" + (i + 1), i % 3 * 4 + i / 3 * 16.8f, 0, levelStack);
			levels[i].transform.localScale = new Vector3(2, 2, 1);
			// Level buttons target scenes 1 to 6, one above their index.
			levels[i].AddComponent<PressLevel>().target = i + 1;
			// A child named Buttons_1 with a Renderer; the level tests read its sortingOrder to
			// see which levels are open.
			Make("Buttons_1", 0, 0, levels[i]).AddComponent<Renderer>();
		}
		Make("LevelsObject", 0, 0).AddComponent<LevelsObject>().levelsStack = levels;

		MenuObject menuObject = Make("MenuObject", 0, 0).AddComponent<MenuObject>();
		menuObject.label = Make("Label", 10.8f, 3);
		menuObject.menu = menu;
		menuObject.cam = cam;
		menuObject.press = press;
		menuObject.levelStack = levelStack;
		menuObject.LScroll = Button("LeftScroll", 27, -2);
		menuObject.RScroll = Button("RightScroll", 27, -2);
		menuObject.authorText = Make("AuthorText", 150, -30).AddComponent<Text>();
		menuObject.optionPanel = Make("OptionsPanel", 150, -30).AddComponent<UnityEngine.UI.Button>();

		Make("Store", 0, 0).AddComponent<ToGPlay>();
	}

	/// <summary>
	/// Every part is named after its robot, as in EnemyDie or CutterTors, so Part can find it among
	/// the children.
	/// </summary>
	static GameObject Robot(string name, float x)
	{
		GameObject robot = Make(name, x, 3);
		robot.tag = "Enemy";
		robot.AddComponent<Rigidbody2D>();
		robot.AddComponent<Collider2D>();
		robot.AddComponent<AudioSource>();
		Make(name + "Die", 0, 0, robot).AddComponent<Animator>();
		Make(name + "LeftFoot", 0, 0, robot);
		Make(name + "RightFoot", 0, 0, robot);
		Make(name + "Tors", 0, 0, robot);
		return robot;
	}

	static GameObject Part(GameObject robot, string part)
	{
		// Looks only among direct children; a missing part makes Find return null and .gameObject
		// throw a NullReferenceException.
		return robot.transform.Find(robot.name + part).gameObject;
	}

	// Every scene index above 0: one plain level.
	public static void Level()
	{
		// Centred at x 50 with width 100 and height 2, so it spans x 0 to 100 and y -1 to 1.
		GameObject ground = Make("Ground", 50, 0);
		ground.tag = "Ground";
		ground.layer = groundLayer;
		ground.AddComponent<Collider2D>().size = new Vector2(100, 2);
		// Its box spans x 18 to 22 and y 1 to 2 on the ground layer, so standing on it counts as
		// standing on ground.
		GameObject catapult = Make("Catapult", 20, 1.5f);
		catapult.tag = "Catapult";
		catapult.layer = groundLayer;
		catapult.AddComponent<Collider2D>().size = new Vector2(4, 1);
		// Catapult2 is only a place, handed to the ball and the camera.
		GameObject catapult2 = Make("Catapult2", 60, 1.5f);
		// At x 105, beyond the ground's end at 100.
		GameObject ditch = Make("Ditch", 105, -5);
		ditch.tag = "Ditch";
		ditch.AddComponent<Collider2D>();
		AudioClip crash = Clip("crash");

		GameObject hero = Make("Beiny_p", 0, 2.5f);
		hero.tag = "Player";
		hero.AddComponent<Rigidbody2D>();
		hero.AddComponent<Animator>();
		hero.AddComponent<Renderer>();
		hero.AddComponent<AudioSource>();
		hero.AddComponent<Collider2D>().size = new Vector2(1, 2);
		Beiny_p beiny = hero.AddComponent<Beiny_p>();
		beiny.whatIsGround = 1 << groundLayer;
		beiny.steps = Make("Steps", 0, 0, hero).AddComponent<AudioSource>();
		beiny.jumpSound = Make("JumpSound", 0, 0, hero).AddComponent<AudioSource>();
		beiny.fireSound = Clip("fire");
		beiny.damageSound = Clip("damage");
		beiny.luseSound = Clip("lose");
		beiny.winSound = Clip("win");
		beiny.jumpLine = Make("JumpLine", 0, 1, hero);
		beiny.jumpLine.AddComponent<Renderer>();
		// Sits 1.2 below the hero's centre, at y 1.3 at the start.
		GameObject feet = Make("GroundTrigger", 0, -1.2f, hero);
		feet.AddComponent<Collider2D>();
		feet.AddComponent<GroundTrigger>();

		GameObject box = Make("Box", 5, 2.5f);
		box.tag = "Ammo";
		box.AddComponent<Rigidbody2D>();
		box.AddComponent<Renderer>();
		box.AddComponent<AudioSource>();
		box.AddComponent<Collider2D>();
		box.AddComponent<Box>().crashSound = crash;

		// The three robots stand at x 30, 40 and 50.
		GameObject walker = Robot("Enemy", 30);
		Enemy enemy = walker.AddComponent<Enemy>();
		enemy.enemyDie = Part(walker, "Die");
		enemy.leftFoot = Part(walker, "LeftFoot");
		enemy.rightFoot = Part(walker, "RightFoot");
		enemy.tors = Part(walker, "Tors");
		enemy.crashSound = crash;
		GameObject runner = Robot("Cutter", 40);
		Cutter cutter = runner.AddComponent<Cutter>();
		cutter.enemyDie = Part(runner, "Die");
		cutter.leftFoot = Part(runner, "LeftFoot");
		cutter.rightFoot = Part(runner, "RightFoot");
		cutter.tors = Part(runner, "Tors");
		cutter.crashSound = crash;
		// Toxer gets the hero and no feet fields, although Robot made the feet.
		GameObject watcher = Robot("Toxer", 50);
		Toxer toxer = watcher.AddComponent<Toxer>();
		toxer.player = hero;
		toxer.enemyDie = Part(watcher, "Die");
		toxer.tors = Part(watcher, "Tors");
		toxer.crashSound = crash;

		GameObject board = Make("Board", 70, 3);
		board.AddComponent<Collider2D>();
		board.AddComponent<Animator>();
		board.AddComponent<AudioSource>();
		Board boardScript = board.AddComponent<Board>();
		boardScript.crashSound = crash;
		boardScript.downSound = Clip("down");

		// The ball's start; the tests expect it back here, at z 10, after it lands past the
		// catapult.
		GameObject ball = Make("Ball", -1.81f, 10.46f);
		ball.tag = "Ball";
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<Collider2D>();
		Ball ballScript = ball.AddComponent<Ball>();
		ballScript.catapult = catapult;
		ballScript.catapult2 = catapult2;

		GameObject cam = Make("Main Camera", 0, 0);
		cam.AddComponent<Camera>().orthographicSize = 10;
		cam.AddComponent<AudioSource>();
		MainCamera mainCamera = cam.AddComponent<MainCamera>();
		mainCamera.hero = hero;
		mainCamera.background = Make("Background", 0, 0);
		mainCamera.background_02 = Make("Background_02", 0, 0);
		mainCamera.ball = ball;
		mainCamera.catapult = catapult;
		mainCamera.catapult2 = catapult2;
		mainCamera.frontier = Make("Frontier", 110, 40);

		// The canvas.
		GameObject health = Make("Health", 0, 0);
		Health hearts = health.AddComponent<Health>();
		hearts.healthOne = Make("HealthOne", 0, 0, health).AddComponent<Image>();
		hearts.healthTwo = Make("HealthTwo", 1, 0, health).AddComponent<Image>();
		// GameOver and PauseImg start at y -759 and EndLevel at -421; the level tests find each at
		// y 25 once shown.
		Make("GameOver", 0, -759).AddComponent<GameOver>();
		Make("PauseImg", 0, -759).AddComponent<PauseImg>();
		// Three, matching the robots above.
		Make("EndLevel", 0, -421).AddComponent<EndLevel>().enemyCount = 3;
		GameObject count = Make("CountRobots", 0, 0);
		count.AddComponent<Text>();
		count.AddComponent<CountRobots>();
		GameObject timer = Make("Timer", 0, 0);
		timer.AddComponent<Text>();
		timer.AddComponent<TimeLevel>();
		// The on-screen buttons' messages, such as Pause, Mute, Reset, NextLevel and ToMenu, go to
		// this object.
		Make("GuiButtons", 0, 0).AddComponent<GuiButtonListener>();
	}
}
