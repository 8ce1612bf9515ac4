/*
 * Draws a full-screen picture with a Continue button that returns to Scena_menu. On every OnGUI
 * call it picks one of three skins from the device flags held in TGameManager.
 */
using UnityEngine;

[System.Serializable]
public class Scena_final : MonoBehaviour {

	public Texture2D someTexture;	
	
	public GUISkin customSkin;
	public GUISkin customSkin22;
	public GUISkin customSkin32;

	void Start () {
						
	}
	
	void Update () {

	}
	
	void OnGUI () {
		
		// isIpad3 is tested before isRetina, so a device with both flags set gets customSkin32.
		if (TGameManager.instance.isIpad3) {
			GUI.skin = customSkin32;
		} else if (TGameManager.instance.isRetina) {
			GUI.skin = customSkin22;
		} else {
			GUI.skin = customSkin;
		}

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), someTexture);

		
		// Screen.width / 10 is integer division, so on an 805-pixel screen the left edge is 80 *
		// 3.5 = 280, not 281.75.
		if (GUI.Button(new Rect(Screen.width / 10 * 3.5f,Screen.height / 10 * 8.5f,
		                        Screen.width * 0.31f, Screen.height * 0.1f), "Continue"))
		{
			Application.LoadLevel("Scena_menu");
		}
		
	}


}
