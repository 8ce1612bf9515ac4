using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Drives the game through the Player stand-in, as the console does.
static class Run
{
	// A new game at its title screen: nothing stored, nothing paid, a 1024 x 768 screen.
	public static void Title ()
	{
		PlayerPrefs.DeleteAll ();
		GoogleIAB.paid.Clear ();
		TGameManager.msgBooster = string.Empty;
		Screen.width = 1024;
		Screen.height = 768;
		Player.LoadLevel ("Scena_enter");
	}

	// Each press in a frame of its own, then a frame that shows the result.
	public static void Press (params string[] presses)
	{
		foreach (string press in presses) {
			Player.Frame (0.05f, press);
		}
		Player.Frame (0.05f, null);
	}

	// What the console printed while the action ran.
	public static string Console (Action action)
	{
		TextWriter console = System.Console.Out;
		StringWriter printed = new StringWriter ();
		System.Console.SetOut (printed);
		try {
			action ();
		} finally {
			System.Console.SetOut (console);
		}
		return printed.ToString ();
	}
}
