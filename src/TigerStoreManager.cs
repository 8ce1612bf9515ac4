/*
 * Wraps Google Play in-app billing and keeps purchase results in PlayerPrefs and on the
 * TGameManager instance. The call order is AddListeners, then Init, which starts billing. A
 * billing-supported event queries the inventory for both SKUs. Each owned or newly bought product
 * goes through SetPAck, which unlocks content and saves the preferences. The event handlers also
 * update the wait flag and status message that TGameManager shows.
 */
using UnityEngine;

public class TigerStoreManager
{
	public bool flagInit;

	public bool comprougrana;

	private string[] skus = new string[]{ "tigerpack", "coinspackmngr" };

	private string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

	public void AddListeners ()
	{
		GoogleIABManager.billingSupportedEvent += this.billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += this.billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += this.queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += this.queryInventoryFailedEvent;
		GoogleIABManager.purchaseSucceededEvent += this.purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += this.purchaseFailedEvent;
	}

	public void RemoveListeners ()
	{
		GoogleIABManager.billingSupportedEvent -= this.billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= this.billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= this.queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= this.queryInventoryFailedEvent;
		GoogleIABManager.purchaseSucceededEvent -= this.purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= this.purchaseFailedEvent;
	}

	/// <summary>
	/// comprougrana is restored from a saved COINSPACK key, so the coin pack is known as bought
	/// across sessions.
	/// </summary>
	public void Init ()
	{
		this.flagInit = true;
		TGameManager.instance.buyMsg = string.Empty;
		TGameManager.inAppMenu = true;
		this.comprougrana = false;
		if (PlayerPrefs.HasKey (TGameManager.COINSPACK)) {
			this.comprougrana = true;
		}
		this.flagInit = false;
		TGameManager.inAppMenu = false;
		TGameManager.instance.buyMsg = "Please wait...";
		TGameManager.instance.waitingProducts = true;
		// Once the service has started, either billingSupportedEvent or billingNotSupportedEvent
		// follows.
		GoogleIAB.init (this.key);
	}

	public void End ()
	{
		this.flagInit = false;
		GoogleIAB.unbindService ();
	}

	public void Purchase (string aProductId)
	{
		TGameManager.instance.buyMsg = "Please wait...";
		TGameManager.instance.waitingProducts = true;
		GoogleIAB.purchaseProduct (aProductId);
	}

	private void CallQueryINventory ()
	{
		TGameManager.instance.buyMsg = "Please wait, loading products...";
		TGameManager.instance.waitingProducts = true;
		GoogleIAB.queryInventory (this.skus);
	}

	/// <summary>
	/// Called for each product the inventory query returns and after each successful purchase, so
	/// it may run more than once for the same product.
	/// </summary>
	private void SetPAck (string productId)
	{
		TGameManager.instance.waitingProducts = false;
		if (productId == TGameManager.TIGERPACK) {
			PlayerPrefs.SetInt (TGameManager.TIGERPACK, 1);
			TGameManager.instance.tigerpackbuy = true;
			TGameManager.msgBooster = "Xp Booster enabled";
		} else if (productId == TGameManager.COINSPACK && !PlayerPrefs.HasKey (TGameManager.COINSPACK)) {
			int num = 50;
			if (PlayerPrefs.HasKey ("grana")) {
				num = PlayerPrefs.GetInt ("grana");
			}
			num += 5000;
			PlayerPrefs.SetInt ("grana", num);
			PlayerPrefs.SetInt (TGameManager.COINSPACK, 1);
			this.comprougrana = true;
		}
		// Every product ID, including one that matches neither pack, turns on the remove-ads flag.
		PlayerPrefs.SetInt (TGameManager.TIGERREMOVEADS, 1);
		TGameManager.instance.tigerremoveads = true;
		PlayerPrefs.Save ();
	}

	private void billingSupportedEvent ()
	{
		TGameManager.inAppMenu = true;
		TGameManager.instance.waitingProducts = false;
		this.flagInit = true;
		this.CallQueryINventory ();
	}

	private void billingNotSupportedEvent (string error)
	{
		this.flagInit = false;
		TGameManager.inAppMenu = false;
		TGameManager.instance.waitingProducts = false;
		TGameManager.instance.buyMsg = " Error:" + error;
	}

	/// <summary>
	/// A null purchase list is skipped. The SKU details are not used.
	/// </summary>
	private void queryInventorySucceededEvent (System.Collections.Generic.List<GooglePurchase> purchases, System.Collections.Generic.List<GoogleSkuInfo> skus)
	{
		TGameManager.instance.waitingProducts = false;
		TGameManager.instance.buyMsg = string.Empty;
		if (purchases != null) {
			foreach (GooglePurchase current in purchases) {
				this.SetPAck (current.productId);
			}
		}
	}

	private void queryInventoryFailedEvent (string error)
	{
		TGameManager.instance.waitingProducts = false;
		TGameManager.instance.buyMsg = "Error :" + error;
	}

	private void purchaseSucceededEvent (GooglePurchase purchase)
	{
		TGameManager.instance.waitingProducts = false;
		TGameManager.instance.buyMsg = "Purchase completed";
		this.SetPAck (purchase.productId);
	}

	private void purchaseFailedEvent (string error)
	{
		TGameManager.instance.waitingProducts = false;
		TGameManager.instance.buyMsg = "Purchase error: " + error;
	}
}
