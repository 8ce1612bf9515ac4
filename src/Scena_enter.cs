/*
 * Seeds the shared TGameManager instance with inspector-tuned reward, damage and chest factors,
 * display flags and purchase flags read from PlayerPrefs, then starts the ad SDK. The eight factor
 * fields are copied across before Initialize() is called. OnGUI then draws a full-screen title
 * image with a single Start button that loads Scena_menu.
 */
using UnityEngine;

[System.Serializable]
public class Scena_enter : MonoBehaviour {

	public float xpBotFator;
	public float xpBotFatorMax;
	public float coinsBotFator;
	public float poder1DanoFator;
	public float granaBauLevel1;
	public float granaBauLevel2;
	public float granaBauLevel3;
	public float granaBauLevel4;
	public Texture2D someTexture;
	public GUISkin customSkin;
	public GUISkin customSkin22;
	public GUISkin customSkin32;

	/// <summary>
	/// Defaults only: Unity's serializer overwrites these public fields with the values saved on
	/// the scene component when it loads.
	/// </summary>
	public Scena_enter() {

		xpBotFator = 0.1f;
		xpBotFatorMax = 1;
		coinsBotFator = 1;
		poder1DanoFator = 1;
		granaBauLevel1 = 50;
		granaBauLevel2 = 100;
		granaBauLevel3 = 200;
		granaBauLevel4 = 300;
	}

	void  Start () {

		TGameManager.instance.isRetina = TUtil.GetIsRetina();
		TGameManager.instance.isIpad3 = TUtil.GetIsPad3();

		TGameManager.instance.xpBotFator = xpBotFator;
		TGameManager.instance.xpBotFatorMax = xpBotFatorMax;
		TGameManager.instance.coinsBotFator = coinsBotFator;
		TGameManager.instance.poder1DanoFator = poder1DanoFator;
		TGameManager.instance.granaBauLevel1 = granaBauLevel1;
		TGameManager.instance.granaBauLevel2 = granaBauLevel2;
		TGameManager.instance.granaBauLevel3 = granaBauLevel3;
		TGameManager.instance.granaBauLevel4 = granaBauLevel4;
		// Called only after all eight factors have been assigned above.
		TGameManager.instance.Initialize();


		TGameManager.instance.isCallRestore = false;

		if (PlayerPrefs.HasKey(TGameManager.TIGERPACK)) {
			TGameManager.instance.tigerpackbuy = true;

		}
		// Only the key's presence decides the flag; the stored value is never read.
		if (PlayerPrefs.HasKey(TGameManager.TIGERREMOVEADS)) {
			TGameManager.instance.tigerremoveads = true;
		} else {
			TGameManager.instance.tigerremoveads = false;
		}

		ChartboostAndroid.init("YOUR_CHARTBOOST_APP_ID",
		                       "YOUR_CHARTBOOST_APP_SIGNATURE", true);

		ChartboostAndroid.setImpressionsUseActivities(true);


	}

	void Update () {

	}

	void OnGUI () {

		// The iPad3 check comes first, so a device flagged as both iPad3 and Retina gets
		// customSkin32.
		if (TGameManager.instance.isIpad3) {
			GUI.skin = customSkin32;
		} else if (TGameManager.instance.isRetina) {
			GUI.skin = customSkin22;
		} else {
			GUI.skin = customSkin;
		}
		
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), someTexture);
		
		// Screen.width / 10 is integer division, so the remainder is dropped before scaling: at
		// 1280x720 the button sits at (448, 612) and is 396.8x72, but at 1366 wide x is 136*3.5 =
		// 476 rather than 478.1.
		if (GUI.Button(new Rect(Screen.width / 10 * 3.5f,Screen.height / 10 * 8.5f,
		                        Screen.width * 0.31f, Screen.height * 0.1f), "Start"))
		{
			Application.LoadLevel("Scena_menu");
		}

	}



}
