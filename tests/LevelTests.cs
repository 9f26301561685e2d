/*
 * Runs scene 1, the plain level, through the example's command lines and checks what the scripts
 * make of them: velocities, animator parameters, positions, texts, sounds and console output. Each
 * test starts from the Game constructor's reset state and layout. A key takes effect on the next
 * wait, while call, hit and touch reach the scripts at once. Expected speeds and times assume 60
 * frames a second, so a force f on mass m for one frame shows as f / m / 60.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Game
{
	public LevelTests() : base(1) {}

	static Vector2 Velocity(string name)
	{
		return Get<Rigidbody2D>(name).velocity;
	}

	static object Parameter(string name, string parameter)
	{
		object value;
		Get<Animator>(name).parameters.TryGetValue(parameter, out value);
		return value;
	}

	[Fact]
	public void ArrowsAndButtonsWalkTheHeroAndReleaseStopsHim()
	{
		// The first wait runs every Start; the key then counts from the next frame.
		Run("wait", "down RightArrow", "wait");
		Assert.Equal(15, Velocity("Beiny_p").x);
		Assert.Equal(1, Parameter("Beiny_p", "walk"));
		Run("up RightArrow", "wait");
		Assert.Equal(0, Velocity("Beiny_p").x);
		Assert.Equal(0, Parameter("Beiny_p", "walk"));
		Run("call Beiny_p ToLeftDown", "wait");
		Assert.Equal(-15, Velocity("Beiny_p").x);
		Assert.Equal(180, GameObject.Find("Beiny_p").transform.eulerAngles.y);
		Run("call Beiny_p ToLeftUp");
		Assert.Equal(0, Velocity("Beiny_p").x);
		// Space with an arrow in one frame jumps straight up: the expected velocity has no x part.
		Run("down Space", "down LeftArrow", "wait", "up Space", "up LeftArrow", "wait");
		Assert.Equal(new Vector2(0, 35), Velocity("Beiny_p"));
		Run("down Space", "down RightArrow", "wait", "up Space", "up RightArrow", "wait");
		Assert.Equal(new Vector2(0, 35), Velocity("Beiny_p"));
	}

	[Fact]
	public void SpaceAndTheJumpButtonJumpFromTheGroundOnly()
	{
		// At y 10 the hero is far above the ground's top at 1, so neither Space nor the jump
		// button jumps.
		Run("at Beiny_p 0 10", "wait", "down Space", "call Beiny_p ToJumpDown", "wait");
		Assert.Equal(0, Velocity("Beiny_p").y);
		Assert.False(Get<AudioSource>("JumpSound").isPlaying);
		Run("up Space", "at Beiny_p 0 2.5", "wait", "down Space", "wait", "up Space");
		Assert.Equal(35, Velocity("Beiny_p").y);
		Assert.Equal(1, Parameter("Beiny_p", "jump"));
		// At x 5, on the ground, the jump button jumps again; the velocity is zeroed by hand so
		// the next frame's 35 shows the new jump.
		Run("wait 30", "at Beiny_p 5 2.5", "call Beiny_p ToJumpDown");
		Assert.True(Get<AudioSource>("JumpSound").isPlaying);
		Get<Rigidbody2D>("Beiny_p").velocity = Vector2.zero;
		Run("wait");
		Assert.Equal(35, Velocity("Beiny_p").y);
	}

	[Fact]
	public void HoldingJumpOnTheCatapultChargesAndReleaseLaunches()
	{
		// At (20, 3) the hero stands on the catapult's box, so holding jump charges: ten frames
		// raise the mass to 2 and stretch JumpLine to 0.72.
		Run("at Beiny_p 20 3", "wait", "call Beiny_p ToJumpDown", "wait 10");
		Assert.Equal(2, Get<Rigidbody2D>("Beiny_p").mass, 3);
		Assert.Equal(1, Get<Renderer>("JumpLine").material.color.a);
		Assert.Equal(0.72, GameObject.Find("JumpLine").transform.localScale.y, 3);
		Run("call Beiny_p ToJumpUp");
		Assert.Equal(0, Get<Renderer>("JumpLine").material.color.a);
		Run("wait");
		// 3750 / 2 / 60 = 31.25, a force of 3750 on the charged mass for one frame; the next frame
		// keeps that value, so the force is added once.
		Assert.Equal(3750 / 2f / 60, Velocity("Beiny_p").y, 3);
		Run("wait");
		Assert.Equal(3750 / 2f / 60, Velocity("Beiny_p").y, 3);
	}

	[Fact]
	public void LandingPutsBackTheMassThatChargingRaised()
	{
		Run("at Beiny_p 20 3", "wait", "call Beiny_p ToJumpDown", "wait 10", "hit GroundTrigger Ground");
		Assert.Equal(1, Get<Rigidbody2D>("Beiny_p").mass);
		// Event sends with DontRequireReceiver, so it never prints this itself.
		Assert.DoesNotContain("no receiver", output.ToString());
	}

	[Fact]
	public void TheHeroPicksUpCarriesAndThrowsTheBox()
	{
		Run("wait", "call Beiny_p ToFire", "wait", "hit Beiny_p Box", "down RightArrow", "wait 5", "up RightArrow");
		Assert.Equal("Ground", GameObject.Find("Box").tag);
		Assert.Equal(Position("Beiny_p"), Position("Box"));
		Assert.Equal(1, Parameter("Beiny_p", "boxWalk"));
		Run("down Z", "wait", "up Z");
		Assert.Equal("AmmoFire", GameObject.Find("Box").tag);
		// 2000 / 0.5 / 60 is about 66.667: the throw acts for one frame on a box whose mass is
		// expected to be 0.5.
		Assert.Equal(2000 / 0.5 / 60, Velocity("Box").x, 3);
		Assert.Contains("sound fire", output.ToString());
		// Counting the throw frame, the box is still there after 60 frames and gone after 61.
		Run("wait 59");
		Assert.NotNull(GameObject.Find("Box"));
		Run("wait");
		Assert.Null(GameObject.Find("Box"));
	}

	[Fact]
	public void AThrownBoxBreaksOnWhatItHitsAndTheFireButtonThrowsIt()
	{
		Run("wait", "hit Beiny_p Box", "call Beiny_p ToRightDown", "wait", "call Beiny_p ToRightUp", "call Beiny_p ToFire", "wait");
		Assert.Equal("AmmoFire", GameObject.Find("Box").tag);
		Run("hit Box Cutter");
		Assert.Equal(0, Get<Renderer>("Box").material.color.a);
		Assert.Equal(1, Parameter("CutterDie", "die"));
		Run("wait 16");
		Assert.Null(GameObject.Find("Box"));
	}

	[Fact]
	public void RobotsTurnAtTriggersFaceTheHeroAndDieWhenHit()
	{
		Run("wait", "touch Enemy Ground", "touch Cutter Ground", "at Beiny_p 60 2.5", "wait");
		Assert.Equal(0, Velocity("Enemy").x);
		Assert.Equal(4, Velocity("Cutter").x);
		Assert.Equal(180, GameObject.Find("Cutter").transform.eulerAngles.y);
		Assert.Equal(180, GameObject.Find("Toxer").transform.eulerAngles.y);
		Run("wait 60");
		Assert.Equal(2, Velocity("Enemy").x);
		Assert.Equal(180, GameObject.Find("Enemy").transform.eulerAngles.y);
		Run("hit Enemy Ball", "hit Toxer Ball", "wait");
		Assert.Equal(1, Parameter("EnemyDie", "die"));
		Assert.Equal(1, Parameter("ToxerDie", "die"));
		Assert.Null(Get<Rigidbody2D>("Toxer"));
		// The count lags: 40 frames after the hits it drops from 3 to 1, and EndLevel stays put
		// while a robot is left.
		Run("wait 39");
		Assert.Equal("Robots left: 3", Get<Text>("CountRobots").text);
		Run("wait");
		Assert.Equal("Robots left: 1", Get<Text>("CountRobots").text);
		Assert.Equal(-421, Position("EndLevel").y);
		Assert.Null(GameObject.Find("Enemy"));
	}

	[Fact]
	public void TheLastRobotEndsTheLevelAndTheButtonsLoadTheNextTheSameOrTheMenu()
	{
		Run("wait");
		Assert.Equal("Robots left: 3", Get<Text>("CountRobots").text);
		// Forty-one frames after all three are hit, the count reaches 0, EndLevel moves to y 25,
		// the win sound plays and the music stops.
		Run("hit Enemy Ball", "hit Cutter Ball", "hit Toxer Ball", "wait 41");
		Assert.Equal("Robots left: 0", Get<Text>("CountRobots").text);
		Assert.Equal(25, Position("EndLevel").y);
		Assert.Contains("sound win", output.ToString());
		Assert.False(Get<AudioSource>("Main Camera").isPlaying);
		Run("down RightArrow", "wait 60", "up RightArrow");
		Assert.Equal(0, Velocity("Beiny_p").x);
		Assert.Equal("", Get<Text>("Timer").text);
		// Reset, NextLevel and ToMenu only ask for a scene; the load happens after the next frame,
		// so each is followed by a wait.
		Run("call GuiButtons Reset", "wait 2");
		Assert.Equal("Robots left: 3", Get<Text>("CountRobots").text);
		Run("call GuiButtons NextLevel", "wait");
		Assert.Equal(2, ItemsManager._currentLevel);
		Assert.Contains("load level 2", output.ToString());
		Run("call GuiButtons ToMenu", "wait");
		Assert.NotNull(GameObject.Find("MenuObject"));
	}

	[Fact]
	public void NextLevelThenMenuUnlocksExactlyTheLevelsReached()
	{
		// Reaching level 2 gives level 2's menu button sortingOrder 0 and leaves level 3's at 2.
		Run("wait", "call GuiButtons NextLevel", "wait", "call GuiButtons ToMenu", "wait 2");
		Assert.Equal(0, GameObject.Find("Level2").transform.Find("Buttons_1").GetComponent<Renderer>().sortingOrder);
		Assert.Equal(2, GameObject.Find("Level3").transform.Find("Buttons_1").GetComponent<Renderer>().sortingOrder);
		PlayerPrefs.SetInt("LevelsOpen", 2);
		Run("click Level1", "wait", "call GuiButtons NextLevel", "wait", "call GuiButtons ToMenu", "wait 2");
		Assert.Equal(0, GameObject.Find("Level3").transform.Find("Buttons_1").GetComponent<Renderer>().sortingOrder);
	}

	[Fact]
	public void EnemyTouchesHurtBlinkAndKillTheHeroAndTheDitchKillsAtOnce()
	{
		Run("wait", "touch Beiny_p Enemy", "wait");
		// One touch pushes the hero back at -500 / 60, about -8.333, empties the first heart and
		// lifts his alpha off 1 while he blinks; 99 frames later it is 1 again.
		Assert.Equal(-500 / 60f, Velocity("Beiny_p").x, 3);
		Assert.Equal(0, Get<Image>("HealthOne").color.a);
		Assert.Equal(1, Get<Image>("HealthTwo").color.a);
		Assert.Equal(4.114, Get<Renderer>("Beiny_p").material.color.a, 3);
		Run("wait 99");
		Assert.Equal(1, Get<Renderer>("Beiny_p").material.color.a);
		Run("touch Beiny_p Enemy");
		Assert.Equal(0, Get<Image>("HealthTwo").color.a);
		Assert.Equal(25, Position("GameOver").y);
		Assert.Equal(1, Parameter("Beiny_p", "ko"));
		Assert.False(Get<AudioSource>("Main Camera").isPlaying);
		Run("wait 60");
		Assert.Equal("0:0", Get<Text>("Timer").text);
		// A fresh layout for the ditch case; the Game constructor does not run again.
		Program.Load(1);
		Run("wait", "hit Beiny_p Ditch");
		Assert.Equal(0, Get<Image>("HealthTwo").color.a);
		Assert.Equal(25, Position("GameOver").y);
	}

	[Fact]
	public void TheTimerCountsMinutesAndSecondsAndPauseStopsIt()
	{
		// The timer stays blank for the first 60 frames and reads "0:0" at 61; 3600 frames more
		// make "1:0".
		Run("wait 60");
		Assert.Equal("", Get<Text>("Timer").text);
		Run("wait");
		Assert.Equal("0:0", Get<Text>("Timer").text);
		Run("wait 3600");
		Assert.Equal("1:0", Get<Text>("Timer").text);
		// While paused, neither the timer nor the held arrow has any effect; 60 frames after
		// unpausing the timer reads "1:1" and the hero walks again.
		Run("call GuiButtons Pause", "down RightArrow", "wait 120");
		Assert.Equal(25, Position("PauseImg").y);
		Assert.Equal("1:0", Get<Text>("Timer").text);
		Assert.Equal(0, Velocity("Beiny_p").x);
		Run("call GuiButtons Pause", "wait 60", "up RightArrow");
		Assert.Equal(-759, Position("PauseImg").y);
		Assert.Equal("1:1", Get<Text>("Timer").text);
		Assert.Equal(15, Velocity("Beiny_p").x);
	}

	[Fact]
	public void TheCameraFollowsHeroAndBallWithinTheEdgesAndTheMouseFreesIt()
	{
		Run("wait 20");
		Assert.Equal(8.889, Position("Main Camera").x, 3);
		Assert.Equal(5, Position("Main Camera").y);
		Run("at Beiny_p 40 20", "wait 60");
		Assert.Equal(40, Position("Main Camera").x);
		Assert.Equal(20, Position("Main Camera").y);
		Assert.Equal(15, Position("Background").x);
		Assert.Equal(40 / 1.5 - 5, Position("Background_02").x, 3);
		Run("at Ball 30 10", "wait 20", "at Ball 70 10", "wait 150");
		Assert.Equal(70, Position("Main Camera").x);
		Run("wait 60");
		Assert.Equal(40, Position("Main Camera").x);
		// Holding the mouse at the right edge leaves the camera; holding it at the top left for 20
		// frames moves it to 24, until an arrow key sends it back to the hero.
		Run("mouse 1280 100", "wait 5");
		Assert.Equal(40, Position("Main Camera").x);
		Run("mouse 0 720", "wait 20", "mouse up", "wait 5");
		Assert.Equal(24, Position("Main Camera").x, 3);
		Run("down LeftArrow", "wait", "up LeftArrow", "wait 30");
		Assert.Equal(40, Position("Main Camera").x);
		Run("mouse 0 720", "wait 20", "mouse up", "call GuiButtons FreeCamera", "wait 30");
		Assert.Equal(40, Position("Main Camera").x);
		Run("at Beiny_p 108 50", "wait 100");
		// Near the frontier at (110, 40) the camera stops at x 110 - 8.889 and y 35.
		Assert.Equal(110 - 8.889, Position("Main Camera").x, 3);
		Assert.Equal(35, Position("Main Camera").y);
		Run("call GuiButtons Mute");
		Assert.False(Get<AudioSource>("Main Camera").isPlaying);
		Run("call GuiButtons Mute");
		Assert.True(AudioListener.pause);
		Run("call GuiButtons Mute");
		Assert.True(Get<AudioSource>("Main Camera").isPlaying);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void TheBoardBreaksAtOnceOnABoxOrBallOrFromGroundImpactsPast150()
	{
		// A ground impact of 100 plays the down sound without breaking the board; a second of 60
		// breaks it, the two together passing 150.
		Run("wait", "hit Board Ground 0 100");
		Assert.Contains("sound down", output.ToString());
		Assert.Null(Parameter("Board", "Destroy"));
		Run("hit Board Ground 0 60");
		Assert.Equal(true, Parameter("Board", "Destroy"));
		Run("wait 45");
		Assert.NotNull(GameObject.Find("Board"));
		Run("wait");
		Assert.Null(GameObject.Find("Board"));
		Program.Load(1);
		Run("wait", "hit Board Ball");
		Assert.Equal(true, Parameter("Board", "Destroy"));
		Program.Load(1);
		Run("wait", "hit Beiny_p Box", "call Beiny_p ToRightDown", "wait", "call Beiny_p ToFire", "wait", "hit Box Board");
		Assert.Equal(true, Parameter("Board", "Destroy"));
	}

	[Fact]
	public void TheBallReturnsToItsStart200FramesAfterLandingPastTheCatapult()
	{
		// A ball landing at x 10, short of the catapult at 20, stays after 200 frames; one landing
		// at 40 is still there after 199 and back at its start, with z 10, after 200.
		Run("at Ball 10 2", "wait", "hit Ball Ground", "wait 200");
		Assert.Equal(10, Position("Ball").x);
		Run("at Ball 40 2", "wait", "hit Ball Ground", "wait 199");
		Assert.Equal(40, Position("Ball").x);
		Run("wait");
		Assert.Equal(new Vector3(-1.81f, 10.46f, 10), Position("Ball"));
	}
}
