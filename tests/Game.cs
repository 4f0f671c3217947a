using System;
using System.IO;
using UnityEngine;
using Utage;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh title in the example host, with the scripts' statics and the saved
/// settings as at the start of the program.
/// </summary>
public abstract class Game {

	readonly StringWriter output = new StringWriter ();

	protected Game () {
		ButtonClick.chapter = "00";
		ButtonClick.mode = 0;
		ButtonClick.chapNo = 0;
		ButtonClick.Debugmode = 0;
		PauseSwitchScript.LoopCnt = 0;
		SoundPlayer.Playing = 0;
		SoundPlayer.VoSheetName = null;
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
		Host.Start ();
	}

	protected string Out { get { return output.ToString (); } }

	protected static FadeManager Fade { get { return FadeManager.Instance; } }

	protected static AdvEngine Engine { get { return GameObject.Find ("AdvEngine").GetComponent<AdvEngine> (); } }

	// Runs the lines as typed and gives back what they printed.
	protected string Run (params string[] lines) {
		int start = output.GetStringBuilder ().Length;
		foreach (string line in lines) {
			Host.Run (line);
		}
		return Out.Substring (start);
	}

	protected static GameObject Find (string path) {
		return GameObject.Find (path, true);
	}

	protected static CanvasGroup Group (string path) {
		return Find (path).GetComponent<CanvasGroup> ();
	}

	protected static int Integer (string path, string name) {
		return Find (path).GetComponent<Animator> ().GetInteger (name);
	}
}
