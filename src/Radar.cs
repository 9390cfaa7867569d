using UnityEngine;

/// <summary>
/// The player's radar. Its blips are objects tagged with blipTag.
/// </summary>
public class Radar : MonoBehaviour {

	public string blipTag = "RadarBlip";

	public void DestroypreviousRadarPrefabs () {
		foreach (GameObject blip in GameObject.FindGameObjectsWithTag (blipTag)) {
			Destroy (blip);
		}
	}
}
