/*
 * Walks the title, menu, info, reset and load screens by pressing buttons by label or number
 * through Run.Press, then reads Player.labels, Player.buttons and Player.sceneName. Most tests
 * start from Run.Title, which clears stored keys and paid products. The first test sets this state
 * by hand instead, so it can check what loading the title scene resets and reads.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void TitleSetsUpTheGameAndStartOpensTheMenu ()
	{
		TGameManager game = TGameManager.instance;
		// Stale values that loading the title must overwrite.
		game.xpBotFator = 0;
		game.buyMsg = "old";
		TGameManager.inAppMenu = true;
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt (TGameManager.TIGERPACK, 1);
		PlayerPrefs.SetInt (TGameManager.TIGERREMOVEADS, 1);
		// The screen is 2048 wide only while the title starts, so isIpad3 and isRetina are set
		// from that width; it is put back at once.
		Screen.width = 2048;
		Player.LoadLevel ("Scena_enter");
		Screen.width = 1024;
		Assert.Equal (0.1f, game.xpBotFator);
		Assert.Equal (300f, game.granaBauLevel4);
		Assert.Equal ("", game.buyMsg);
		Assert.False (TGameManager.inAppMenu);
		Assert.True (game.tigerpackbuy && game.tigerremoveads && game.isIpad3 && game.isRetina);
		Run.Press ("Start");
		Assert.Equal ("Scena_menu", Player.sceneName);
	}

	[Fact]
	public void MenuShowsAdsAndQuits ()
	{
		Run.Title ();
		string shown = Run.Console (() => {
			Run.Press ("Start");
			// A one-second frame lets the menu's ad show, which prints the interstitial line.
			Player.Frame (1, null);
			Run.Press ("More apps");
		});
		Assert.Contains ("interstitial tiger", shown);
		Assert.Contains ("more apps", shown);
		// Showing an ad uses it up, so a cached interstitial here means it was asked for again
		// afterwards.
		Assert.True (ChartboostAndroid.hasCachedInterstitial ("tiger"));
		Run.Press ("Quit");
		Assert.False (Player.running);
	}

	[Theory]
	[InlineData ("How to Play", "Scena_instruct", "ok")]
	[InlineData ("Lore", "Scena_lore", "Ok")]
	[InlineData (null, "Scena_final", "Continue")]
	public void InfoScreensGoBackToTheMenu (string menuButton, string scene, string back)
	{
		Run.Title ();
		Run.Press ("Start", menuButton);
		// No menu button opens Scena_final, so the null press leaves the menu and the test loads
		// that scene directly.
		if (menuButton == null) {
			Player.LoadLevel (scene);
		}
		Assert.Equal (scene, Player.sceneName);
		Run.Press (back);
		Assert.Equal ("Scena_menu", Player.sceneName);
	}

	[Fact]
	public void ResetCharAsksThenWipesProgress ()
	{
		Run.Title ();
		PlayerPrefs.SetString ("cena", "Scena03");
		PlayerPrefs.SetInt ("grana", 900);
		Run.Press ("Start", "Reset Char");
		Assert.Contains ("All progress of your character will be lost. Do you confirm the Reset?", Player.labels);
		Assert.Equal (new[] { "No", "Yes" }, Player.buttons);
		Run.Press ("No");
		Assert.Contains ("Store", Player.buttons);
		Run.Press ("Reset Char");
		// The question is still up after 19.9 s; 0.1 s more makes 20 s and closes it unanswered,
		// leaving the keys stored.
		Player.Frame (19.9f, null);
		Assert.Contains ("Yes", Player.buttons);
		Player.Frame (0.1f, null);
		Run.Press ();
		Assert.Contains ("Store", Player.buttons);
		Assert.True (PlayerPrefs.HasKey ("cena"));
		Run.Press ("Reset Char", "Yes");
		Assert.False (PlayerPrefs.HasKey ("cena") || PlayerPrefs.HasKey ("grana"));
	}

	[Fact]
	public void PlayLoadsTheStoredLevel ()
	{
		Run.Title ();
		TGameManager.instance.matouBoss = true;
		Run.Press ("Start", "Play");
		Assert.Equal ("Scena_load", Player.sceneName);
		Assert.False (TGameManager.instance.matouBoss);
		Assert.DoesNotContain ("picture Textures/Loading", Player.labels);
		// The loading picture only appears once 0.2 s have passed.
		Player.Frame (0.2f, null);
		Assert.Contains ("picture Textures/Loading", Player.labels);
		Player.Frame (1.3f, null);
		Assert.Equal ("Scena01", PlayerPrefs.GetString ("cena"));
		// With no level stored, Scena01 is saved and loaded; no MonoBehaviour has that name, so
		// LoadLevel stops the run.
		Assert.Equal ("Scena01", Player.sceneName);
		Assert.False (Player.running);

		// A stored level name is what Play loads.
		PlayerPrefs.SetString ("cena", "Scena_final");
		Player.LoadLevel ("Scena_menu");
		Run.Press ("Play");
		Player.Frame (1.5f, null);
		Assert.Equal ("Scena_final", Player.sceneName);
	}
}
