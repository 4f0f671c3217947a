// The example host: does Unity's part for the scripts in a console. It lays out each scene's
// objects as the scene loads, runs frames, and turns typed lines into the clicks, keys and Animator
// events that Unity would send. Engine scenes are not written: it lays out only what the scripts
// look up.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Utage;

public static class Host {

	// The objects of the scene being laid out, by path.
	static readonly Dictionary<string, GameObject> laid = new Dictionary<string, GameObject> ();
	static bool quit;

	static Host () {
		SceneManager.sceneLoaded += Layout;
		Application.quitting += () => quit = true;
	}

	static void Main () {
		Start ();
		string line;
		while (!quit && (line = Console.ReadLine ()) != null) {
			Run (line);
		}
	}

	/// <summary>
	/// Starts the game afresh: the FadeManager, kept across loads, then the title.
	/// </summary>
	public static void Start () {
		foreach (GameObject go in GameObject.all.ToArray ()) {
			UnityEngine.Object.Destroy (go);
		}
		quit = false;
		Time.timeScale = 1f;
		Obj ("FadeManager", typeof (FadeManager));
		Begin ();
		SceneManager.LoadScene ("title");
		Frames ();
	}

	/// <summary>
	/// Runs one typed line, then frames until any fade has finished:
	/// PATH METHOD [ARG], key NAME, or show PATH.
	/// </summary>
	public static void Run (string line) {
		string[] words = line.Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2) {
			Console.WriteLine ("type PATH METHOD [ARG], key NAME or show PATH");
			return;
		}
		if (words[0] == "show") {
			Show (words[1]);
			return;
		}
		Catch (() => {
			if (words[0] == "key") {
				Input.down.Add (Enum.Parse<KeyCode> (words[1], true));
			} else {
				Send (words[0], words[1], words.Length > 2 ? words[2] : null);
			}
		});
		Frames ();
	}

	public static void Frames () {
		int n = 0;
		do {
			Frame ();
		} while (FadeManager.Instance.isFading && ++n < 1000);
	}

	// Update on every active object; a key is down for this frame only.
	public static void Frame () {
		Time.frameCount++;
		foreach (GameObject go in GameObject.all.ToArray ()) {
			if (go && go.activeInHierarchy) {
				Catch (() => go.SendMessage ("Update", null, SendMessageOptions.DontRequireReceiver));
			}
		}
		Input.down.Clear ();
	}

	// As Unity's console shows an error and the game goes on.
	static void Catch (Action action) {
		try {
			action ();
		} catch (Exception e) {
			Console.WriteLine (e.GetType ().Name + ": " + e.Message);
		}
	}

	// ARG becomes the method's parameter; for Utage's NextScene, the command's Arg3.
	static void Send (string path, string method, string arg) {
		GameObject go = GameObject.Find (path);
		if (!go) {
			Console.WriteLine ("no active object " + path);
			return;
		}
		ParameterInfo p = go.GetComponents<Component> ()
			.Select (c => c.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			.FirstOrDefault (m => m != null)?.GetParameters ().FirstOrDefault ();
		object value = null;
		if (p != null && p.ParameterType == typeof (AdvCommandSendMessageByName)) {
			var cells = new Dictionary<AdvColumnName, string> ();
			if (arg != null) {
				cells[AdvColumnName.Arg3] = arg;
			}
			value = new AdvCommandSendMessageByName (cells);
		} else if (p != null) {
			value = Convert.ChangeType (arg, p.ParameterType, CultureInfo.InvariantCulture);
		}
		go.SendMessage (method, value);
	}

	static void Show (string path) {
		GameObject go = GameObject.Find (path, true);
		if (!go) {
			Console.WriteLine ("no object " + path);
			return;
		}
		Console.WriteLine (path + (go.activeInHierarchy ? "" : " (inactive)"));
		foreach (Component c in go.GetComponents<Component> ().Where (c => !(c is Transform))) {
			Console.WriteLine ("  " + c.GetType ().Name + " " + c);
		}
	}

	static void Layout (Scene scene, LoadSceneMode mode) {
		if (mode == LoadSceneMode.Single) {
			Obj ("Sound", typeof (SoundPlayer));
		}
		switch (scene.name) {
		case "title":
			Obj ("Sound", typeof (BGMplay)).GetComponent<BGMplay> ().bgm = "title";
			Obj ("00", typeof (Animator), typeof (PauseSwitchScript));
			foreach (string name in new[] { "StartButton", "ButtonChapter", "ButtonConfig", "ButtonHelp", "ButtonAfter", "ButtonEnq", "ButtonEnd" }) {
				Clickable (name, typeof (ButtonChange));
			}
			break;
		case "chapter":
			Obj ("00", typeof (Animator), typeof (PauseSwitchScript));
			for (int i = 1; i <= 7; i++) {
				Clickable ("Button0" + i, typeof (ButtonChapter), typeof (ButtonAlpha)).GetComponent<CanvasGroup> ().alpha = 0.3f;
			}
			Clickable ("ButtonTitle");
			break;
		case "talk":
			Obj ("00", typeof (Animator), typeof (PauseSwitchScript));
			Obj ("AdvEngine", typeof (AdvEngine));
			Obj ("Live2D", typeof (live2dStart), typeof (live2dbutton));
			Clickable ("ButtonConfig");
			Clickable ("ButtonTitle", typeof (ButtonTittle));
			break;
		case "config":
			Clickable ("ButtonCBack");
			foreach (string name in new[] { "ButtonScreen", "ButtonWindow", "ButtonBlind", "ButtonRancel", "ButtonSca" }) {
				Clickable (name, typeof (ButtonChange)).GetComponent<CanvasGroup> ().alpha = 0.5f;
			}
			Obj ("Canvas/ButtonRancel", typeof (ButtonRancel));
			foreach (string name in new[] { "SliderBGM", "SliderSE", "SliderVOICE" }) {
				Obj (name, typeof (Slider));
			}
			Obj ("Volume", typeof (ChangeSoundVolume));
			break;
		case "help":
			Clickable ("ButtonHBack");
			break;
		case "After":
			Obj ("After", typeof (AfterClick));
			foreach (string name in new[] { "ButtonA_Back", "ButtonA_Next", "Panel2", "Panel3" }) {
				Obj ("Canvas/" + name, typeof (CanvasGroup)).GetComponent<CanvasGroup> ().alpha = name.StartsWith ("Panel") ? 0f : 0.5f;
			}
			for (int i = 1; i <= 4; i++) {
				Obj ("Canvas/Banner" + i, typeof (CanvasGroup), typeof (ButtonAlpha_se));
			}
			Clickable ("ButtonABack");
			break;
		default:
			// The chapters "01" to "07", each with its Voice script.
			Type voice = typeof (ButtonClick).Assembly.GetType ("Voice" + scene.name);
			if (voice == null) {
				Console.WriteLine ("no scene " + scene.name + " is laid out here");
				break;
			}
			Obj (scene.name, typeof (Animator), typeof (PauseSwitchScript), voice);
			CanvasGroup next = Obj ("Canvas/Button", typeof (CanvasGroup), typeof (Button)).GetComponent<CanvasGroup> ();
			next.alpha = 0f;
			next.interactable = false;
			Obj ("Canvas/Text", typeof (Text), typeof (CanvasGroup)).GetComponent<CanvasGroup> ().alpha = 0f;
			Clickable ("ButtonConfig");
			Clickable ("ButtonHelpC", typeof (ButtonChange));
			Clickable ("ButtonTitle", typeof (ButtonTittle)).GetComponent<ButtonTittle> ().chapterNum = int.Parse (scene.name);
			break;
		}
		Begin ();
	}

	// Awake on every object laid out, then Start on those still active, as Unity does.
	static void Begin () {
		GameObject[] fresh = laid.Values.ToArray ();
		laid.Clear ();
		foreach (GameObject go in fresh) {
			go.SendMessage ("Awake", null, SendMessageOptions.DontRequireReceiver);
		}
		foreach (GameObject go in fresh.Where (go => go.activeInHierarchy)) {
			go.SendMessage ("Start", null, SendMessageOptions.DontRequireReceiver);
		}
	}

	static GameObject Obj (string path, params Type[] components) {
		if (!laid.TryGetValue (path, out GameObject go)) {
			int slash = path.LastIndexOf ('/');
			go = new GameObject (path.Substring (slash + 1));
			if (slash > 0) {
				go.transform.parent = Obj (path.Substring (0, slash)).transform;
			}
			laid[path] = go;
		}
		foreach (Type type in components) {
			go.AddComponent (type);
		}
		return go;
	}

	// A UI button under Canvas; ButtonChange gets blank sprites named after its fields.
	static GameObject Clickable (string name, params Type[] more) {
		GameObject go = Obj ("Canvas/" + name, new[] { typeof (ButtonClick), typeof (Button), typeof (Image), typeof (CanvasGroup) }.Concat (more).ToArray ());
		ButtonChange change = go.GetComponent<ButtonChange> ();
		if (change) {
			foreach (FieldInfo f in typeof (ButtonChange).GetFields ().Where (f => f.FieldType == typeof (Sprite))) {
				f.SetValue (change, new Sprite { name = f.Name });
			}
		}
		return go;
	}
}
