/*
 * Shows the unlocked or locked version of two level entries, driven by a saved progress count.
 */
using UnityEngine;

public class Campaign1_Unlock : MonoBehaviour {

	public GameObject[] locked;
	public GameObject[] unlocked;
	public int unlockedCount;

	private void Awake(){
		// A missing key reads as 0 and is raised to 1, so the first entry always starts unlocked.
		if (PlayerPrefs.GetInt ("campaign1Completed") == 0) {
			PlayerPrefs.SetInt("campaign1Completed",1);
		}
		unlockedCount = PlayerPrefs.GetInt ("campaign1Completed");
	}

	private void Start () {

		if (PlayerPrefs.HasKey ("unlocklevel2videoAd")) {
			unlockedCount = 2;
		}
		// With unlockedCount 1, entry one shows unlocked and entry two shows locked.
		for (int i = 1; i <= 2; i++) {
			if(i<=unlockedCount){
				unlocked[i-1].SetActive(true);
				locked[i-1].SetActive(false);
			}else{
				unlocked[i-1].SetActive(false);
				locked[i-1].SetActive(true);
			}
		} 
	}
}
