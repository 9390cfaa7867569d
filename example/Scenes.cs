// The game's scenes in build order, built in code as the scene files would hold them. Art is blank:
// textures, clips and styles carry only a name.
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder creates objects, which the GameObject constructor adds to Engine.objects.
/// Engine.Load runs one builder after clearing the old scene, and sends Awake and OnEnable only
/// once the builder returns.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// The five gameplay entries share one builder, so GamePlay1 to GamePlay5 differ only in
		// name and index. This order gives the index that Engine.Load and Application.LoadLevel
		// use.
		Engine.SetScenes(("Menu", Menu), ("GamePlay1", GamePlay), ("GamePlay2", GamePlay), ("GamePlay3", GamePlay), ("GamePlay4", GamePlay), ("GamePlay5", GamePlay));
	}

	static GameObject Make(string name, bool active = true, GameObject parent = null)
	{
		var obj = new GameObject(name);
		// This sends no messages because Engine.live is false while a scene is built. It only
		// records the state that Load reads afterwards.
		obj.SetActive(active);
		// A null parent leaves the object at the top of the hierarchy.
		obj.transform.parent = parent?.transform;
		return obj;
	}

	/// <summary>
	/// Names count from 1, so Many("Map", 8) makes Map1 to Map8. Only Map1 starts active, and none
	/// does when firstShown is false.
	/// </summary>
	static GameObject[] Many(string name, int count, bool firstShown = true) => Enumerable.Range(1, count).Select(i => Make(name + i, firstShown && i == 1)).ToArray();

	static void Menu()
	{
		var menu = Make("Menu");
		menu.AddComponent<AudioSource>();
		var controller = menu.AddComponent<MenuController1>();
		controller.btnClick = new AudioClip { name = "btnClick" };
		controller.waponsList = Many("Weapon", 19);
		controller.Maps = Many("Map", 8);
		// Every level panel starts hidden. Levels1 also carries the campaign unlock added below.
		controller.Levels = Many("Levels", 8, false);
		var levels1 = controller.Levels[0];
		// Child 0 and 1 open levels 1 and 2; children 19 and 20 are their locks.
		var children = Enumerable.Range(0, 21).Select(i => Make(i < 19 ? "Level" + (i + 1) : "Level" + (i - 18) + "Lock", true, levels1)).ToArray();
		var campaign = levels1.AddComponent<Campaign1_Unlock>();
		campaign.unlocked = new[] { children[0], children[1] };
		campaign.locked = new[] { children[19], children[20] };
		controller.levelGui = Make("LevelGui", false);
		controller.gunpannelGui = new[] { Make("GunPanel", false), Make("GunPanelButtons", false) };
		controller.mainGui = Make("MainGui");
		controller.mapGui = Make("MapGui", false);
		controller.Settingobject = Make("Settings");
		controller.Settingobject.AddComponent<SettingAnimationLoader>();
		// Play only sets isPlaying, which the menu tests read to see whether the settings
		// animation was stopped.
		controller.Settingobject.AddComponent<Animation>().Play();
		controller.nextButton = Make("NextMap");
		controller.prevButton = Make("PrevMap", false);
		controller.watchButton = Make("MapWatch");
		controller.lockButton = Make("MapLock");
		controller.selectButton = Make("MapSelect");
		controller.watchVidGun = Make("GunWatch");
		controller.lockGUn = Make("GunLock");
		controller.selectGun = Make("GunSelect");
		var moreGames = Make("MoreGames");
		var more = moreGames.AddComponent<TextureController2>();
		more.normalTex = new Texture2D { name = "moreGames" };
		more.hoverTex = new Texture2D { name = "moreGamesHover" };
		more.loadURL = "https://apps.example/us/developer/sample-developer/id0000000000";
		// The object starts on the normal texture.
		moreGames.AddComponent<GUITexture>().texture = more.normalTex;
	}

	static void GamePlay()
	{
		var gui = Make("GUI").AddComponent<GUI_Controller>();
		// GetFields returns public static fields as well as instance ones. Each GUIStyle or
		// Texture field gets a blank named after the field, so drawn lines read like "button
		// pausebtnstyle".
		foreach (var field in typeof(GUI_Controller).GetFields())
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(gui, new GUIStyle { name = field.Name });
			else if (field.FieldType == typeof(Texture)) field.SetValue(gui, new Texture2D { name = field.Name });
		Make("Canvas");
		Make("GameObjectAds").AddComponent<InterstitialAds>();
		Make("GameController").AddComponent<GameController>();
		var player = Make("Player");
		player.AddComponent<FPSRigidBodyWalker>();
		player.AddComponent<InputControl>();
		// Weapons is a child of Player and Rifle a child of Weapons, so deactivating Player
		// deactivates both.
		var weapons = Make("Weapons", true, player).AddComponent<PlayerWeapons>();
		weapons.CurrentWeaponBehaviorComponent = Make("Rifle", true, weapons.gameObject).AddComponent<WeaponBehavior>();
		player.AddComponent<FPSPlayer>().PlayerWeaponsComponent = weapons;
		Make("JoystickEvent").AddComponent<JoystickEvent>().playerObj = player;
		gui.joystick = Make("Move_Turn_Joystick");
		gui.joystick.AddComponent<EasyJoystick>();
		gui.playerRadarScript = Make("Radar");
		gui.playerRadarScript.AddComponent<Radar>();
		// The chained assignment tags both new objects, which gives Radar two active blips to
		// destroy.
		Make("RadarBlip1").tag = Make("RadarBlip2").tag = "RadarBlip";
		// As the first-person controller does on spawn.
		GUI_Controller.health = 100;
		// Full magazine and reserve, which the HUD draws as "30 / 90". These are static fields, so
		// each gameplay load resets them.
		GUI_Controller.magzenebullets = 30;
		GUI_Controller.totalbullets = 90;
	}
}
