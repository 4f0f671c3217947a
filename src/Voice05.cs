/*
 * Plays the chapter 05 sound effect and voice line that match the character's current animation
 * clip, and hands control back to the UI button once a counted sequence of lines is done. The
 * single method playVoice does four things in order. It looks up the Sound and Canvas/Button
 * objects, reads the clip on Animator layer 0, shows that clip's name in Canvas/Text, and then
 * switches on the name. One-shot clips play a fixed effect and voice, while counted clips pick a
 * voice id from the shared PauseSwitchScript.LoopCnt. The method only reads LoopCnt or sets it
 * back to 0 and never increments it, so the line that plays depends on how far LoopCnt was
 * advanced before each call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Voice05 : MonoBehaviour
{
	/// <summary>
	/// These references are cached in fields, but each call to playVoice overwrites all four, so
	/// nothing here carries state from one call to the next.
	/// </summary>
	Animator charaAnim;
	SoundPlayer sp;
	GameObject refObj;
	/// <summary>
	/// Holds the Canvas/Button object, whose CanvasGroup is switched to alpha 0.5 and made
	/// interactable when a counted clip reaches its last line.
	/// </summary>
	GameObject obj;
	static Dictionary<string, int> ip;


	/// <summary>
	/// Runs in one pass with no early return: shared statics first, then lookups, then the label,
	/// then the clip switch. A clip name with no case still updates the label and the statics but
	/// plays no sound.
	/// </summary>
	private void playVoice ()
	{
		// Written on every call, even for clip names the switch ignores, so the shared chapter
		// value follows the last clip that reached this method.
		ButtonClick.chapter = "05";

		// GameObject.Find returns null when no object has that path, and the GetComponent call
		// below would then throw, so the scene needs both a Sound object and a Canvas/Button
		// object.
		refObj = GameObject.Find ("Sound");
		obj = GameObject.Find ("Canvas/Button");

		sp = refObj.GetComponent<SoundPlayer> ();
		// Stored in a static on SoundPlayer before the switch, so every PlayVo call below runs
		// with "v05" already in place, whatever value was there before.
		SoundPlayer.VoSheetName = "v05";

		charaAnim = GetComponent<Animator> ();
		// Only layer 0 is read; if no clip is playing there the array is empty, and indexing it
		// with 0 throws IndexOutOfRangeException before any audio starts.
		AnimatorClipInfo[] clipInfo = charaAnim.GetCurrentAnimatorClipInfo (0);
		AnimatorClipInfo nowClipInfo = clipInfo [0];
		Debug.Log ("アニメーションクリップ名 : " + nowClipInfo.clip.name);
		Debug.Log ("LoopCnt : " + PauseSwitchScript.LoopCnt);

		// The label gets the clip name on every call but is only made visible when Debugmode is 1;
		// otherwise its CanvasGroup alpha is left as it was.
		GameObject.Find ("Canvas/Text").GetComponent<Text> ().text = nowClipInfo.clip.name;

		if (ButtonClick.Debugmode == 1) {
			GameObject.Find ("Canvas/Text").GetComponent<CanvasGroup> ().alpha = 1f;
		}

		// Case labels must match clip names exactly, including trailing underscores, which mark
		// separate clips that reuse a base clip's effect.
		switch (nowClipInfo.clip.name) {
			// Every case whose name ends in R follows this shape: here LoopCnt 0 plays "304", 1
			// plays "305", and any other value, including a negative one, takes the final branch.
			case "05_01R":
				sp.PlaySEs("s05_01R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("304");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("305");
				} else {
					// The final line plays on each later pass. The counter resets and the button
					// becomes usable (alpha 0.5, interactable) only on a pass where
					// SoundPlayer.Playing is not 1 right after PlayVo; Playing tells the voice as
					// of the last frame, before this line started.
					sp.PlayVo ("306");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			// One-shot clips ignore LoopCnt and never touch the button.
			case "05_02_1":
				sp.PlaySEs("s05_02_1");
				sp.PlayVo ("314");
				break;
			case "05_02_2":
				sp.PlaySEs("s05_02_2");
				sp.PlayVo ("315");
				break;
			case "05_02_3R":
				sp.PlaySEs("s05_02_3R");
				// PauseSwitchScript.Last picks one of two sequences. With Last 0, LoopCnt 0 to 2
				// give "316" to "318", and 3 or more gives "319" plus the reset check. With any
				// other Last, LoopCnt 0 to 5 give "307" to "312", so the final "312_" and the
				// reset need LoopCnt 6.
				if (PauseSwitchScript.Last == 0) {
					if (PauseSwitchScript.LoopCnt == 0) {
						sp.PlayVo ("316");
					} else if (PauseSwitchScript.LoopCnt == 1) {
						sp.PlayVo ("317");
					} else if (PauseSwitchScript.LoopCnt == 2) {
						sp.PlayVo ("318");
					} else {
						sp.PlayVo ("319");
						if(SoundPlayer.Playing != 1){
							PauseSwitchScript.LoopCnt = 0;
							obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
							obj.GetComponent<CanvasGroup> ().interactable = true;
						}
					}
				} else {
					if (PauseSwitchScript.LoopCnt == 0) {
						sp.PlayVo ("307");
					} else if (PauseSwitchScript.LoopCnt == 1) {
						sp.PlayVo ("308");
					} else if (PauseSwitchScript.LoopCnt == 2) {
						sp.PlayVo ("309");
					} else if (PauseSwitchScript.LoopCnt == 3) {
						sp.PlayVo ("310");
					} else if (PauseSwitchScript.LoopCnt == 4) {
						sp.PlayVo ("311");
					} else if (PauseSwitchScript.LoopCnt == 5) {
						sp.PlayVo ("312");
					} else {
						sp.PlayVo ("312_");
						if(SoundPlayer.Playing != 1){
							PauseSwitchScript.LoopCnt = 0;
							obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
							obj.GetComponent<CanvasGroup> ().interactable = true;
						}
					}
				}
				break;
			case "05_02_4":
				sp.PlaySEs("s05_02_4");
				sp.PlayVo ("320");
				break;
			case "05_03R":
				sp.PlaySEs("s05_03R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("321");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("322");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					sp.PlayVo ("323");
				} else if (PauseSwitchScript.LoopCnt == 3) {
					sp.PlayVo ("324");
				} else {
					sp.PlayVo ("325");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			case "05_04_1R":
				// The trailing dash is part of the effect name, and the same effect is reused by
				// 05_04_2 and 05_04_3 below.
				sp.PlaySEs("s05_04_1R-");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("326");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("327");
				} else {
					sp.PlayVo ("328");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			case "05_04_2":
				sp.PlaySEs("s05_04_1R-");
				sp.PlayVo ("329");
				break;
			case "05_04_3":
				sp.PlaySEs("s05_04_1R-");
				sp.PlayVo ("330");
				break;
			case "05_05_0R":
				sp.PlaySEs("s05_05_0R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("331");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("332");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					sp.PlayVo ("333");
				} else {
					sp.PlayVo ("334");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			case "05_05_1":
				sp.PlaySEs("s05_05_1");
				sp.PlayVo ("335");
				break;
			case "05_05_2R":
				sp.PlaySEs("s05_05_2R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("336");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("337");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					sp.PlayVo ("338");
				} else {
					sp.PlayVo ("338_");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			case "05_05_3R":
				sp.PlaySEs("s05_05_3R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("339");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("340");
				} else {
					sp.PlayVo ("341");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			case "05_05_4R":
				sp.PlaySEs("s05_05_4R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("342");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("343");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					sp.PlayVo ("344");
				} else {
					sp.PlayVo ("344_");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			case "05_05_5R":
				sp.PlaySEs("s05_05_5R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("345");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("346");
				} else {
					sp.PlayVo ("347");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			// Three variants share the 05_05_5R effect. The single underscore adds voice "348",
			// the double underscore plays the effect alone, and the triple underscore adds "349".
			case "05_05_5R_":
				sp.PlaySEs("s05_05_5R");
				sp.PlayVo ("348");
				break;
			case "05_05_5R__":
				sp.PlaySEs("s05_05_5R");
				break;
			case "05_05_5R___":
				sp.PlaySEs("s05_05_5R");
				sp.PlayVo ("349");
				break;
			case "05_06_1":
				sp.PlaySEs("s05_06_1");
				sp.PlayVo ("350");
				break;
			case "05_06_2R":
				sp.PlaySEs("s05_06_2R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("351");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("352");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					sp.PlayVo ("353");
				} else {
					sp.PlayVo ("354");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			case "05_06_3":
				sp.PlaySEs("s05_06_3");
				sp.PlayVo ("355");
				break;
			case "05_07_1":
				sp.PlaySEs("s05_07_1");
				sp.PlayVo ("356");
				break;
			// Plays exactly what 05_07_1 plays.
			case "05_07_1_":
				sp.PlaySEs("s05_07_1");
				sp.PlayVo ("356");
				break;
			case "05_07_2R":
				sp.PlaySEs("s05_07_2R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("357");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("358");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					sp.PlayVo ("359");
				} else {
					sp.PlayVo ("360");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			// Extends the 05_07_2R sequence. Here LoopCnt 3 plays "360" without ending the loop,
			// and the final "361_" with its reset check needs LoopCnt 5 or more.
			case "05_07_2R_":
				sp.PlaySEs("s05_07_2R");
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("357");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("358");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					sp.PlayVo ("359");
				} else if (PauseSwitchScript.LoopCnt == 3) {
					sp.PlayVo ("360");
				} else if (PauseSwitchScript.LoopCnt == 4) {
					sp.PlayVo ("361");
				} else {
					sp.PlayVo ("361_");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
				break;
			case "05_07_3":
				sp.PlaySEs("s05_07_3");
				sp.PlayVo ("362");
				break;
			case "05_08_1":
				sp.PlaySEs("s05_08_1");
				sp.PlayVo ("363");
				break;
			case "05_08_2R":
				sp.PlaySEs("s05_08_2R");
				// The FadeManager object is looked up on each pass through this case, and its Scat
				// value chooses the sequence. When Scat is 0, LoopCnt 3 reaches "366_". Otherwise
				// "367" plays first and the rest shift by one, so LoopCnt 1 gives "364" and the
				// final "366_" needs LoopCnt 4.
				if (GameObject.Find ("FadeManager").GetComponent<FadeManager> ().Scat == 0) {
					if (PauseSwitchScript.LoopCnt == 0) {
						sp.PlayVo ("364");
					} else if (PauseSwitchScript.LoopCnt == 1) {
						sp.PlayVo ("365");
					} else if (PauseSwitchScript.LoopCnt == 2) {
						sp.PlayVo ("366");
					} else {
						sp.PlayVo ("366_");
						if(SoundPlayer.Playing != 1){
							PauseSwitchScript.LoopCnt = 0;
							obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
							obj.GetComponent<CanvasGroup> ().interactable = true;
						}
					}
				} else {
					if (PauseSwitchScript.LoopCnt == 0) {
						sp.PlayVo ("367");
					} else if (PauseSwitchScript.LoopCnt == 1) {
						sp.PlayVo ("364");
					} else if (PauseSwitchScript.LoopCnt == 2) {
						sp.PlayVo ("365");
					} else if (PauseSwitchScript.LoopCnt == 3) {
						sp.PlayVo ("366");
					} else {
						sp.PlayVo ("366_");
						if(SoundPlayer.Playing != 1){
							PauseSwitchScript.LoopCnt = 0;
							obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
							obj.GetComponent<CanvasGroup> ().interactable = true;
						}
					}
				}
				break;
			case "05_09":
				sp.PlaySEs("s05_09");
				sp.PlayVo ("369");
				break;
		// Unknown clip names play nothing and leave LoopCnt and the button unchanged.
		default:
			break;
		}
	}
}
