// Stand-in for the Unity engine's services (Time, Screen, GUI, Application, PlayerPrefs,
// Resources), which can't be had here: GUI and Application report to the Player stand-in.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;

		public static void DrawTexture (Rect position, Texture2D image)
		{
			if (image) {
				Player.Show ("picture " + image.name);
			}
		}

		public static void Label (Rect position, string text)
		{
			Player.Show (text);
		}

		public static bool Button (Rect position, string text)
		{
			return Player.Button (text);
		}
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Player.levelToLoad = name;
		}

		public static void Quit ()
		{
			Player.running = false;
		}
	}

	// The keys live for the run; nothing is written to disk.
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> keys = new Dictionary<string, object> ();

		public static bool HasKey (string key)
		{
			return keys.ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			return HasKey (key) ? (int)keys [key] : 0;
		}

		public static void SetInt (string key, int value)
		{
			keys [key] = value;
		}

		public static string GetString (string key)
		{
			return HasKey (key) ? (string)keys [key] : string.Empty;
		}

		public static void SetString (string key, string value)
		{
			keys [key] = value;
		}

		public static void DeleteAll ()
		{
			keys.Clear ();
		}

		public static void Save ()
		{
		}
	}

	// The game's art is not part of the project: every picture is a blank placeholder named by its path.
	public static class Resources
	{
		public static Object Load (string path, Type systemTypeInstance)
		{
			return new Texture2D { name = path };
		}

		public static void UnloadUnusedAssets ()
		{
		}
	}
}
