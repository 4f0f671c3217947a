// Plain stand-in for the Unity engine (UnityEngine): the components and services that the scripts
// call, keeping their state in memory and printing what would be seen outside the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public class CanvasGroup : Behaviour {

		public float alpha = 1f;
		public bool interactable = true;
		public bool blocksRaycasts = true;

		public override string ToString () {
			return "alpha " + alpha + " interactable " + interactable + " blocksRaycasts " + blocksRaycasts;
		}
	}

	public class Animator : Behaviour {

		readonly Dictionary<string, int> integers = new Dictionary<string, int> ();
		AnimationClip clip;

		public void SetInteger (string name, int value) {
			integers[name] = value;
		}

		public int GetInteger (string name) {
			integers.TryGetValue (name, out int value);
			return value;
		}

		// The host's way to put a clip on layer 0.
		public void Play (string stateName) {
			// Unity plays the named state. This stub only records a clip named after it, and
			// GetCurrentAnimatorClipInfo returns that clip for any layer index.
			clip = new AnimationClip { name = stateName };
		}

		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo (int layerIndex) {
			return clip == null ? new AnimatorClipInfo[0] : new[] { new AnimatorClipInfo { clip = clip } };
		}

		public override string ToString () {
			return "clip " + clip?.name + string.Concat (integers.Select (i => " " + i.Key + " " + i.Value));
		}
	}

	public struct AnimatorClipInfo {
		public AnimationClip clip;
	}

	public class AnimationClip : Object {
	}

	public class Sprite : Object {
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public enum KeyCode { Return = 13, Space = 32, KeypadEnter = 271 }

	public static class Input {

		// The keys that the host holds down for the current frame.
		public static readonly HashSet<KeyCode> down = new HashSet<KeyCode> ();

		public static bool GetKeyDown (KeyCode key) {
			return down.Contains (key);
		}
	}

	public static class Application {

		public static event Action quitting;

		public static void OpenURL (string url) {
			Console.WriteLine ("Application.OpenURL " + url);
		}

		public static void Quit () {
			Console.WriteLine ("Application.Quit");
			quitting?.Invoke ();
		}
	}

	public static class Screen {
		public static bool fullScreen;
	}

	public static class PlayerPrefs {

		// Kept in one file beside the program, read at first use, so that they outlive a run as Unity's do.
		static readonly string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, object> ();
					foreach (string line in File.Exists (file) ? File.ReadAllLines (file) : new string[0]) {
						string[] f = line.Split ('\t');
						prefs[f[0]] = f[1] == "int" ? int.Parse (f[2], CultureInfo.InvariantCulture) : (object)float.Parse (f[2], CultureInfo.InvariantCulture);
					}
				}
				return prefs;
			}
		}

		static void Set (string key, object value) {
			Prefs[key] = value;
			// Every set rewrites the whole file at once, unlike Unity, which writes prefs on Save
			// or at quit.
			File.WriteAllLines (file, prefs.Select (p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString (p.Value, CultureInfo.InvariantCulture)));
		}

		public static void SetInt (string key, int value) {
			Set (key, value);
		}

		public static int GetInt (string key, int defaultValue = 0) {
			return Prefs.TryGetValue (key, out object value) && value is int i ? i : defaultValue;
		}

		public static void SetFloat (string key, float value) {
			Set (key, value);
		}

		public static float GetFloat (string key, float defaultValue = 0f) {
			return Prefs.TryGetValue (key, out object value) && value is float f ? f : defaultValue;
		}

		public static bool HasKey (string key) {
			return Prefs.ContainsKey (key);
		}

		public static void DeleteAll () {
			Prefs.Clear ();
			File.Delete (file);
		}
	}

	public static class Time {

		public static float timeScale = 1f;
		// The host's frame length and the frames it has begun.
		public static float unscaledDeltaTime = 0.1f;
		public static int frameCount;

		/// <summary>
		/// Unity measures each frame. Here every frame lasts 0.1 s times timeScale, so a 1 s fade
		/// at scale 1 takes ten frames.
		/// </summary>
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public class AsyncOperation {
	}

	public static class Resources {
		public static AsyncOperation UnloadUnusedAssets () {
			return new AsyncOperation ();
		}
	}

	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}
