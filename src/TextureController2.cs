/*
 * Swaps the object's GUITexture between the hover and normal textures as the mouse enters and
 * leaves, and opens loadURL when clicked.
 */
using UnityEngine;

public class TextureController2 : MonoBehaviour
{
    public Texture2D normalTex;
    public Texture2D hoverTex;
    public string loadURL;

    void OnMouseEnter()
    {
        // GetComponent runs on every event, so a GUITexture must be on this same object.
        GetComponent<GUITexture>().texture = hoverTex;
        
    }
    void OnMouseExit()
    {
        GetComponent<GUITexture>().texture = normalTex;
    }
    void OnMouseDown()
    {
        
      

        Application.OpenURL(loadURL);
    }
}
