/*
 * Builds the Menu scene and drives MenuController1 with the messages its buttons send, sent with
 * SendMessage to the Menu object. It then checks active objects, indexes, saved prefs and printed
 * lines for sounds, pages and ads. Ad results come from Advertisement.playerChoice and arrive one
 * frame after Show, so tests that watch a video run Engine.Frame before checking.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// The controller is found anew on each read because a reload replaces it.
	/// </summary>
	MenuController1 Menu => Find<MenuController1>("Menu");
	/// <summary>
	/// GameObject.Find sees only active objects, so the Menu object must be active to receive these
	/// messages.
	/// </summary>
	static void Send(string message) => GameObject.Find("Menu").SendMessage(message);

	[Theory]
	[InlineData(1, "Levels3")]
	[InlineData(0, "Levels1")]
	public void StartKeepsSavedUnlocksAndOpensTheSavedMapsLevels(int level3Unlock, string panel)
	{
		// currentMap 2 is the third map, so Map3 shows. level3Unlock decides whether select shows,
		// and whether Levels3 or Levels1 opens after 60 frames.
		PlayerPrefs.SetInt("currentMap", 2);
		PlayerPrefs.SetInt("level3Unlock", level3Unlock);
		PlayerPrefs.SetInt("gun1Unlock", 1);
		// A stopped time scale is set back to 1 by the menu.
		Time.timeScale = 0;
		Load("Menu");
		Engine.Frame();
		Assert.Equal(level3Unlock, PlayerPrefs.GetInt("level3Unlock"));
		// Missing unlock keys are filled in up to gun18 and level8, and saved values are kept.
		Assert.True(PlayerPrefs.HasKey("gun18Unlock") && PlayerPrefs.HasKey("level8Unlock"));
		Assert.True(Active("Map3"));
		Assert.Equal(level3Unlock == 1, Active("MapSelect"));
		Assert.True(Active("GunSelect") && !Active("GunLock"));
		Assert.True(Advertisement.isInitialized);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Active("LevelGui"));
		Engine.Frames(60);
		Assert.True(Active("LevelGui") && Active(panel));
	}

	[Fact]
	public void WeaponsStepWithinTheListAndClickOnlyWithSoundOn()
	{
		OpenMenu();
		Send("BackFunction");
		Assert.Equal(0, Menu.gunIndex);
		Send("NextFunction");
		Send("NextFunction");
		Assert.Equal(2, Menu.gunIndex);
		// Only the current weapon stays active, and index 2 is Weapon3.
		Assert.Equal(new[] { "Weapon3" }, Engine.objects.Where(g => g.name.StartsWith("Weapon") && g.activeSelf).Select(g => g.name));
		Assert.True(Active("GunWatch") && Active("GunLock") && !Active("GunSelect"));
		Send("BackFunction");
		Send("SelectedGun");
		Assert.Equal(2, PlayerPrefs.GetInt("selectedGun"));
		// Twenty steps through 19 weapons stop at index 18, the last.
		for (int i = 0; i < 20; i++) Send("NextFunction");
		Assert.Equal(18, Menu.gunIndex);
		Assert.True(Active("Weapon19"));
		// No sound plays while soundfx is unset. Setting it to 1 makes the next click print
		// btnClick.
		Assert.DoesNotContain("sound", output.ToString());
		PlayerPrefs.SetInt("soundfx", 1);
		Send("BackFunction");
		Assert.Contains("sound btnClick", output.ToString());
	}

	[Theory]
	[InlineData(ShowResult.Finished, 1)]
	[InlineData(ShowResult.Skipped, 0)]
	[InlineData(ShowResult.Failed, 0)]
	public void OnlyAWatchedVideoUnlocksTheShownWeapon(ShowResult result, int unlocked)
	{
		OpenMenu();
		Send("NextFunction");
		// The weapon at index 1 is gun2. Only Finished unlocks it, while Skipped and Failed leave
		// gun2Unlock at 0 and the watch button shown.
		Advertisement.playerChoice = result;
		Send("unlockGunshere");
		Engine.Frame();
		Assert.Equal(unlocked, PlayerPrefs.GetInt("gun2Unlock"));
		Assert.Equal(unlocked == 1, Active("GunSelect"));
		Assert.Equal(unlocked == 0, Active("GunWatch"));
	}

	[Fact]
	public void AWatchedVideoOpensLevelTwoAgainAfterARestart()
	{
		OpenMenu();
		Send("showvedioadstounlocklever");
		Engine.Frame();
		Assert.True(Active("Level2") && !Active("Level2Lock"));
		// Reloads prefs from the file, so the value checked below must have been written to disk
		// by the video's reward.
		PlayerPrefs.Open(prefsFile);
		Assert.Equal(1, PlayerPrefs.GetInt("unlocklevel2videoAd"));
		OpenMenu();
		Assert.True(Active("Level2") && !Active("Level2Lock"));
		// Two unlocked levels: level one and the level opened by the video.
		Assert.Equal(2, Find<Campaign1_Unlock>("Levels1").unlockedCount);
	}

	[Fact]
	public void MapsStepWithinTheListWithTheirButtons()
	{
		OpenMenu();
		Assert.True(Active("MapSelect") && !Active("MapLock"));
		// Eight steps through eight maps stop at index 7, whose map starts locked.
		for (int i = 0; i < 8; i++) Send("nextMap");
		Assert.Equal(7, Menu.mapIndex);
		// Length 4 keeps Map1 to Map8 and drops MapGui and the map buttons.
		Assert.Equal(new[] { "Map8" }, Engine.objects.Where(g => g.name.StartsWith("Map") && g.name.Length == 4 && g.activeSelf).Select(g => g.name));
		Assert.True(!Active("NextMap") && Active("PrevMap"));
		Assert.True(Active("MapWatch") && Active("MapLock") && !Active("MapSelect"));
		Send("UnlokMapReward");
		Assert.Equal(1, PlayerPrefs.GetInt("level8Unlock"));
		Assert.True(Active("MapSelect") && !Active("MapLock"));
		// Six steps back from 7 reach 1, where both arrows show. One more step reaches 0 and hides
		// PrevMap.
		for (int i = 0; i < 6; i++) Send("BackMap");
		Assert.True(Active("PrevMap") && Active("NextMap"));
		Send("BackMap");
		Assert.Equal(0, Menu.mapIndex);
		Assert.True(Active("Map1") && !Active("Map2"));
		Assert.False(Active("PrevMap"));
		// Stepping back at 0 stays at 0.
		Send("BackMap");
		Assert.Equal(0, Menu.mapIndex);
	}

	[Fact]
	public void ChoosingAMapOpensItsLevelsAndPlayStartsLevelOne()
	{
		OpenMenu();
		Send("ShowMapGui");
		Send("nextMap");
		Send("UnlokMapReward");
		Send("SelectedMap");
		// The second map is saved as 1 because maps count from 0.
		Assert.Equal(1, PlayerPrefs.GetInt("currentMap"));
		Assert.False(Active("MapGui") || Active("LevelGui"));
		// The level panel opens between 50 and 70 frames after a map is selected, showing Levels2
		// for map index 1.
		Engine.Frames(50);
		Assert.False(Active("LevelGui"));
		Engine.Frames(20);
		Assert.True(Active("LevelGui") && Active("Levels2") && !Active("Levels1"));
		Send("ShowGamePlay");
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
		// Application.LoadLevel only sets a pending load, so GamePlay1 loads at the end of the
		// frame above.
		Assert.Contains("activity indicator Small", output.ToString());
		Assert.Equal("GamePlay1", Application.loadedLevelName);
	}

	[Fact]
	public void PanelsSwapWithTheMainMenuAndStopTheSettingsAnimation()
	{
		OpenMenu();
		var animation = Find<Animation>("Settings");
		Send("showWeapons");
		Assert.True(Active("GunPanel") && Active("GunPanelButtons") && !Active("MainGui"));
		Send("hideWeapons");
		Assert.True(!Active("GunPanel") && !Active("GunPanelButtons") && Active("MainGui"));
		// With texturestate 1 the settings animation keeps playing through ShowMapGui. With 0,
		// HideMapGui stops it.
		TextureController.texturestate = 1;
		Send("ShowMapGui");
		Assert.True(Active("MapGui") && !Active("MainGui"));
		Assert.True(animation.isPlaying);
		TextureController.texturestate = 0;
		Send("HideMapGui");
		Assert.True(!Active("MapGui") && Active("MainGui"));
		Assert.False(animation.isPlaying);
	}

	[Fact]
	public void StoreButtonsOpenTheirPages()
	{
		OpenMenu();
		Send("Rate");
		Send("More");
		var more = GameObject.Find("MoreGames");
		// Hovering swaps in hoverTex and leaving restores normalTex.
		more.SendMessage("OnMouseEnter");
		Assert.Equal("moreGamesHover", more.GetComponent<GUITexture>().texture.name);
		more.SendMessage("OnMouseExit");
		Assert.Equal("moreGames", more.GetComponent<GUITexture>().texture.name);
		more.SendMessage("OnMouseDown");
		// Changing loadURL after setup changes the page that the next click opens.
		more.GetComponent<TextureController2>().loadURL = "https://apps.example/other";
		more.SendMessage("OnMouseDown");
		Assert.Contains("open page https://apps.example/other", output.ToString());
		Assert.Contains("open page https://play.google.com/store/apps/details?id=com.example.shooter", output.ToString());
		Assert.Contains("open page https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
		Assert.Contains("open page https://apps.example/us/developer/sample-developer/id0000000000", output.ToString());
	}

	[Fact]
	public void AdIsReadyOnlyOnceTheMenuInitializedTheService()
	{
		Load("Menu");
		// Before the first frame Start has not run, so the ad service is not initialized and
		// IsReady is false.
		Assert.False(Menu.checkifAdready());
		Engine.Frame();
		Assert.True(Menu.checkifAdready());
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(2, true)]
	public void CampaignOneOpensLevelTwoFromTwoCompleted(int completed, bool levelTwoOpen)
	{
		// A saved 0 is raised to 1 and level one opens. A saved 2 opens level two as well.
		PlayerPrefs.SetInt("campaign1Completed", completed);
		OpenMenu();
		Assert.True(Active("Level1") && !Active("Level1Lock"));
		Assert.Equal(System.Math.Max(completed, 1), PlayerPrefs.GetInt("campaign1Completed"));
		Assert.Equal(levelTwoOpen, Active("Level2"));
		Assert.Equal(!levelTwoOpen, Active("Level2Lock"));
	}
}
