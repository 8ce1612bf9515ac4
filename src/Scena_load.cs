/*
 * Transition scene between the menu and a game level. On entry it collects garbage, unloads unused
 * assets and clears matouBoss. From 0.2 s it draws Textures/Loading, and at 1.5 s it saves
 * GameLoadControl's cenaToLoad under the PlayerPrefs key "cena" and loads that scene.
 */
using UnityEngine;

[System.Serializable]
public class Scena_load : MonoBehaviour {

	private Texture2D loadingTexture;
	private bool flagLoad;
	private float startTime;

	void Start () { 

		System.GC.Collect();
		Resources.UnloadUnusedAssets();
	
		TGameManager.instance.matouBoss = false;


		startTime = Time.time;
	
				
	}
	
	void Update () {
		
		if (Time.time >= (startTime + 1.5f)) {
			
			// load game levels.
			if (!flagLoad) {
				// Update keeps firing every frame after the 1.5 s mark, so this flag makes the
				// save and the load happen only once.
				flagLoad = true;

				// salva o nome da cena principal
				PlayerPrefs.SetString("cena", GameLoadControl.GetInstance().cenaToLoad);

				// Dropping the reference lets the following UnloadUnusedAssets release the loading
				// texture.
				loadingTexture = null;

				Resources.UnloadUnusedAssets();


				Application.LoadLevel(GameLoadControl.GetInstance().cenaToLoad);
			}
		}
		
	}

	void OnGUI () {
		
		if (Time.time >= (startTime + 0.2f)) {
			
			if (loadingTexture == null) {
				loadingTexture = (Texture2D) Resources.Load("Textures/Loading", typeof(Texture2D));
			}
			if (loadingTexture) {
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTexture);
			}
			
		}
		
	}


}
