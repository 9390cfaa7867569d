/*
 * Draws the gameplay HUD and the pause, mission-success and game-over overlays with Unity's
 * immediate-mode GUI, scaled from a 1024x728 layout to the real screen. Static fields carry
 * health, ammo, kill count and mission state between this class and other scripts. Awake and Start
 * reset that state each time the scene loads, and Start may freeze time behind a first-run
 * tutorial canvas that Update counts down. Update starts a delayed success once kills reach
 * GameController.enemiesShouldDie. OnGUI then draws the HUD while resume is true and an overlay
 * once it turns false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GUI_Controller : MonoBehaviour {
	
	private bool pause;
	public static bool resume;
	private Vector3 scale;
	/// <summary>
	/// Layout resolution: OnGUI divides the real screen size by these values, so every Rect below
	/// is given in this 1024x728 space.
	/// </summary>
	private float originalWidth = 1024;
	private float originalHeight = 728;
	
	/// <summary>
	/// Static flags keep their values when a scene reloads, which is why Awake and Start set them
	/// again.
	/// </summary>
	public static bool gameover = true;
	public static bool gamestart = true;
	public static bool missionfailed = false;
	public static bool missionSuccess = false;
	public static int magzenebullets;
	public static int totalbullets;
	public static float health;
	/// <summary>
	/// Stays true until the first OnGUI frame of a success or failure overlay, so hiding the
	/// joystick, saving progress and rerolling the hint happen once rather than every frame.
	/// </summary>
	private bool adstatus = true;
	public GUIStyle pausebtnstyle,resumestyle,retrystyle,nextstyle,homestyle,textstyle,bulletstyle,titlestyle;
	public Texture BG,counterbg,healthbg,ammobg,fireButton;
	
	public static int KilledAnimals;
	
	public GameObject joystick;
	public GameObject playerRadarScript;

	/// <summary>
	/// Keeps Update from starting the success coroutine more than once.
	/// </summary>
	bool calledOnce = true;

	public string hint1,hint2,hint3,hint4,hint5,hint6;
	public int hintno = 1;

	void Awake() {
		Time.timeScale = 0.0f;
		onceCall = false;
		// Integer Random.Range excludes its upper bound, so this yields 1 to 6; 6 is drawn by the
		// final else branches in OnGUI.
		hintno = Random.Range (1, 7);
		hint1 = "strafing can be used during gun- \nfights. Strafe to avoid heavy damage\nwhenever possible.";
		hint2 = "Hiding behind walls will help you\navoid enemy fire. Use cover behined\nwalls when fightining.";
		hint3 = "Rifles are powerfull than pistols. \nuse them as much as u can.";
		hint4 = "Take out one enemy at a time. \ndon't over burden yourself.";
		hint5 = "Flee contact if you are taking \ntoo much damage and re work \nyour attack strategy.";
		hint6 = "Real soldiers never give up. if \nyou fail, try again until you \nsucceed.";

		adstatus = true;
		calledOnce = true;
		gamestart = true;
		gameover = false;
		Time.timeScale = 1;
		pause = false;
		resume = true;
		missionfailed = false;
		missionSuccess = false;
	}

	private bool enableFirstTimeTimer = false;

	/// <summary>
	/// Time stays frozen behind the tutorial canvas unless the firsttimeplayed key was saved on an
	/// earlier run, in which case the canvas is hidden and time runs at once.
	/// </summary>
	void Start () {
		Time.timeScale = 0.0f;
		enableFirstTimeTimer = true;

		if (PlayerPrefs.HasKey ("firsttimeplayed")) {
			GameObject.Find ("Canvas").SetActive (false);
			enableFirstTimeTimer = false;
			Time.timeScale = 1;
		}

		KilledAnimals = 0;
		adstatus = true;
		gamestart = true;
		gameover = false;
		pause = false;
		resume = true;
		missionfailed = false;
		missionSuccess = false;
		// Arms onceCall two seconds later, so the low-health interstitial cannot fire right at
		// scene start.
		Invoke ("resetAdds", 2.0f);
	}
	/// <summary>
	/// Counted down by a fixed 0.05 per Update call rather than by deltaTime, so it also runs while
	/// timeScale is 0: 20 / 0.05 = 400 frames.
	/// </summary>
	private float firstTimeTimer = 20.0f;
	void Update () {
		if(enableFirstTimeTimer)
		{
			firstTimeTimer-=0.05f;
			// On expiry, time resumes, the canvas is hidden and the key is saved so later sessions
			// skip the tutorial.
			if (firstTimeTimer <0f) {
				enableFirstTimeTimer = false;
				Time.timeScale = 1.0f;
				GameObject.Find ("Canvas").SetActive (false);
				PlayerPrefs.SetInt("firsttimeplayed",1);
			}
			Debug.Log (firstTimeTimer.ToString ());
		}

		// Uses >= so a kill count that overshoots the target still triggers success.
		if (calledOnce && KilledAnimals >= GameController.enemiesShouldDie) {
			StartCoroutine (waitforSuccess());
			calledOnce = false;
		} 

	}

	IEnumerator waitforSuccess()
	{
		// WaitForSeconds runs on scaled time, so pausing during this second delays the success
		// screen.
		yield return new WaitForSeconds(1);
		// Clearing resume moves OnGUI from the HUD to the success overlay.
		resume = false;
		missionSuccess = true;
		missionfailed = false;
	}

	/// <summary>
	/// False after Awake and set true by resetAdds; OnGUI clears it again after requesting one
	/// interstitial.
	/// </summary>
	public bool onceCall = false;

	void resetAdds()
	{
		onceCall=true;
	}

	void OnGUI() {
		// For example, a 2048x1456 screen gives a scale of 2 on both axes, doubling every Rect.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		// Restored at the end of OnGUI so that the scaled matrix applies only to this method's
		// drawing.
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		// Requests one interstitial when health falls to 1 or below, once resetAdds has armed
		// onceCall.
		if (health <= 1 && health != 100 && onceCall) {
			onceCall = false;
			GameObject.Find("GameObjectAds").SendMessage("showAdMobIntertitial");
			Debug.Log ("healt:" + GUI_Controller.health);
		}

		// The joystick is re-enabled on every HUD frame, which undoes the hide that happens on
		// pause once Resume is pressed.
		if (resume) {		
			joystick.SetActive (true);
			GUI.DrawTexture(new Rect(originalWidth-310,100,202,82),counterbg);		
			GUI.Label (new Rect(originalWidth - 228,106,200,82),KilledAnimals.ToString (), textstyle);
			GUI.Label (new Rect(originalWidth - 200,106,200,82)," / "+GameController.enemiesShouldDie.ToString (), textstyle);		
			GUI.DrawTexture(new Rect(originalWidth / 2 - 113 ,originalHeight - 95,226,84),healthbg);
			GUI.Label (new Rect(originalWidth / 2 - 40 ,originalHeight - 90,100,84),"100 / "+health.ToString (), textstyle);
			GUI.DrawTexture(new Rect(originalWidth - 140 ,originalHeight / 2 - 22,22,43),ammobg);
			GUI.Label (new Rect(originalWidth - 110,originalHeight / 2 - 15,100,50),magzenebullets.ToString ()+" / "+totalbullets.ToString (), bulletstyle);
			// No pause button after a failure. Pressing it freezes time, switches to the pause
			// overlay and requests an interstitial.
			if(!missionfailed)
				if(GUI.Button(new Rect(originalWidth - 100,100,100,82), string.Empty,pausebtnstyle))
				{
					joystick.SetActive (false);
					gameover = true;
					Time.timeScale = 0;
					resume = false;
					pause = true;
					GameObject.Find("GameObjectAds").SendMessage("showAdMobIntertitial");
				}
		}
		// The pause, success and failure overlays are each checked on their own, so two could draw
		// together if two flags were set at once.
		if (!resume) {
			if (pause) {
				GUI.DrawTexture (new Rect (0, 0, originalWidth, originalHeight), BG);
				GUI.Label (new Rect (90, originalHeight / 2 - 265, 300, 100), "Game Paused", titlestyle);
				if(hintno == 1)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint1,textstyle);
				else if(hintno == 2)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint2,textstyle);
				else if(hintno == 3)
					GUI.Label (new Rect (originalWidth/ 2 - 10, originalHeight / 2 - 60, 300, 100), hint3,textstyle);
				else if(hintno == 4)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint4,textstyle);
				else if(hintno == 5)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint5,textstyle);
				else
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint6,textstyle);

				// Resume reverses the pause-button step: time runs again and the HUD returns.
				if (GUI.Button (new Rect (80, originalHeight / 2 - 110, 274, 80), string.Empty, resumestyle)) {
					gameover = false;
					Time.timeScale = 1;
					resume = true;
					pause = false;
				}
				// timeScale is reset before the reload because it persists across scene loads and
				// would otherwise leave the new scene frozen.
				if (GUI.Button (new Rect (80, originalHeight / 2 -10, 274, 80), string.Empty, retrystyle)) {
					gamestart = true;
					Time.timeScale = 1;
					Application.LoadLevel (Application.loadedLevel);
				}
				
				if (GUI.Button (new Rect (80, originalHeight / 2 + 90, 274, 80), string.Empty,homestyle)) {
					gamestart = true;
					Time.timeScale = 1;
					// Radar prefabs are cleared before leaving for the menu.
					playerRadarScript.GetComponent<Radar> ().DestroypreviousRadarPrefabs ();
					Application.LoadLevel ("Menu");
				}

			}
			if (missionSuccess) {
				gameover = true;
				if (adstatus) {
					joystick.SetActive(false);
					// A campaign's completed count only advances when the level just won equals
					// that count. For example, with currentLevel 3 and campaign1Completed 3 the
					// count becomes 4, while replaying level 2 leaves it at 3.
					if(Application.loadedLevelName == "GamePlay1")
					{
						if(PlayerPrefs.GetInt("currentLevel") == PlayerPrefs.GetInt("campaign1Completed"))
						{
							PlayerPrefs.SetInt("campaign1Completed",PlayerPrefs.GetInt("campaign1Completed")+1);
						}
					}
					else if(Application.loadedLevelName == "GamePlay2")
					{
						if(PlayerPrefs.GetInt("currentLevel") == PlayerPrefs.GetInt("campaign2Completed"))
						{
							PlayerPrefs.SetInt("campaign2Completed",PlayerPrefs.GetInt("campaign2Completed")+1);
						}
					}
					else if(Application.loadedLevelName == "GamePlay3")
					{
						if(PlayerPrefs.GetInt("currentLevel") == PlayerPrefs.GetInt("campaign3Completed"))
						{
							PlayerPrefs.SetInt("campaign3Completed",PlayerPrefs.GetInt("campaign3Completed")+1);
						}
					}
					else if(Application.loadedLevelName == "GamePlay4")
					{
						if(PlayerPrefs.GetInt("currentLevel") == PlayerPrefs.GetInt("campaign4Completed"))
						{
							PlayerPrefs.SetInt("campaign4Completed",PlayerPrefs.GetInt("campaign4Completed")+1);
						}
					}
					else if(Application.loadedLevelName == "GamePlay5")
					{
						if(PlayerPrefs.GetInt("currentLevel") == PlayerPrefs.GetInt("campaign5Completed"))
						{
							PlayerPrefs.SetInt("campaign5Completed",PlayerPrefs.GetInt("campaign5Completed")+1);
						}
					}
					// A new hint is picked once per result screen, inside the adstatus guard.
					hintno = Random.Range (1, 7);
					adstatus = false;
				}			
				GUI.DrawTexture (new Rect (0, 0, originalWidth, originalHeight), BG);
				GUI.Label (new Rect (65, originalHeight / 2 - 265, 300, 100), "Mission Success", titlestyle);
				if(hintno == 1)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint1,textstyle);
				else if(hintno == 2)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint2,textstyle);
				else if(hintno == 3)
					GUI.Label (new Rect (originalWidth/ 2 - 10, originalHeight / 2 - 60, 300, 100), hint3,textstyle);
				else if(hintno == 4)
					GUI.Label (new Rect (originalWidth/ 2, originalHeight / 2 - 60, 300, 100), hint4,textstyle);
				else if(hintno == 5)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint5,textstyle);
				else
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint6,textstyle);
				if (PlayerPrefs.GetInt ("currentLevel") <= 19) {
				}
				// The success screen has only Retry and Home, drawn at the same positions the
				// pause overlay uses.
				if (GUI.Button (new Rect (80, originalHeight / 2 - 10, 274, 80), string.Empty, retrystyle)) {
					gamestart = true;
					Time.timeScale = 1;
					Application.LoadLevel (Application.loadedLevel);
				}
				if (GUI.Button (new Rect (80, originalHeight / 2 + 90, 274, 80), string.Empty,homestyle)) {
					gamestart = true;
					Time.timeScale = 1;
					playerRadarScript.GetComponent<Radar> ().DestroypreviousRadarPrefabs ();
					Application.LoadLevel ("Menu");
				}
			
			}
			if (missionfailed) {
				gameover = true;
				// As on success, the joystick is hidden and the hint is rerolled only on the first
				// failure frame.
				if (adstatus) {
					joystick.SetActive(false);
					hintno = Random.Range (1, 7);
					adstatus = false;
				}
				GUI.DrawTexture (new Rect (0, 0, originalWidth, originalHeight), BG);
				GUI.Label (new Rect (100, originalHeight / 2 - 265, 300, 100), "Game Over", titlestyle);
				if(hintno == 1)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint1,textstyle);
				else if(hintno == 2)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint2,textstyle);
				else if(hintno == 3)
					GUI.Label (new Rect (originalWidth/ 2 - 10, originalHeight / 2 - 60, 300, 100), hint3,textstyle);
				else if(hintno == 4)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint4,textstyle);
				else if(hintno == 5)
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint5,textstyle);
				else
					GUI.Label (new Rect (originalWidth/ 2 , originalHeight / 2 - 60, 300, 100), hint6,textstyle);
				
				// With no Resume button, the failure buttons sit 50 pixels higher (Retry) and 30
				// pixels higher (Home) than on the pause screen.
				if (GUI.Button (new Rect (80, originalHeight / 2 - 60, 274, 80), string.Empty, retrystyle)) {
					Time.timeScale = 1;
					gamestart = true;
					Application.LoadLevel (Application.loadedLevel);
				}
				if (GUI.Button (new Rect (80, originalHeight / 2 + 60, 274, 80), string.Empty,homestyle)) {
					gamestart = true;
					Time.timeScale = 1;
					playerRadarScript.GetComponent<Radar> ().DestroypreviousRadarPrefabs ();
					Application.LoadLevel ("Menu");
				}
			
			}
		}

		// Restores the matrix saved before drawing.
		GUI.matrix = svMat; // restore matrix
	}
	
}
