using UnityEngine;

/// <summary>
/// texturestate 1 keeps the menu's settings animation running when the map panel opens or closes.
/// </summary>
public class TextureController : MonoBehaviour {

	public static int texturestate;
}
