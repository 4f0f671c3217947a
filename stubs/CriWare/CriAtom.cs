// Stand-in for CRI ADX2 (CriAtom), audio middleware on a sound device: it holds no audio. It keeps
// the category volumes and prints what each source plays, stops and pauses. A cue counts as playing
// until the frame after it starts, or for as long as it is paused.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class CriAtom {

	static readonly Dictionary<string, float> volumes = new Dictionary<string, float> ();

	public static float GetCategoryVolume (string name) {
		return volumes.TryGetValue (name, out float volume) ? volume : 1f;
	}

	public static void SetCategoryVolume (string name, float volume) {
		volumes[name] = volume;
	}
}

public class CriAtomSource : MonoBehaviour {

	public enum Status { Stop, Playing, PlayEnd }

	public string cueSheet;
	public string cueName;
	bool stopped = true;
	bool paused;
	int lastFrame;

	public Status status {
		get {
			if (stopped) {
				return Status.Stop;
			}
			return paused || Time.frameCount <= lastFrame ? Status.Playing : Status.PlayEnd;
		}
	}

	public void Play (string cueName) {
		this.cueName = cueName;
		stopped = false;
		paused = false;
		lastFrame = Time.frameCount + 1;
		Print ("play");
	}

	public void Stop () {
		stopped = true;
		Print ("stop");
	}

	public void Pause (bool sw) {
		if (status != Status.Playing) {
			return;
		}
		paused = sw;
		lastFrame = Time.frameCount + 1;
		Print (sw ? "pause" : "resume");
	}

	void Print (string what) {
		Console.WriteLine ("CRI " + what + " " + cueSheet + "/" + cueName);
	}
}
