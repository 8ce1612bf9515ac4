/*
 * Main menu scene. Start syncs the purchase flags from PlayerPrefs, creates a TigerStoreManager
 * and registers its listeners, which OnDisable removes again, and queues ads unless removal was
 * bought. OnGUI draws one of three views: the store while the static TGameManager.inAppMenu is
 * set, a reset confirmation that lasts at most 20 s, or the button menu. Play routes through
 * Scena_load with the target scene placed in GameLoadControl.
 */
using UnityEngine;

[System.Serializable]
public class Scena_menu : MonoBehaviour {

	public Texture2D someTexture;	
	private Texture2D textPnlBG;

	public GUISkin customSkin;
	public GUISkin customSkin22;
	public GUISkin customSkin32;

	/// <summary>
	/// Paired with showConfirmaTime: the confirmation closes on its own 20 s after Reset Char is
	/// pressed.
	/// </summary>
	private bool showConfirmaReset;
	private float showConfirmaTime;

	private Rect rectMenu;


	private string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";

	private Texture2D storeTexture;


	private TigerStoreManager tigerStoreManager;

	void  Start() {	


		textPnlBG = (Texture2D)Resources.Load("Textures/Invent3", typeof(Texture2D));

		if (PlayerPrefs.HasKey(TGameManager.TIGERPACK)) {
			TGameManager.instance.tigerpackbuy = true;
			// msgBooster is static and is shown both under the Play button and in place of the XP
			// Booster buy button.
			TGameManager.msgBooster = "Xp Booster enabled";

		} else {
			TGameManager.instance.tigerpackbuy = false;
		}
		if (PlayerPrefs.HasKey(TGameManager.TIGERREMOVEADS)) {
			TGameManager.instance.tigerremoveads = true;
		} else {
			TGameManager.instance.tigerremoveads = false;
		}

		// Only constructed here; the first Store press is what calls Init.
		tigerStoreManager = new TigerStoreManager();
		tigerStoreManager.AddListeners();

		ChartboostAndroid.cacheMoreApps();
		if (!TGameManager.instance.tigerremoveads) {
			ChartboostAndroid.cacheInterstitial("tiger");
			// Runs ShowInterstitalInvoked one second later, which shows an interstitial only if
			// one is cached by then.
			Invoke("ShowInterstitalInvoked", 1);
		}
	}

	void ShowInterstitalInvoked() {
		if (ChartboostAndroid.hasCachedInterstitial("tiger")) {
			ChartboostAndroid.showInterstitial("tiger");
		}
		// Requests another interstitial after every attempt, shown or not.
		ChartboostAndroid.cacheInterstitial("tiger");	
	}

	public void OnDisable() {
		if (tigerStoreManager != null) {
			tigerStoreManager.RemoveListeners ();
			// End is called only if Init ran; the listeners are removed either way.
			if (tigerStoreManager.flagInit) {

				tigerStoreManager.End();
			}
		}
	}

	void Update () {
		
	}

	void OnGUI () {

		if (TGameManager.instance.isIpad3) {
			GUI.skin = customSkin32;
		} else if (TGameManager.instance.isRetina) {
			GUI.skin = customSkin22;
		} else {
			GUI.skin = customSkin;
		}


		// inAppMenu is static, so its value survives scene loads and decides which view is drawn
		// here.
		if (!TGameManager.inAppMenu) {
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), someTexture);

			
			if (showConfirmaReset) {
				if (Time.time <= (showConfirmaTime + 20.0f)) {
					float wInv = 0.55f * Screen.width;
					float hInv = 0.30f * Screen.height;
					
					// Centers the panel: at 1280x720 it is 704 wide and 216 tall, at (288, 252),
					// and 8 pixels are added to its height.
					float wx = (Screen.width - wInv) / 2;
					float wy = (Screen.height - hInv) / 2;
					Rect rectPnl = new Rect(wx,wy, wInv, hInv + 8);

					if (textPnlBG) {
						GUI.DrawTexture(rectPnl, textPnlBG);
					}

					GUI.Label(new Rect(wx + 6, Screen.height * 0.38f, Screen.width * 0.54f, Screen.height * 0.16f), "All progress of your character will be lost. Do you confirm the Reset?");


					rectPnl = new Rect(Screen.width * 0.32f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.08f);
					if (GUI.Button(rectPnl, "No"))
					{
						showConfirmaReset = false;
					}

					rectPnl = new Rect(Screen.width * 0.56f, Screen.height * 0.55f, Screen.width * 0.15f, Screen.height * 0.08f);
					if (GUI.Button(rectPnl, "Yes"))
					{
						showConfirmaReset = false;

						// Reset keeps purchases: the TIGERPACK and COINSPACK flags are read before
						// DeleteAll and written back after it. TIGERREMOVEADS is restored from the
						// in-memory flag rather than from PlayerPrefs.
						bool tigerpack = false;
						if (PlayerPrefs.HasKey(TGameManager.TIGERPACK)) {
							tigerpack = true;
						}
						bool coinspackbuy = false;
						if (PlayerPrefs.HasKey(TGameManager.COINSPACK)) {
							coinspackbuy = true;
						}

						PlayerPrefs.DeleteAll();
						if (tigerpack)
							PlayerPrefs.SetInt(TGameManager.TIGERPACK, 1);
						if (TGameManager.instance.tigerremoveads)
							PlayerPrefs.SetInt(TGameManager.TIGERREMOVEADS, 1);
						if (coinspackbuy) {
							// A kept coins pack also restores "grana" to 5050.
							PlayerPrefs.SetInt("grana", 5050);
							PlayerPrefs.SetInt(TGameManager.COINSPACK, 1);
						}
						PlayerPrefs.Save();
					}

				} else {
					showConfirmaReset = false;
				}
			} else {

				// STORE
				if (GUI.Button(new Rect(Screen.width / 10 * 1.5f, Screen.height / 10 * 3.4f, Screen.width * 0.31f, Screen.height * 0.1f), "Store"))
				{
					// The first press only calls Init and does not set inAppMenu; the store view
					// opens on a later press once flagInit is true.
					if (!tigerStoreManager.flagInit) {
						tigerStoreManager.Init();
					} else {
						TGameManager.inAppMenu = true;					
					}
				}

				//	HOW TO PLAY
				if (GUI.Button(new Rect(Screen.width / 10 * 1.5f, Screen.height / 10 * 4.5f, Screen.width * 0.31f, Screen.height * 0.1f), "How to Play"))
				{
					Application.LoadLevel("Scena_instruct");
				}

				//	LORE
				if (GUI.Button(new Rect(Screen.width / 10 * 1.5f, Screen.height / 10 * 5.6f, Screen.width * 0.31f, Screen.height * 0.1f), "Lore"))
				{
					Application.LoadLevel("Scena_lore");
				}

				//	RESET
				if (GUI.Button(new Rect(Screen.width / 10 * 1.5f, Screen.height / 10 * 6.7f, Screen.width * 0.31f, Screen.height * 0.1f), "Reset Char"))
				{
					showConfirmaReset = true;
					showConfirmaTime = Time.time;
				}

				// More Apps
				if (GUI.Button(new Rect(Screen.width / 10 * 1.5f, Screen.height / 10 * 8.0f, Screen.width * 0.15f, Screen.height * 0.1f), "More apps"))
				{
					if (ChartboostAndroid.hasCachedMoreApps()) {
						ChartboostAndroid.showMoreApps();
					}
					ChartboostAndroid.cacheMoreApps();
				}

				//	QUIT
				if (GUI.Button(new Rect(Screen.width / 10 * 3.1f, Screen.height / 10 * 8.0f, Screen.width * 0.15f, Screen.height * 0.1f), "Quit"))
				{
					PlayerPrefs.Save();
					Application.Quit();
				}

				//	PLAY
				if (GUI.Button(new Rect(Screen.width / 10 * 6, Screen.height / 10 * 7.5f, Screen.width * 0.31f, Screen.height * 0.1f), "Play"))
				{

					Resources.UnloadUnusedAssets();

					// Defaults to Scena01 unless a "cena" key exists; Scena_load writes that key
					// each time it loads a level.
					GameLoadControl.GetInstance().cenaToLoad = "Scena01";
					if (PlayerPrefs.HasKey("cena")) {
						GameLoadControl.GetInstance().cenaToLoad = PlayerPrefs.GetString("cena");
					}
					// Play always passes through Scena_load, which reads cenaToLoad.
					Application.LoadLevel("Scena_load");
				}

				GUI.Label(new Rect(Screen.width / 10 * 5.9f, Screen.height / 10 * 8.6f, Screen.width * 0.4f, Screen.height * 0.11f), TGameManager.msgBooster);
			}
			
		} else {
			
			StoreGUI();
		}
	}

	private void StoreGUI() {
		
		// Repeats OnGUI's check so the method draws nothing if it is called while the store is
		// closed.
		if (!TGameManager.inAppMenu) {
			return;
		}
		
		
		if (storeTexture == null) {
			storeTexture = (Texture2D) Resources.Load("Textures/Unlock2", typeof(Texture2D));
		}
		if (storeTexture != null) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), storeTexture);
		}

		GUI.color = Color.black;
		GUI.Label(new Rect(Screen.width / 10 * 5.3f, Screen.height / 10 * 4.1f, Screen.width * 0.4f, Screen.height * 0.11f), "Get 50% more XP for kill.");
		GUI.Label(new Rect(Screen.width / 10 * 1.3f, Screen.height / 10 * 4.5f, Screen.width * 0.4f, Screen.height * 0.11f), "Get 5.000 coins.");
		GUI.color = Color.white;

				
		// Shows TGameManager.instance.buyMsg.
		GUI.Label(new Rect(Screen.width / 10 * 0.2f, Screen.height / 10 * 8.5f, Screen.width * 0.7f, Screen.height * 0.14f), TGameManager.instance.buyMsg);

		if (!TGameManager.instance.tigerpackbuy) {
			// XP Booster
			if (GUI.Button(new Rect(Screen.width / 10 * 5.3f, Screen.height / 10 * 5.9f, Screen.width * 0.38f, Screen.height * 0.1f), "Buy US$ 0.99"))
			{
				// Rechecked at click time, and skipped while waitingProducts is true, so only one
				// request is sent per pending purchase.
				if (!TGameManager.instance.tigerpackbuy && !TGameManager.instance.waitingProducts) {
					tigerStoreManager.Purchase(TGameManager.TIGERPACK);
				}
			}
		} else {
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width / 10 * 5.3f, Screen.height / 10 * 5.9f, Screen.width * 0.38f, Screen.height * 0.1f), TGameManager.msgBooster);
			GUI.color = Color.white;
		}
		
		
		// comprougrana lives on this manager instance, not in PlayerPrefs, so it starts over each
		// time the menu creates a new manager.
		if (!tigerStoreManager.comprougrana) {
			// COINS
			if (GUI.Button(new Rect(Screen.width / 10 * 1f, Screen.height / 10 * 5.9f, Screen.width * 0.38f, Screen.height * 0.1f), "Buy US$ 0.99"))
			{
				if (!TGameManager.instance.waitingProducts) {
					tigerStoreManager.Purchase(TGameManager.COINSPACK);
				}
			}
		}
		

		//	Back
		if (GUI.Button(new Rect(Screen.width / 10 * 7.2f, Screen.height / 10 * 8.5f, Screen.width * 0.21f, Screen.height * 0.1f), "Back"))
		{
			// Clearing the static flag returns OnGUI to the button menu on its next pass.
			TGameManager.inAppMenu = false;
		}
	}


}
