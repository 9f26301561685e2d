/*
 * Drives the menu scene through text commands given to Run, such as "wait", "click", "hover",
 * "leave" and "call", and checks the object positions, scales, sound state and captured output
 * that result. The tests cover the opening camera descent, the pulsing Press button, the panning
 * menu panels, paging of the level grid, the locked and unlocked levels, the three-way sound
 * setting and the store link.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	public MenuTests() : base(0) {}

	[Fact]
	public void OpeningLowersTheCameraToItsStopWithTheBackgroundsFollowing()
	{
		Run("wait");
		Assert.Equal(35.13, Position("Main Camera").y, 2);
		// The background sits at two thirds of the camera's height, so 35.13 / 1.5 is about 23.42.
		Assert.Equal(35.13 / 1.5, Position("Background_02").y, 2);
		Run("wait 300");
		float stop = Position("Main Camera").y;
		// The camera comes to rest between 9.9 and 10, and ten more waits must leave it at exactly
		// the same height.
		Assert.InRange(stop, 9.9f, 10);
		Run("wait 10");
		Assert.Equal(stop, Position("Main Camera").y);
		Assert.Equal(stop / 1.5, Position("Background_02").y, 2);
	}

	[Fact]
	public void PressPulsesAndItsClickRaisesTheMenuAndSinksThePress()
	{
		Run("wait 11");
		// After 11 waits the pulse has scaled Press to 1.1.
		Assert.Equal(1.1, GameObject.Find("Press").transform.localScale.x, 2);
		Run("click Press", "wait 60");
		Assert.Contains("sound push", output.ToString());
		Assert.Equal(11, Position("Label").y, 2);
		Assert.Equal(10, Position("Menu").y, 2);
		Assert.Equal(-2, Position("Press").y);
	}

	[Fact]
	public void StartOptionsAndAuthorPanRightAndBackPansBack()
	{
		// Start pans the camera to about 31 and raises LevelStack, and Back returns the camera to
		// about 10.6.
		Run("wait", "click Start", "wait 80");
		Assert.InRange(Position("Main Camera").x, 30.8f, 31.2f);
		Assert.Equal(14.3, Position("LevelStack").y, 2);
		Assert.Equal(new Vector3(25, 6.8f, 0), Position("LeftScroll"));
		Run("click Back", "wait 80");
		Assert.InRange(Position("Main Camera").x, 10.4f, 10.8f);
		Assert.Equal(-2, Position("LevelStack").y);
		Run("click Options", "wait 80");
		Assert.Equal(new Vector3(400, 350, 0), Position("OptionsPanel"));
		// Opening Author after Back moves OptionsPanel off to -300.
		Run("click Back", "click Author", "wait 80");
		Assert.Equal(new Vector3(450, 300, 0), Position("AuthorText"));
		Assert.Equal(-300, Position("OptionsPanel").y);
		Run("click Back");
		Assert.Equal(-300, Position("AuthorText").y);
		Run("wait 20", "click Start", "wait 60");
		Assert.InRange(Position("Main Camera").x, 30.8f, 31.2f);
		// Clicking Back only 20 waits into a Start pan must still bring the camera home within 200
		// waits.
		Run("click Back", "wait 80", "click Start", "wait 20", "click Back", "wait 200");
		Assert.InRange(Position("Main Camera").x, 10.4f, 10.8f);
		Assert.False(Application.quit);
		Run("click Exit");
		Assert.True(Application.quit);
		Assert.Contains("quit", output.ToString());
	}

	[Fact]
	public void ArrowsPageTheGridAndRefusePastEachEnd()
	{
		Run("wait", "click Start", "click LeftScroll");
		Assert.Equal(27, Position("LevelStack").x);
		Run("click RightScroll");
		// One right page moves the stack from 27 to 10.2, a step of 16.8. The second RightScroll
		// and the first LeftScroll are both clicks past an end, so the stack must not move.
		Assert.Equal(10.2, Position("LevelStack").x, 2);
		Assert.Equal(27, Position("Level4").x, 2);
		Run("click RightScroll");
		Assert.Equal(10.2, Position("LevelStack").x, 2);
		Run("click LeftScroll");
		Assert.Equal(27, Position("LevelStack").x, 2);
	}

	[Fact]
	public void UnlockedLevelsGrowAndLoadWhileLockedOnesDoNot()
	{
		PlayerPrefs.SetInt("LevelsOpen", 1);
		Run("wait");
		// With LevelsOpen set to 1, the Buttons_1 sorting order is 0 under Level2 and 2 under the
		// locked Level3.
		Assert.Equal(0, GameObject.Find("Level2").transform.transform.Find("Buttons_1").GetComponent<Renderer>().sortingOrder);
		Assert.Equal(2, GameObject.Find("Level3").transform.transform.Find("Buttons_1").GetComponent<Renderer>().sortingOrder);
		Run("hover Level3", "click Level3");
		// A click on the locked Level3 keeps its scale at 2 and leaves levelToLoad at -1.
		Assert.Equal(2, GameObject.Find("Level3").transform.localScale.x);
		Assert.Equal(-1, Application.levelToLoad);
		Run("hover Level2");
		Assert.Equal(2.2, GameObject.Find("Level2").transform.localScale.x, 2);
		Run("leave Level2");
		Assert.Equal(2, GameObject.Find("Level2").transform.localScale.x);
		Run("click Level2", "wait");
		Assert.Contains("load level 2", output.ToString());
		Assert.Equal(2, ItemsManager._currentLevel);
		Assert.NotNull(GameObject.Find("Beiny_p"));
	}

	[Fact]
	public void SoundSettingCyclesThroughStoppedPausedAndMusic()
	{
		AudioSource music = Get<AudioSource>("Main Camera");
		Assert.True(music.isPlaying);
		// Each call moves one step through the cycle: the first stops the music, the second pauses
		// AudioListener, and the third plays the music again and unpauses.
		Run("call Main Camera OnSound");
		Assert.False(music.isPlaying);
		Run("call Main Camera OnSound");
		Assert.True(AudioListener.pause);
		Run("call Main Camera OnSound");
		Assert.True(music.isPlaying);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void StoreButtonOpensTheStorePage()
	{
		Run("call Store ToGooglePlayURL");
		Assert.StartsWith("open URL https://play.google.com/store/apps/details?id=", output.ToString());
	}
}
