/*
 * Drives whole play-throughs by typed commands through Program.Command and checks results by
 * looking objects up with Program.Find. The checks cover whether an object is active, whether a
 * car's controller is enabled, the bar's value and the rotation about Z, plus the engine statics
 * and the saved prefs. The constructor puts back the statics that tests change and calls
 * Program.Start, which loads scene 0. Gameplay then waits out the loading screen and clicks a
 * level button to reach scene 2. Lines the engine prints, such as opened addresses and exceptions
 * thrown by scripts, are caught in output so tests can search them.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts a fresh game as ParkingGame/Program.cs does and feeds it typed commands. The
/// engine's state is static, so the tests of this one class run one at a time.
/// </summary>
public class GameTests : IDisposable
{
	/// <summary>
	/// Level button method names in level order, so buttons[level - 1] is the button for a level
	/// numbered from 1 to 12.
	/// </summary>
	static string[] buttons = { "LevelOne", "LevelTwo", "LevelThree", "LevelFour", "LevelFive", "LevelSix", "LevelSeven", "LevelEight", "LevelNine", "LevelTen", "LevelEleven", "LevelTwelve" };
	/// <summary>
	/// Gets all console output of the test once the constructor points Console.SetOut here; tests
	/// read it with output.ToString().
	/// </summary>
	StringWriter output = new StringWriter();

	public GameTests ()
	{
		// A new random file in the temp folder for each test, so saved levels and count neither
		// come from nor leak into other tests or a real player's prefs. PlayerPrefs rereads the
		// file on every call, so there is no cache to clear.
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		// Pause, level completion and a full bar leave timeScale at 0 and audio paused; these are
		// statics, so they must be put back before Start.
		Time.timeScale = 1;
		AudioListener.pause = false;
		// Start resets neither LevelSelected nor quit, and the Yes test sets quit.
		MainMenu.LevelSelected = 0;
		Engine.quit = false;
		Console.SetOut(output);
		Program.Start();
	}

	public void Dispose ()
	{
		// When no test wrote a pref, the file was never made and File.Delete does nothing.
		File.Delete(PlayerPrefs.path);
	}

	/// <summary>
	/// A mistyped command or a name not in the scene only prints a line to output and does not fail
	/// the test, so the asserts after it carry the check.
	/// </summary>
	static void Do (params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Command(command);
		}
	}

	static bool Shown (string name)
	{
		// Find gives null for a name not in the current scene, so a wrong name fails with
		// NullReferenceException rather than false.
		return Program.Find(name).activeSelf;
	}

	static bool Driving (string car)
	{
		// Reads the controller component's enabled flag, not whether the car object is active.
		return Program.Find(car).GetComponent<RCCCarControllerV2>().enabled;
	}

	static float Bar ()
	{
		return Program.Find("bar").GetComponent<Slider>().value;
	}

	static float Swing (string name)
	{
		// Transform.Rotate in the engine only sums angles, so this can go below zero without
		// wrapping.
		return Program.Find(name).transform.eulerAngles.z;
	}

	static void Gameplay (string levelButton)
	{
		// A frame is 1/60 s at timeScale 1, so 900 frames are 15 s and bring the menu. A load
		// asked for by the button happens at the end of the click's frame.
		Do("frames 900", "click " + levelButton);
	}

	[Fact]
	public void LoadingScreenOpensTheMenuAfterFifteenSeconds ()
	{
		// 899 frames is one frame short of 15 s, so the loading screen must still be up.
		Do("frames 899");
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Shown("LoadingScreen"));
		Do("frames 1");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Shown("MainPanel") && Shown("SOundOn"));
		Assert.False(Shown("LevelSelection") || Shown("Quitpanel") || Shown("Loading") || Shown("SOundOff"));
	}

	[Fact]
	public void MenuHidesTheLocksOfCompletedLevels ()
	{
		// Marks levels 1, 3, 5, 7, 9 and 11 completed before the menu loads. The check below
		// expects their locks hidden and the even ones shown.
		for (int level = 1; level <= 12; level += 2)
		{
			PlayerPrefs.SetInt("level" + level, 1);
		}
		Do("frames 900");
		for (int level = 1; level <= 12; level++)
		{
			Assert.Equal(level % 2 == 0, Shown("Lock" + level));
		}
	}

	[Fact]
	public void EscapeOpensTheQuitPromptNoClosesItYesQuits ()
	{
		// The key is in keysDown for that one frame only; the extra frame shows the panel stays
		// open without it.
		Do("frames 900", "key Escape");
		Assert.True(Shown("Quitpanel"));
		Do("frames 1");
		Assert.True(Shown("Quitpanel"));
		Do("click No");
		Assert.False(Shown("Quitpanel"));
		Assert.True(Shown("MainPanel"));
		Assert.False(Engine.quit);
		Do("click Yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayOpensLevelSelectionAndBackReturns ()
	{
		Do("frames 900", "click Play");
		Assert.True(Shown("LevelSelection"));
		Assert.False(Shown("MainPanel"));
		Do("click Back");
		Assert.False(Shown("LevelSelection"));
		Assert.True(Shown("MainPanel"));
	}

	[Fact]
	public void SoundButtonsPauseAndResumeAudio ()
	{
		// Click takes method names, SoundOn and SoundOff, while the panels are the objects SOundOn
		// and SOundOff.
		Do("frames 900", "click SoundOn");
		Assert.True(AudioListener.pause);
		Assert.True(Shown("SOundOff"));
		Assert.False(Shown("SOundOn"));
		Do("click SoundOff");
		Assert.False(AudioListener.pause);
		Assert.False(Shown("SOundOff"));
		Assert.True(Shown("SOundOn"));
	}

	[Fact]
	public void MoreOpensTheStoreAddress ()
	{
		Do("frames 900", "click More");
		// Application.OpenURL prints "open" and the address, so the address is checked in the
		// captured output.
		Assert.Contains("open https://apps.example/store/dev?id=sample-developer", output.ToString());
	}

	[Fact]
	public void EachLevelButtonShowsOnlyItsLevel ()
	{
		for (int level = 1; level <= 12; level++)
		{
			// count is 7 before every load, and only level 1 is expected to leave it at 0.
			PlayerPrefs.SetInt("count", 7);
			// Reloads scene 0 and clears the last level's objects, but LevelSelected keeps the
			// last round's value until a button sets it.
			Program.Start();
			Gameplay(buttons[level - 1]);
			Assert.Equal(2, Application.loadedLevel);
			Assert.Equal(level, MainMenu.LevelSelected);
			Assert.Equal(level == 1 ? 0 : 7, PlayerPrefs.GetInt("count"));
			for (int root = 1; root <= 12; root++)
			{
				// All twelve Lev_ roots are built active, so this expects the level's scripts to
				// hide every root but the chosen one.
				Assert.Equal(root == level, Shown("Lev_" + root));
			}
		}
	}

	[Fact]
	public void CarsHandOverAndTheLastCompletesTheLevel ()
	{
		Gameplay("LevelFive");
		Assert.True(Driving("car1") && !Driving("car2") && !Driving("car3"));
		Assert.False(Shown("cube") || Shown("cub1"));
		// After the touch's own frame, 200 more frames (about 3.3 s of game time) pass before the
		// hand-over is checked.
		Do("touch car1 cube0", "frames 200");
		Assert.True(!Driving("car1") && Driving("car2"));
		Assert.Equal("car2", Program.Find("camera").GetComponent<RCCCarCamera>().playerCar.gameObject.name);
		Assert.Equal(101, Bar());
		Assert.True(Shown("cube") && !Shown("cube0"));
		Do("touch car2 cube", "frames 200");
		Assert.True(!Driving("car2") && Driving("car3"));
		Assert.Equal("car3", Program.Find("camera").GetComponent<RCCCarCamera>().playerCar.gameObject.name);
		Assert.Equal(201, Bar());
		Assert.True(Shown("cub1") && !Shown("cube"));
		// level5 must stay unsaved after two cars and be saved only when car3 reaches cub1.
		Assert.Equal(0, PlayerPrefs.GetInt("level5"));
		Do("touch car3 cub1");
		Assert.False(Driving("car3"));
		Assert.True(Shown("Levelcomp"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.Equal(1, PlayerPrefs.GetInt("level5"));
	}

	[Fact]
	public void TouchingAShownMarkerShowsTheNext ()
	{
		Gameplay("LevelOne");
		foreach (string car in new string[] { "car1", "car2", "car3" })
		{
			Assert.True(Shown(car + "Marker1") && !Shown(car + "Marker2") && !Shown(car + "Marker3"));
			Do("touch " + car + " " + car + "Marker1");
			Assert.True(!Shown(car + "Marker1") && Shown(car + "Marker2") && !Shown(car + "Marker3"));
			Do("touch " + car + " " + car + "Marker2");
			Assert.True(!Shown(car + "Marker2") && Shown(car + "Marker3"));
			Do("touch " + car + " " + car + "Marker3");
			Assert.False(Shown(car + "Marker3"));
		}
		Assert.DoesNotContain("Exception", output.ToString());
	}

	[Fact]
	public void PauseFreezesAndResumeRestores ()
	{
		Gameplay("LevelOne");
		Do("click Pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause && Shown("PausePanel"));
		Do("click Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause || Shown("PausePanel"));
	}

	[Fact]
	public void RestartReloadsTheSameLevel ()
	{
		Gameplay("LevelFour");
		// car1 is parked first, so a true reload must bring back cube0 and car1's controller.
		Do("touch car1 cube0", "click Pause", "click Restart");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(4, MainMenu.LevelSelected);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Driving("car1") && Shown("cube0") && Shown("Lev_4"));
		Assert.False(Shown("PausePanel"));
	}

	[Fact]
	public void MainMenuGoesBackThroughTheLoadingScreen ()
	{
		Gameplay("LevelOne");
		Do("click Pause", "click Main_Menu");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		// Main_Menu goes to scene 0, so the menu needs another 900 frames.
		Do("frames 900");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void NextOpensTheNextLevelUpToTwelve ()
	{
		Gameplay("LevelEleven");
		// Click does not look at which panel is shown, only for a live script declaring Next, so
		// Next works here right after car1 parks.
		Do("touch car1 cube0", "click Next");
		Assert.Equal(12, MainMenu.LevelSelected);
		Assert.True(Driving("car1"));
		Assert.True(Shown("Lev_12") && !Shown("Lev_11"));
		// At level 12, Next must not move on. Restart then shows Lev_12, not a wrap to Lev_1.
		Do("touch car1 cube0", "click Pause", "click Next");
		Assert.Equal(12, MainMenu.LevelSelected);
		Assert.False(Driving("car1"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(AudioListener.pause);
		Do("click Restart");
		Assert.True(Shown("Lev_12") && !Shown("Lev_1"));
	}

	[Fact]
	public void SwingsTurnBackAtTheirLimits ()
	{
		Gameplay("LevelOne");
		Do("frames 1");
		// Precision 2 compares to two decimal places. At -0.3 a frame, 300 frames straight would
		// give -90, so -77.7 is expected only once the swing has turned back.
		Assert.Equal(-0.3, Swing("AnimatioScript"), 2);
		Do("frames 299");
		Assert.Equal(-77.7, Swing("AnimatioScript"), 2);
		Assert.Equal(-47.7, Swing("AnimatioScript22"), 2);
		Do("frames 260");
		Assert.Equal(-7.5, Swing("AnimatioScript"), 2);
		Assert.Equal(-37.5, Swing("AnimatioScript22"), 2);
	}

	[Fact]
	public void SliderIncFillsTheBarAndFreezesWhenFull ()
	{
		Gameplay("LevelOne");
		// Turns the fill on directly, with no car touching anything.
		Program.Find("bar").GetComponent<MySlider>().SliderInc = true;
		Do("frames 10");
		// 2 after 10 frames is 0.2 a frame. At that pace the cap of 300 is reached between frame
		// 1490 and frame 1510, so time still runs at 1490 and has stopped by 1510.
		Assert.Equal(2, Bar(), 2);
		Do("frames 1480");
		Assert.Equal(1, Time.timeScale);
		Do("frames 20");
		Assert.Equal(300, Bar());
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void CompletingEachLevelSavesItsOwnKey ()
	{
		for (int level = 1; level <= 12; level++)
		{
			Gameplay(buttons[level - 1]);
			// Parks the three cars in order. The prefs file lasts across rounds of this loop, so
			// keys up to this level must be 1 and later ones 0.
			Do("touch car1 cube0", "touch car2 cube", "touch car3 cub1");
			for (int key = 1; key <= 12; key++)
			{
				Assert.Equal(key <= level ? 1 : 0, PlayerPrefs.GetInt("level" + key));
			}
			// Goes back through scene 0, so the next Gameplay again waits 900 frames.
			Do("click Main_Menu");
		}
	}
}
