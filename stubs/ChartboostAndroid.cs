// Stand-in for the Chartboost ad service's Android plugin, which can't be had here: an ad is cached
// when asked for, and showing it prints one line on the console and uses it up.
using System;
using System.Collections.Generic;

public class ChartboostAndroid
{
	private static HashSet<string> cached = new HashSet<string> ();

	public static void init (string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession)
	{
	}

	public static void setImpressionsUseActivities (bool impressionsUseActivities)
	{
	}

	public static void cacheInterstitial (string location)
	{
		cached.Add ("interstitial " + location);
	}

	public static bool hasCachedInterstitial (string location)
	{
		return cached.Contains ("interstitial " + location);
	}

	public static void showInterstitial (string location)
	{
		Show ("interstitial " + location);
	}

	public static void cacheMoreApps ()
	{
		cached.Add ("more apps");
	}

	public static bool hasCachedMoreApps ()
	{
		return cached.Contains ("more apps");
	}

	public static void showMoreApps ()
	{
		Show ("more apps");
	}

	private static void Show (string ad)
	{
		if (cached.Remove (ad)) {
			Console.WriteLine ("Chartboost: showing the " + ad + " ad");
		}
	}
}
