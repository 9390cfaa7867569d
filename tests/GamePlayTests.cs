/*
 * Plays the gameplay scene with Engine frames and screen taps, then checks what OnGUI drew, the
 * time scale, which objects are active, saved prefs and ad requests. Each frame clears GUI.drawn
 * and refills it, so each check reads only the latest frame. The constant tap points were found by
 * working back from drawn rectangles at the default 1024 x 728 screen. Waits are counted in frames
 * at 60 a second with time scale 1.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : SceneTest
{
	/// <summary>
	/// Drawn lines are matched by prefix because each ends with its position and size, e.g. "label
	/// 2 @…".
	/// </summary>
	static bool Drawn(string line) => GUI.drawn.Any(d => d.StartsWith(line));

	static void Play(string scene = "GamePlay1")
	{
		// Marks the intro as seen, so the level starts without the countdown that the first test
		// waits through.
		PlayerPrefs.SetInt("firsttimeplayed", 1);
		Load(scene);
		// One frame runs Start and a first OnGUI, so the HUD is drawn before any check.
		Engine.Frame();
	}

	static void ShowsAHint()
	{
		var gui = Find<GUI_Controller>("GUI");
		// Labels are drawn with newlines replaced by spaces, so the hints are flattened the same
		// way before matching.
		var hints = new[] { gui.hint1, gui.hint2, gui.hint3, gui.hint4, gui.hint5, gui.hint6 }.Select(h => "label " + h.Replace("\n", " ") + " @");
		Assert.Contains(GUI.drawn, d => hints.Any(d.StartsWith));
	}

	[Fact]
	public void FirstPlayHoldsTheIntroUntilTheCountdownEnds()
	{
		Load("GamePlay1");
		Engine.Frames(390);
		Assert.True(Active("Canvas"));
		Assert.Equal(0, Time.timeScale);
		Engine.Frames(20);
		Assert.False(Active("Canvas"));
		Assert.Equal(1, Time.timeScale);
		// The finished intro records itself, so the reload below starts without the canvas.
		Assert.Equal(1, PlayerPrefs.GetInt("firsttimeplayed"));
		Load("GamePlay1");
		Engine.Frame();
		Assert.False(Active("Canvas"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void HudShowsKillsHealthAmmoAndPauseScaledToTheScreen()
	{
		Play();
		GUI_Controller.KilledAnimals = 2;
		Engine.Frame();
		// Kills show as "2" and the target as " / 3", the levelEnemies of 3 that GameController
		// publishes. Health and ammo come from the values GamePlay sets.
		Assert.True(Drawn("label 2 @") && Drawn("label  / 3 @") && Drawn("label 100 / 100 @") && Drawn("label 30 / 90 @"));
		// At 1024 x 728 the pause button is drawn at 924,100, size 100x82. Doubling the screen
		// doubles both through GUI.matrix.
		Assert.True(Drawn("button pausebtnstyle @924,100 100x82"));
		Assert.True(Active("Move_Turn_Joystick"));
		Screen.width = 2048;
		Screen.height = 1456;
		Engine.Frame();
		Assert.True(Drawn("button pausebtnstyle @1848,200 200x164"));
		// 1948,282 lies inside 1848..2048 by 200..364, so the tap still lands on pause after
		// scaling.
		Tap(1948, 282);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseFreezesAndResumeRetryAndHomeLeaveIt()
	{
		Play();
		// 974,141 falls inside the pause button at 924..1024 by 100..182.
		Tap(974, 141);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Active("Move_Turn_Joystick"));
		Assert.True(Drawn("label Game Paused"));
		ShowsAHint();
		Assert.Equal(1, Find<InterstitialAds>("GameObjectAds").shown);
		// By these checks, the buttons at x 217 and y 294, 394 and 494 are resume, retry and home.
		Tap(217, 294);
		Assert.Equal(1, Time.timeScale);
		Engine.Frame();
		Assert.True(Active("Move_Turn_Joystick"));
		Tap(974, 141);
		var gui = Find<GUI_Controller>("GUI");
		Tap(217, 394);
		Assert.Equal("GamePlay1", Application.loadedLevelName);
		// A new GUI_Controller shows that retry rebuilt the scene, not just unpaused it.
		Assert.NotSame(gui, Find<GUI_Controller>("GUI"));
		Assert.Equal(1, Time.timeScale);
		Engine.Frame();
		Tap(974, 141);
		Tap(217, 494);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RadarDestroysItsBlips()
	{
		Play();
		Find<Radar>("Radar").DestroypreviousRadarPrefabs();
		Assert.Empty(GameObject.FindGameObjectsWithTag("RadarBlip"));
		Assert.True(Active("Radar"));
	}

	[Fact]
	public void WinningLevelOneShowsSuccessOnceAndOpensCampaignOneLevelTwo()
	{
		// Starting from the menu saves currentLevel 1, which the win turns into campaign1Completed
		// 2.
		OpenMenu();
		GameObject.Find("Menu").SendMessage("ShowGamePlay");
		Engine.Frame();
		Play();
		GUI_Controller.KilledAnimals = 3;
		Engine.Frames(50);
		Assert.False(Drawn("label Mission Success"));
		Engine.Frames(20);
		Assert.True(Drawn("label Mission Success") && Drawn("button retrystyle") && Drawn("button homestyle"));
		ShowsAHint();
		Engine.Frames(5);
		Assert.Equal(2, PlayerPrefs.GetInt("campaign1Completed"));
		Tap(217, 494);
		Assert.Equal("Menu", Application.loadedLevelName);
		Engine.Frames(70);
		Assert.True(Active("Level2") && !Active("Level2Lock"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsTheCampaignCount()
	{
		PlayerPrefs.SetInt("currentLevel", 1);
		PlayerPrefs.SetInt("campaign3Completed", 2);
		Play("GamePlay3");
		GUI_Controller.KilledAnimals = 3;
		Engine.Frames(70);
		Assert.True(Drawn("label Mission Success"));
		// currentLevel 1 with campaign3Completed already at 2 leaves the count at 2, so replaying
		// an earlier level does not lower it.
		Assert.Equal(2, PlayerPrefs.GetInt("campaign3Completed"));
	}

	[Fact]
	public void MissionFailedShowsGameOverWithoutPause()
	{
		Play();
		GUI_Controller.missionfailed = true;
		Engine.Frame();
		Assert.False(Drawn("button pausebtnstyle"));
		GUI_Controller.resume = false;
		Engine.Frame();
		// The game-over panel puts retry and home at x 80, not at 217 as in the pause panel.
		Assert.True(Drawn("label Game Over") && Drawn("button retrystyle @80,304") && Drawn("button homestyle @80,424"));
		ShowsAHint();
		Assert.False(Drawn("button pausebtnstyle"));
		Assert.False(Active("Move_Turn_Joystick"));
	}

	[Fact]
	public void LowHealthAsksForOneInterstitialAfterTwoSeconds()
	{
		Play();
		GUI_Controller.health = 0;
		var ads = Find<InterstitialAds>("GameObjectAds");
		// 110 frames is under two seconds (120 frames) and 170 is past them. Exactly one
		// interstitial is asked for.
		Engine.Frames(110);
		Assert.Equal(0, ads.shown);
		Engine.Frames(60);
		Assert.Equal(1, ads.shown);
	}

	[Fact]
	public void JoystickDrivesTheWalkerAndEndsSprint()
	{
		Play();
		var stick = Find<EasyJoystick>("Move_Turn_Joystick");
		var walker = Find<FPSRigidBodyWalker>("Player");
		var input = Find<InputControl>("Player");
		var weapon = Find<WeaponBehavior>("Rifle");
		input.sprintHold = walker.sprintActive = true;
		// With radius 100, an offset of 100 gives axis y 1, which the walker takes as inputY.
		stick.Touch(0, 100);
		Engine.Frame();
		Assert.True(walker.moving);
		Assert.Equal(1, walker.inputY);
		Assert.True(input.sprintHold);
		// y -30 gives axis -0.3. This pull ends sprint and readies the weapon.
		stick.Touch(10, -30);
		Engine.Frame();
		Assert.False(input.sprintHold || walker.sprintActive);
		Assert.True(weapon.canShoot && weapon.sprintState);
		input.sprintHold = walker.sprintActive = true;
		stick.Release();
		Engine.Frame();
		Assert.False(walker.moving || walker.sprintActive || input.sprintHold);
		Assert.Equal(0, walker.inputY);
		// A joystick with another name does not move the walker, and neither does the right one
		// once JoystickEvent is inactive.
		stick.joystickName = "Other";
		stick.Touch(0, 30);
		Engine.Frame();
		Assert.False(walker.moving);
		stick.Release();
		Engine.Frame();
		stick.joystickName = "Move_Turn_Joystick";
		GameObject.Find("JoystickEvent").SetActive(false);
		stick.Touch(0, 30);
		Engine.Frame();
		Assert.False(walker.moving);
	}
}
