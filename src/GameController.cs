using UnityEngine;

/// <summary>
/// Publishes the level's kill target, set on this component in the gameplay scene, for
/// GUI_Controller to read.
/// </summary>
public class GameController : MonoBehaviour {

	public static int enemiesShouldDie;
	public int levelEnemies = 3;

	void Awake () {
		enemiesShouldDie = levelEnemies;
	}
}
