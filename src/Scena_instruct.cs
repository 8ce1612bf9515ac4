/*
 * Shows a full-screen instruction picture with an ok button that returns to Scena_menu. On every
 * OnGUI call the skin is chosen from TGameManager's device flags.
 */
using UnityEngine;

[System.Serializable]
public class Scena_instruct : MonoBehaviour {

	public Texture2D someTexture;	
	
	public GUISkin customSkin;
	public GUISkin customSkin22;
	public GUISkin customSkin32;

	void Update () {

	}
	
	void OnGUI () {
		
		// The iPad 3 check wins when both device flags are true.
		if (TGameManager.instance.isIpad3) {
			GUI.skin = customSkin32;
		} else if (TGameManager.instance.isRetina) {
			GUI.skin = customSkin22;
		} else {
			GUI.skin = customSkin;
		}
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), someTexture);
		
		// Integer division gives a left edge of one tenth of the width rounded down.
		if (GUI.Button(new Rect(Screen.width / 10 * 1,Screen.height / 10 * 8.1f,
		                        Screen.width * 0.31f, Screen.height * 0.1f), "ok"))
		{
			Application.LoadLevel("Scena_menu");
		}

		
	}

}
