/*
 * Drives the game's main menu. On Start it creates every missing level and gun unlock flag in
 * PlayerPrefs as 0, restores the saved map index, and sets the lock, watch and select buttons for
 * the current map and gun. The browsing methods step mapIndex and gunIndex through Maps and
 * waponsList, switching neighbouring objects on and off, then call UnlockMaps or ReleaseGuns so
 * the buttons match the stored flags. Rewarded Unity Ads share one ShowOptions whose callback
 * reads the Action string to choose the reward. Selecting a map saves it, clears the level panels,
 * and one second later ShowGamePlay either opens the level panel or, if it is already open, loads
 * the gameplay scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MenuController1 : MonoBehaviour {
	
	/// <summary>
	/// Weapons shown one at a time; gunIndex is the position of the active one, and NextFunction
	/// and BackFunction swap neighbours by position.
	/// </summary>
	public GameObject[] waponsList;
	/// <summary>
	/// Map previews indexed by mapIndex, which the navigation methods keep between 0 and 7.
	/// </summary>
	public GameObject[] Maps;
	/// <summary>
	/// Level panels; HideLevel and ShowGamePlay index the first eight entries, and Levels[0] is
	/// also shown for any map whose unlock flag is not 1.
	/// </summary>
	public GameObject[] Levels;
	public GameObject levelGui;
	/// <summary>
	/// Read from and written to the "currentMap" preference, so the menu reopens on the last
	/// selected map.
	/// </summary>
	public int mapIndex;
	/// <summary>
	/// Starts from its Inspector value rather than from preferences; Start passes it to ReleaseGuns
	/// before any browsing.
	/// </summary>
	public int gunIndex;
	public AudioClip btnClick;

	
	/// <summary>
	/// showWeapons and hideWeapons always toggle entries 0 and 1 together, so the array needs at
	/// least two elements.
	/// </summary>
	public GameObject[] gunpannelGui;
	public GameObject mainGui;
	public GameObject Settingobject;
	public GameObject mapGui;
	
	/// <summary>
	/// Hidden when mapIndex reaches 7 and shown again by BackMap below 7.
	/// </summary>
	public GameObject nextButton;
	/// <summary>
	/// Hidden on map 0 and shown again by nextMap for any index above 0.
	/// </summary>
	public GameObject prevButton;
	
	/// <summary>
	/// UnlockMaps sets these three for the current map: a locked map shows lock and watch, an
	/// unlocked one shows only select.
	/// </summary>
	public GameObject watchButton;
	public GameObject lockButton;
	public GameObject selectButton;
	
	/// <summary>
	/// ReleaseGuns sets these three for the current gun, following the same locked and unlocked
	/// pattern as the map buttons.
	/// </summary>
	public GameObject watchVidGun;
	public GameObject lockGUn;
	public GameObject selectGun;

	public string unityAdsAppId = "YOUR_UNITY_ADS_GAME_ID";
	public string unityAdsZone = "rewardedVideo";
	/// <summary>
	/// Shared by every Show call; Start assigns its result callback so each rewarded ad reports
	/// back to UnityAdcallbackHandler.
	/// </summary>
	ShowOptions options = new ShowOptions();
	
	/// <summary>
	/// Tag that decides what a finished ad unlocks: "unlocklevel2" or "unlockweapon". Any other
	/// value makes a finished ad grant nothing.
	/// </summary>
	public string Action = string.Empty;
	
	
	
	// Use this for initialization
	void Start () {

		// Each missing key is created as 0, meaning locked; keys that already exist, including
		// ones set to 1 by rewards, are left alone.
		if (!PlayerPrefs.HasKey ("level2Unlock")) {
			PlayerPrefs.SetInt("level2Unlock",0);
		}
		
		if (!PlayerPrefs.HasKey ("level3Unlock")) {
			PlayerPrefs.SetInt("level3Unlock",0);
		}
		
		if (!PlayerPrefs.HasKey ("level4Unlock")) {
			PlayerPrefs.SetInt("level4Unlock",0);
		}
		
		if (!PlayerPrefs.HasKey ("level5Unlock")) {
			PlayerPrefs.SetInt("level5Unlock",0);
		}

		if (!PlayerPrefs.HasKey ("level6Unlock")) {
			PlayerPrefs.SetInt("level6Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("level7Unlock")) {
			PlayerPrefs.SetInt("level7Unlock",0);
		}
		
		if (!PlayerPrefs.HasKey ("level8Unlock")) {
			PlayerPrefs.SetInt("level8Unlock",0);
		}
		
		
		if (!PlayerPrefs.HasKey ("gun1Unlock")) {
			PlayerPrefs.SetInt("gun1Unlock",0);
		}
		
		if (!PlayerPrefs.HasKey ("gun2Unlock")) {
			PlayerPrefs.SetInt("gun2Unlock",0);
		}
		
		if (!PlayerPrefs.HasKey ("gun3Unlock")) {
			PlayerPrefs.SetInt("gun3Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun4Unlock")) {
			PlayerPrefs.SetInt("gun4Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun5Unlock")) {
			PlayerPrefs.SetInt("gun5Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun6Unlock")) {
			PlayerPrefs.SetInt("gun6Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun7Unlock")) {
			PlayerPrefs.SetInt("gun7Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun8Unlock")) {
			PlayerPrefs.SetInt("gun8Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun9Unlock")) {
			PlayerPrefs.SetInt("gun9Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun10Unlock")) {
			PlayerPrefs.SetInt("gun10Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun11Unlock")) {
			PlayerPrefs.SetInt("gun11Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun12Unlock")) {
			PlayerPrefs.SetInt("gun12Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun13Unlock")) {
			PlayerPrefs.SetInt("gun13Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun14Unlock")) {
			PlayerPrefs.SetInt("gun14Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun15Unlock")) {
			PlayerPrefs.SetInt("gun15Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun16Unlock")) {
			PlayerPrefs.SetInt("gun16Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun17Unlock")) {
			PlayerPrefs.SetInt("gun17Unlock",0);
		}
		if (!PlayerPrefs.HasKey ("gun18Unlock")) {
			PlayerPrefs.SetInt("gun18Unlock",0);
		}

		// On first run the map defaults to 0 and is saved before being read back.
		if (PlayerPrefs.HasKey ("currentMap")) {
			mapIndex = PlayerPrefs.GetInt ("currentMap");
		} else {
			PlayerPrefs.SetInt ("currentMap",0);
			mapIndex = PlayerPrefs.GetInt ("currentMap");
		}
		// Levels are hidden before SelectedMap runs, which re-saves the same index and schedules
		// ShowGamePlay, so the level panel opens by itself about one second after each menu load.
		HideLevel ();
		Maps[mapIndex].SetActive (true);
		SelectedMap ();
	
		// Runs after mapIndex and gunIndex are settled, so the buttons reflect the stored flags
		// for both.
		UnlockMaps ();
		ReleaseGuns ();

		// Once the level reward has been earned, its effect is repeated on every load: child 20 of
		// Levels[0] is hidden and child 1 shown, the same children the ad handler toggles.
		if (PlayerPrefs.HasKey("unlocklevel2videoAd")) {
			Debug.Log("A;LKDJF;ALSKDJF");
			
			Levels[0].gameObject.transform.GetChild(20).gameObject.SetActive(false);
			Levels[0].gameObject.transform.GetChild(1).gameObject.SetActive(true);
			
		}

		// Time.timeScale carries over between scene loads, so the menu resets it to normal speed.
		Time.timeScale = 1;

		// The result callback is attached after initialisation. Every Show call in this class
		// passes the same options object.
		Advertisement.Initialize (unityAdsAppId, false);
		options.resultCallback = UnityAdcallbackHandler;
				


	}
	
	/// <summary>
	/// Reports whether an ad in unityAdsZone can be shown now.
	/// </summary>
	public bool checkifAdready(){
		
		return Advertisement.IsReady (unityAdsZone);
	}
	
	/// <summary>
	/// Leaves Action unchanged, so a finished ad grants whatever reward Action last named.
	/// </summary>
	public void showvedioads(){
		Advertisement.Show(unityAdsZone, options);
	}


	/// <summary>
	/// Tags the ad so that a finished view unlocks the level entry on the first map's panel.
	/// </summary>
	public void showvedioadstounlocklever(){
		Action = "unlocklevel2";
		Advertisement.Show(unityAdsZone, options);
	}
	
	/// <summary>
	/// Only Finished grants anything; Failed and Skipped leave all state as it was. For
	/// "unlocklevel2" it toggles two children of Levels[0] and saves a flag right away so Start can
	/// repeat the change. For "unlockweapon" it unlocks the gun at gunIndex. Action is not cleared
	/// afterwards.
	/// </summary>
	void UnityAdcallbackHandler(ShowResult result){
		switch (result) {
			
		
		case ShowResult.Finished:
			if (Action == "unlocklevel2") {
				Levels[0].gameObject.transform.GetChild(20).gameObject.SetActive(false);
				Levels[0].gameObject.transform.GetChild(1).gameObject.SetActive(true);
				
				PlayerPrefs.SetInt("unlocklevel2videoAd",1);
				PlayerPrefs.Save();
				
			}else if (Action == "unlockweapon") {
				
				ReleaseGunonADD();
			}
			break;
			
		case ShowResult.Failed:
			
			break;
			
		case ShowResult.Skipped:
			
			
			break;
		}
	}
	
	
	
	/// <summary>
	/// Gun n reads key "gun{n+1}Unlock": 0 shows watch and lock and hides select, any other value
	/// does the reverse. For example, gunIndex 4 reads "gun5Unlock". A missing key reads as 0 and
	/// so counts as locked. Index 19 or any value outside 0–19 leaves the buttons unchanged.
	/// </summary>
	void ReleaseGuns(){
		switch (gunIndex) {
		case 0:
			if (PlayerPrefs.GetInt("gun1Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 1:
			if (PlayerPrefs.GetInt("gun2Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 2:
			if (PlayerPrefs.GetInt("gun3Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 3:
			if (PlayerPrefs.GetInt("gun4Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 4:
			if (PlayerPrefs.GetInt("gun5Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 5:
			if (PlayerPrefs.GetInt("gun6Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 6:
			if (PlayerPrefs.GetInt("gun7Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 7:
			if (PlayerPrefs.GetInt("gun8Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 8:
			if (PlayerPrefs.GetInt("gun9Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 9:
			if (PlayerPrefs.GetInt("gun10Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 10:
			if (PlayerPrefs.GetInt("gun11Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 11:
			if (PlayerPrefs.GetInt("gun12Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 12:
			if (PlayerPrefs.GetInt("gun13Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 13:
			if (PlayerPrefs.GetInt("gun14Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 14:
			if (PlayerPrefs.GetInt("gun15Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 15:
			if (PlayerPrefs.GetInt("gun16Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 16:
			if (PlayerPrefs.GetInt("gun17Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 17:
			if (PlayerPrefs.GetInt("gun18Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 18:
			if (PlayerPrefs.GetInt("gun19Unlock") == 0) {
				watchVidGun.SetActive(true);
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
			}else{
				watchVidGun.SetActive(false);
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
			}
			break;
			
		case 19:
			
			break;
			
		}
	}
	
	
	/// <summary>
	/// Map n reads "level{n+1}Unlock", so map 3 checks "level4Unlock". Map 0 and any index outside
	/// 1–7 fall to default and always show select.
	/// </summary>
	void UnlockMaps(){
		switch (mapIndex) {
		case 1:
			if (PlayerPrefs.GetInt("level2Unlock") == 0) {
				selectButton.SetActive(false);
				lockButton.SetActive(true);
				watchButton.SetActive(true);
			}else{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
				watchButton.SetActive(false);
			}
			break;
			
		case 2:
			if (PlayerPrefs.GetInt("level3Unlock") == 0) {
				selectButton.SetActive(false);
				lockButton.SetActive(true);
				watchButton.SetActive(true);
			}else{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
				watchButton.SetActive(false);
			}
			break;
			
		case 3:
			if (PlayerPrefs.GetInt("level4Unlock") == 0) {
				selectButton.SetActive(false);
				lockButton.SetActive(true);
				watchButton.SetActive(true);
			}else{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
				watchButton.SetActive(false);
			}
			break;
			
		case 4:
			if (PlayerPrefs.GetInt("level5Unlock") == 0) {
				selectButton.SetActive(false);
				lockButton.SetActive(true);
				watchButton.SetActive(true);
			}else{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
				watchButton.SetActive(false);
			}
			break;
			
		case 5:
			if (PlayerPrefs.GetInt("level6Unlock") == 0) {
				selectButton.SetActive(false);
				lockButton.SetActive(true);
				watchButton.SetActive(true);
			}else{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
				watchButton.SetActive(false);
			}
			break;
			
		case 6:
			if (PlayerPrefs.GetInt("level7Unlock") == 0) {
				selectButton.SetActive(false);
				lockButton.SetActive(true);
				watchButton.SetActive(true);
			}else{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
				watchButton.SetActive(false);
			}
			break;
			
		case 7:
			if (PlayerPrefs.GetInt("level8Unlock") == 0) {
				selectButton.SetActive(false);
				lockButton.SetActive(true);
				watchButton.SetActive(true);
			}else{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
				watchButton.SetActive(false);
			}
			break;
			
		default:
			selectButton.SetActive(true);
			lockButton.SetActive(false);
			watchButton.SetActive(false);
			break;
		}
	}
	
	
	
	void UnlockByWatchVid(){
		
	}
	
	/// <summary>
	/// Writes 1 to the current map's unlock key and then refreshes the buttons. Map 0 has no key
	/// and writes nothing.
	/// </summary>
	void UnlokMapReward(){
		switch (mapIndex) {
		case 1:
			PlayerPrefs.SetInt("level2Unlock",1);
			break;
			
		case 2:
			PlayerPrefs.SetInt("level3Unlock",1);
			break;
			
		case 3:
			PlayerPrefs.SetInt("level4Unlock",1);
			break;
			
		case 4:
			PlayerPrefs.SetInt("level5Unlock",1);
			break;
			
		case 5:
			PlayerPrefs.SetInt("level6Unlock",1);
			break;
			
		case 6:
			PlayerPrefs.SetInt("level7Unlock",1);
			break;
			
		case 7:
			PlayerPrefs.SetInt("level8Unlock",1);
			break;
		}
		
		Debug.Log ("click Me");
		
		UnlockMaps ();	
		
	}
	
	

	/// <summary>
	/// Starts the rewarded ad and tags it so that a finished view unlocks the gun at gunIndex
	/// through ReleaseGunonADD.
	/// </summary>
	public void unlockGunshere(){
		showvedioads ();
		Action = "unlockweapon";
		
	}

		/// <summary>
		/// Sets "gun{gunIndex+1}Unlock" to 1 (gunIndex 0 writes "gun1Unlock"), then calls
		/// ReleaseGuns so the buttons switch to select straight away.
		/// </summary>
		public void ReleaseGunonADD(){
		switch (gunIndex) {
		case 0:
			PlayerPrefs.SetInt("gun1Unlock",1);
			break;
			
		case 1:
			PlayerPrefs.SetInt("gun2Unlock",1);
			
			break;
			
		case 2:
			PlayerPrefs.SetInt("gun3Unlock",1);
			
			break;
			
		case 3:
			PlayerPrefs.SetInt("gun4Unlock",1);
			
			break;
			
		case 4:
			PlayerPrefs.SetInt("gun5Unlock",1);
			
			break;
			
		case 5:
			PlayerPrefs.SetInt("gun6Unlock",1);
			
			break;
			
		case 6:
			PlayerPrefs.SetInt("gun7Unlock",1);
			
			break;
			
		case 7:
			PlayerPrefs.SetInt("gun8Unlock",1);
			
			break;
			
		case 8:
			PlayerPrefs.SetInt("gun9Unlock",1);
			
			break;
			
		case 9:
			PlayerPrefs.SetInt("gun10Unlock",1);
			break;
			
		case 10:
			PlayerPrefs.SetInt("gun11Unlock",1);
			
			break;
			
		case 11:
			PlayerPrefs.SetInt("gun12Unlock",1);
			
			break;
			
		case 12:
			PlayerPrefs.SetInt("gun13Unlock",1);
			
			break;
			
		case 13:
			PlayerPrefs.SetInt("gun14Unlock",1);
			
			break;
			
		case 14:
			PlayerPrefs.SetInt("gun15Unlock",1);
			
			break;
			
		case 15:
			PlayerPrefs.SetInt("gun16Unlock",1);
			
			break;
			
		case 16:
			PlayerPrefs.SetInt("gun17Unlock",1);
			
			break;
			
		case 17:
			PlayerPrefs.SetInt("gun18Unlock",1);
			
			break;
			
		case 18:
			PlayerPrefs.SetInt("gun19Unlock",1);
			break;
			
		case 19:
			PlayerPrefs.SetInt("gun20Unlock",1);
			break;
		}
		
		ReleaseGuns ();
		
	}
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Stops at gunIndex 18, so waponsList needs at least 19 entries. Because the increment comes
	/// first, index 3 becomes 4, entry [3] is hidden and entry [4] shown, and the buttons are then
	/// refreshed.
	/// </summary>
	void NextFunction(){
		
		if (gunIndex < 18) {
			gunIndex++;
			waponsList[gunIndex-1].SetActive(false);
			waponsList[gunIndex].SetActive(true);
			ButtonClick ();
			ReleaseGuns();
		}
		
		
	}
	
	/// <summary>
	/// Plays the click only when the "soundfx" preference is exactly 1; it needs an AudioSource on
	/// the same GameObject.
	/// </summary>
	void ButtonClick(){
		if (PlayerPrefs.GetInt ("soundfx") == 1) {
			GetComponent<AudioSource> ().PlayOneShot (btnClick);
		}
	}
	
	/// <summary>
	/// The swap happens before the decrement: from 4, entry [3] is shown, entry [4] hidden, and
	/// gunIndex becomes 3. At index 0 nothing happens and no click plays.
	/// </summary>
	void BackFunction(){
		if (gunIndex > 0) {
			waponsList[gunIndex-1].SetActive(true);
			waponsList[gunIndex].SetActive(false);
			gunIndex--;
			ButtonClick ();
			ReleaseGuns();
		}
	}
	
	/// <summary>
	/// Stores a one-based gun number, so gunIndex 0 is saved as 1.
	/// </summary>
	void SelectedGun(){
		PlayerPrefs.SetInt ("selectedGun",gunIndex + 1);
		ButtonClick ();
	}
	
	void hideWeapons(){
		gunpannelGui [0].SetActive (false);
		gunpannelGui [1].SetActive (false);
		
		mainGui.SetActive (true);
		ButtonClick ();
	}
	
	void showWeapons(){
		gunpannelGui [0].SetActive (true);
		gunpannelGui [1].SetActive (true);
		
		mainGui.SetActive (false);
		ButtonClick ();
	}
	
	/// <summary>
	/// The settings animation is stopped unless TextureController.texturestate is 1.
	/// </summary>
	void StopSetting(){
		if (TextureController.texturestate != 1) {
			Settingobject.GetComponent<SettingAnimationLoader>().stopSettinganimation ();
		}
	}
	
	
	
	
	/// <summary>
	/// Swaps the main menu for the map picker.
	/// </summary>
	void ShowMapGui(){
		
		mapGui.SetActive (true);
		mainGui.SetActive (false);
		StopSetting ();
		
		ButtonClick ();
		
	}
	
	void HideMapGui(){
		
		mapGui.SetActive (false);
		mainGui.SetActive (true);
		
		StopSetting ();
		
		ButtonClick ();
		
	}
	
	
	
	
	/// <summary>
	/// Stops at 7. The click and the button updates run even when the index cannot move, so
	/// reaching 7 hides next, and any index above 0 shows previous.
	/// </summary>
	void nextMap(){
		if (mapIndex < 7) {
			mapIndex ++;
			Maps[mapIndex].SetActive (true);
			Maps [mapIndex - 1].SetActive (false);
		}
		
		ButtonClick ();
		
		if (mapIndex == 7) {
			nextButton.SetActive (false);
		}
		
		if (mapIndex > 0) {
			prevButton.SetActive (true);
		}
		
		UnlockMaps ();
	}
	
	
	void BackMap(){
		
		if (mapIndex > 0) {
			Maps[mapIndex].SetActive (false);
			Maps [mapIndex - 1].SetActive (true);
			mapIndex --;
			
			
		}
		// This check runs after the decrement, so the previous button hides on the first map.
		if (mapIndex == 0) {
			prevButton.SetActive (false);
		}
		// After any back step the index is below 7, so the next button is restored.
		if (mapIndex < 7) {
			nextButton.SetActive (true);
		}
		ButtonClick ();
		UnlockMaps ();
	}
	
	
	/// <summary>
	/// Saves the index and reads it back, closes the map picker, and clears the level panels.
	/// ShowGamePlay is scheduled by name through Invoke, so renaming that method would stop the
	/// call without any compile error.
	/// </summary>
	void SelectedMap(){
		PlayerPrefs.SetInt ("currentMap", mapIndex);
		mapIndex = PlayerPrefs.GetInt ("currentMap");
		ButtonClick ();
		mapGui.SetActive (false);
		mainGui.SetActive (true);
		HideLevel ();
		Invoke ("ShowGamePlay", 1.0f);
		
		
	}
	
	/// <summary>
	/// Works in two steps. If levelGui is closed, it opens it with the panel for mapIndex; for
	/// example, map 3 with "level4Unlock" not equal to 1 shows Levels[0] instead. If levelGui is
	/// already open, it sets "currentLevel" to 1, starts the small Android activity indicator and
	/// loads the "GamePlay1" scene.
	/// </summary>
	void ShowGamePlay(){
		ButtonClick ();
		if (levelGui.activeSelf == true) {
			PlayerPrefs.SetInt("currentLevel",1);
			
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Small);
			Handheld.StartActivityIndicator();
			
			Application.LoadLevel("GamePlay1");
			
			
		}else {
			levelGui.SetActive(true);
			
			switch(mapIndex){
				
			case 0:
				Levels [0].SetActive (true);
				break;
			case 1: 
				if (PlayerPrefs.GetInt("level2Unlock") == 1) {
					Levels [1].SetActive (true);
				}else{
					Levels[0].SetActive(true);
				}
				break;
				
			case 2: 
				if (PlayerPrefs.GetInt("level3Unlock") == 1) {
					Levels [2].SetActive (true);
				}else{
					Levels[0].SetActive(true);
				}
				break;
				
			case 3: 
				if (PlayerPrefs.GetInt("level4Unlock") == 1) {
					Levels [3].SetActive (true);
				}else{
					Levels[0].SetActive(true);
				}
				break;
				
			case 4: 
				if (PlayerPrefs.GetInt("level5Unlock") == 1) {
					Levels [4].SetActive (true);
				}else{
					Levels[0].SetActive(true);
				}
				break;

			case 5: 
				if (PlayerPrefs.GetInt("level6Unlock") == 1) {
					Levels [5].SetActive (true);
				}else{
					Levels[0].SetActive(true);
				}
				break;
			case 6: 
				if (PlayerPrefs.GetInt("level7Unlock") == 1) {
					Levels [6].SetActive (true);
				}else{
					Levels[0].SetActive(true);
				}
				break;
			case 7: 
				if (PlayerPrefs.GetInt("level8Unlock") == 1) {
					Levels [7].SetActive (true);
				}else{
					Levels[0].SetActive(true);
				}
				break;
				
			}
			
			
		}
		

	}
	
	/// <summary>
	/// Deactivates Levels[0] through Levels[7] and the panel holder, so Levels must have at least
	/// eight entries.
	/// </summary>
	void HideLevel(){
		for (int i=0; i< 8; i++) {
			Levels[i].SetActive(false);
		}
		
		levelGui.SetActive (false);
	}
	
	
	
	
	
	// Update is called once per frame
	void Update () {
	
		
		
		
		
	}

	/// <summary>
	/// Opens this game's store page through Application.OpenURL.
	/// </summary>
	void Rate(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.shooter");
	}

	/// <summary>
	/// Opens the developer's store listing through Application.OpenURL.
	/// </summary>
	void More(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
}
