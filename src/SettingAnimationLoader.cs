using UnityEngine;

/// <summary>
/// Sits on the menu's settings object, beside its Animation.
/// </summary>
public class SettingAnimationLoader : MonoBehaviour {

	public void stopSettinganimation () {
		GetComponent<Animation> ().Stop ();
	}
}
