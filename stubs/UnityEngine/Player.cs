// Stand-in for the Unity player, which can't be had here: a scene is the project's MonoBehaviour of
// that name; the player loads it, runs its frames on a console, prints what each screen shows and
// presses the buttons named on standard input.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static class Player
	{
		public static string sceneName;
		public static MonoBehaviour scene;
		public static bool running;
		public static List<string> labels = new List<string> ();
		public static List<string> buttons = new List<string> ();
		public static List<GameObject> objects = new List<GameObject> ();

		internal static string levelToLoad;
		private static string press;
		private static string lastScreen;
		private static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();

		public static void Main (string[] args)
		{
			LoadLevel (args.Length > 0 ? args [0] : "Scena_enter");
			ConcurrentQueue<string> presses = new ConcurrentQueue<string> ();
			bool inputEnded = false;
			new Thread (() => {
				string line;
				while ((line = Console.ReadLine ()) != null) {
					presses.Enqueue (line.Trim ());
				}
				inputEnded = true;
			}) { IsBackground = true }.Start ();
			Stopwatch clock = Stopwatch.StartNew ();
			float quiet = 0;
			while (running && !(inputEnded && presses.IsEmpty && quiet >= 3)) {
				Thread.Sleep (50);
				float deltaTime = (float)clock.Elapsed.TotalSeconds;
				clock.Restart ();
				string next;
				presses.TryDequeue (out next);
				quiet = Frame (deltaTime, next) || next != null ? 0 : quiet + deltaTime;
			}
		}

		// Loads a scene as the engine does: the old scene is disabled and its objects dropped, then
		// the new scene's class is made on a new GameObject and started.
		public static void LoadLevel (string name)
		{
			Call (scene, "OnDisable");
			levelToLoad = null;
			invokes.Clear ();
			objects.Clear ();
			sceneName = name;
			Type type = Type.GetType (name);
			running = type != null && type.IsSubclassOf (typeof(MonoBehaviour));
			if (!running) {
				scene = null;
				Console.WriteLine ("== " + name + " is a level of the game that is not part of this project; the run ends here.");
				return;
			}
			scene = (MonoBehaviour)new GameObject (name).AddComponent (type);
			Call (scene, "Start");
		}

		// Runs one frame, pressing the button with the label or number given; true when the screen changed.
		public static bool Frame (float deltaTime, string pressed)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var call in invokes.FindAll (call => call.time <= Time.time)) {
				invokes.Remove (call);
				Call (call.target, call.method);
			}
			press = pressed;
			labels.Clear ();
			buttons.Clear ();
			Call (scene, "Update");
			Call (scene, "OnGUI");
			Call (scene, "LateUpdate");
			string screen = "== " + sceneName;
			foreach (string label in labels) {
				screen += "\n" + label;
			}
			for (int i = 0; i < buttons.Count; i++) {
				screen += "\n[" + (i + 1) + "] " + buttons [i];
			}
			bool changed = screen != lastScreen;
			if (changed) {
				Console.WriteLine (screen);
			}
			lastScreen = screen;
			if (levelToLoad != null && running) {
				LoadLevel (levelToLoad);
			}
			return changed;
		}

		internal static void Invoke (MonoBehaviour target, string method, float delay)
		{
			invokes.Add ((target, method, Time.time + delay));
		}

		internal static void Show (string text)
		{
			if (!string.IsNullOrEmpty (text)) {
				labels.Add (text);
			}
		}

		internal static bool Button (string text)
		{
			buttons.Add (text);
			if (press != text && press != buttons.Count.ToString ()) {
				return false;
			}
			press = null;
			return true;
		}

		private static void Call (object target, string method)
		{
			if (target != null) {
				target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (target, null);
			}
		}
	}
}
