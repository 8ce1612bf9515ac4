/*
 * Drives the store through the menu while the billing plugin answers at once. A product counts as
 * paid only after GoogleIAB.paid gets it, so each test adds it before or after the store opens to
 * pick between the purchase flow and the inventory restore. Results are read from the buttons and
 * labels, from PlayerPrefs keys named by the TGameManager constants, and from TGameManager's
 * flags.
 */
using System;
using UnityEngine;
using Xunit;

public class StoreTests
{
	[Fact]
	public void StoreOpensOnceBillingIsSupported ()
	{
		Run.Title ();
		Run.Press ("Start", "Store");
		Assert.True (TGameManager.inAppMenu);
		Assert.Equal ("", TGameManager.instance.buyMsg);
		Assert.False (TGameManager.instance.waitingProducts);
		// One buy button per product that is not bought yet, plus Back.
		Assert.Equal (new[] { "Buy US$ 0.99", "Buy US$ 0.99", "Back" }, Player.buttons);
		Run.Press ("Back");
		Assert.Contains ("Store", Player.buttons);
		Run.Press ("Store");
		Assert.Contains ("Back", Player.buttons);
	}

	[Theory]
	[InlineData ("1", TGameManager.TIGERPACK)]
	[InlineData ("2", TGameManager.COINSPACK)]
	public void UnpaidPurchaseShowsTheError (string button, string product)
	{
		Run.Title ();
		Run.Press ("Start", "Store", button);
		// The plugin's unpaid message is shown behind a "Purchase error: " prefix, and nothing is
		// stored.
		Assert.Contains ("Purchase error: " + product + " was not paid", Player.labels);
		Assert.False (PlayerPrefs.HasKey (product) || PlayerPrefs.HasKey ("grana"));
		Assert.False (TGameManager.instance.tigerremoveads || PlayerPrefs.HasKey (TGameManager.TIGERREMOVEADS));
	}

	[Fact]
	public void PaidBoosterIsEnabledAndRemovesAds ()
	{
		Run.Title ();
		Run.Press ("Start", "Store");
		// Paid only after the store opened, so the inventory query found nothing and this press
		// runs a real purchase.
		GoogleIAB.paid.Add (TGameManager.TIGERPACK);
		Run.Press ("1");
		Assert.Contains ("Purchase completed", Player.labels);
		Assert.Contains ("Xp Booster enabled", Player.labels);
		// The bought booster's button is gone, leaving the coin pack's.
		Assert.Equal (new[] { "Buy US$ 0.99", "Back" }, Player.buttons);
		Assert.True (TGameManager.instance.tigerpackbuy && PlayerPrefs.HasKey (TGameManager.TIGERPACK));
		string shown = Run.Console (() => {
			Run.Press ("Back", "Lore", "Ok");
			Player.Frame (1, null);
		});
		Assert.Contains ("Xp Booster enabled", Player.labels);
		// No interstitial is printed on the way back to the menu, so the booster also removed the
		// ads.
		Assert.DoesNotContain ("interstitial", shown);
	}

	[Theory]
	[InlineData (null, 5050)]
	[InlineData (700, 5700)]
	public void PaidCoinPackAddsCoinsOnce (int? stored, int coins)
	{
		Run.Title ();
		if (stored != null) {
			PlayerPrefs.SetInt ("grana", stored.Value);
		}
		Run.Press ("Start", "Store");
		GoogleIAB.paid.Add (TGameManager.COINSPACK);
		Run.Press ("2");
		Assert.Equal (coins, PlayerPrefs.GetInt ("grana"));
		Assert.Equal (new[] { "Buy US$ 0.99", "Back" }, Player.buttons);
		// A second success from the plugin must leave the count unchanged.
		GoogleIAB.purchaseProduct (TGameManager.COINSPACK);
		Assert.Equal (coins, PlayerPrefs.GetInt ("grana"));
	}

	[Fact]
	public void RestoreSetsWhatWasPaidBeforeTheStoreOpened ()
	{
		Run.Title ();
		// Paid before the store opens, so the inventory query at opening restores both products
		// without any press.
		GoogleIAB.paid.UnionWith (new[] { TGameManager.TIGERPACK, TGameManager.COINSPACK });
		Run.Press ("Start", "Store");
		Assert.True (TGameManager.instance.tigerpackbuy && TGameManager.instance.tigerremoveads);
		Assert.Equal (5050, PlayerPrefs.GetInt ("grana"));
		Assert.Equal (new[] { "Back" }, Player.buttons);
	}

	[Fact]
	public void ResetKeepsPurchases ()
	{
		Run.Title ();
		Run.Press ("Start", "Store");
		GoogleIAB.paid.UnionWith (new[] { TGameManager.TIGERPACK, TGameManager.COINSPACK });
		// The first "1" buys the booster; the list then shrinks, so the second "1" presses the
		// coin pack's button.
		Run.Press ("1", "1", "Back");
		PlayerPrefs.SetInt ("grana", 9000);
		Run.Press ("Reset Char", "Yes");
		Assert.True (PlayerPrefs.HasKey (TGameManager.TIGERPACK) && PlayerPrefs.HasKey (TGameManager.TIGERREMOVEADS));
		// Reset keeps both purchase keys, and the coins end at 5050 even though 9000 were stored.
		Assert.Equal (5050, PlayerPrefs.GetInt ("grana"));
	}

	[Fact]
	public void LeavingTheMenuStopsTheStore ()
	{
		Run.Title ();
		// Leaving the menu for Lore is expected to unbind billing and drop the store's handlers.
		Run.Press ("Start", "Store", "Back", "Lore");
		GoogleIAB.paid.Add (TGameManager.TIGERPACK);
		string error = null;
		Action<string> failed = e => error = e;
		GoogleIABManager.purchaseFailedEvent += failed;
		GoogleIAB.purchaseProduct (TGameManager.TIGERPACK);
		// The handler is removed here, so error keeps the unbound message from the first call.
		GoogleIABManager.purchaseFailedEvent -= failed;
		GoogleIAB.init ("key");
		// Billing is bound again, yet the purchase must not reach the store: tigerpackbuy stays
		// false.
		GoogleIAB.purchaseProduct (TGameManager.TIGERPACK);
		Assert.Equal ("billing service is not bound", error);
		Assert.False (TGameManager.inAppMenu || TGameManager.instance.tigerpackbuy);
		Assert.Equal ("", TGameManager.instance.buyMsg);
	}
}
