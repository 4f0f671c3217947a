/*
 * Runs the same clip-to-audio routine as Voice05, for chapter 06. It sets the shared chapter to
 * "06" and the voice sheet to "v06", labels Canvas/Text with the current layer-0 clip name, and
 * plays the effect and voice for that clip. Counted clips step through voice ids by
 * PauseSwitchScript.LoopCnt. Each final branch resets LoopCnt to 0 and enables the Canvas/Button
 * CanvasGroup only when SoundPlayer.Playing is not 1 right after the final PlayVo.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class Voice06 : MonoBehaviour
{
	Animator charaAnim;
	SoundPlayer sp;
	GameObject refObj;
	/// <summary>
	/// Holds the button whose CanvasGroup gets alpha 0.5 and is made interactable when a sequence
	/// completes; it is looked up again on every call.
	/// </summary>
	GameObject obj;
	static Dictionary<string, int> iq;

	/// <summary>
	/// Runs top to bottom with no early return. GameObject.Find returns null for a missing Sound or
	/// Canvas/Button object, and the GetComponent call that follows would then throw.
	/// </summary>
	private void playVoice ()
	{
		ButtonClick.chapter = "06";

		refObj = GameObject.Find ("Sound");
		obj = GameObject.Find ("Canvas/Button");

		sp = refObj.GetComponent<SoundPlayer> ();
		// Assigned before the switch so every PlayVo call here runs with "v06" in the shared
		// static.
		SoundPlayer.VoSheetName = "v06";

		charaAnim = GetComponent<Animator> ();
		AnimatorClipInfo[] clipInfo = charaAnim.GetCurrentAnimatorClipInfo (0);
		// An empty clip array on layer 0 makes this index throw before any audio is played.
		AnimatorClipInfo nowClipInfo = clipInfo [0];
		Debug.Log ("アニメーションクリップ名 : " + nowClipInfo.clip.name);
		Debug.Log ("LoopCnt : " + PauseSwitchScript.LoopCnt);

		GameObject.Find ("Canvas/Text").GetComponent<Text> ().text = nowClipInfo.clip.name;

		// The label is always written but is only forced visible when Debugmode is 1.
		if (ButtonClick.Debugmode == 1) {
			GameObject.Find ("Canvas/Text").GetComponent<CanvasGroup> ().alpha = 1f;
		}


		switch (nowClipInfo.clip.name) {
		// LoopCnt 0 to 4 map to "374", "375", "376", "378" and "379". At 5 or more, the final
		// "379_" plays and the reset check runs. Negative counts also land in the final branch.
		case "06_01R":
			sp.PlaySEs ("s06_01R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("374");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("375");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				sp.PlayVo ("376");
			} else if (PauseSwitchScript.LoopCnt == 3) {
				sp.PlayVo ("378");
			} else if (PauseSwitchScript.LoopCnt == 4) {
				sp.PlayVo ("379");
			} else {
				sp.PlayVo ("379_");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		case "06_02_1":
			sp.PlaySEs ("s06_02_1");
			sp.PlayVo ("387");
			break;
		case "06_02_2":
			sp.PlaySEs ("s06_02_2");
			sp.PlayVo ("388");
			break;
		case "06_02_3R":
			sp.PlaySEs ("s06_02_3R");
			// Last 0 gives a three-step sequence ending at "392" once LoopCnt is 2 or more. Any
			// other Last gives "380", "381", "382", "385" and "386", and the final "386_" needs
			// LoopCnt 5.
			if (PauseSwitchScript.Last == 0) {
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("389");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("391");
				} else {
					sp.PlayVo ("392");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
			} else {
				if (PauseSwitchScript.LoopCnt == 0) {
					sp.PlayVo ("380");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					sp.PlayVo ("381");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					sp.PlayVo ("382");
				} else if (PauseSwitchScript.LoopCnt == 3) {
					sp.PlayVo ("385");
				} else if (PauseSwitchScript.LoopCnt == 4) {
					sp.PlayVo ("386");
				} else {
					sp.PlayVo ("386_");
					if(SoundPlayer.Playing != 1){
						PauseSwitchScript.LoopCnt = 0;
						obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
						obj.GetComponent<CanvasGroup> ().interactable = true;
					}
				}
			}
			break;
		case "06_02_4":
			sp.PlaySEs ("s06_02_4");
			sp.PlayVo ("393");
			break;
		case "06_02_5R":
			sp.PlaySEs ("s06_02_5R");
			// Has five counted steps, so the final "399_" and its reset check need LoopCnt 5 or
			// more.
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("394");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("395");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				sp.PlayVo ("396");
			} else if (PauseSwitchScript.LoopCnt == 3) {
				sp.PlayVo ("398");
			} else if (PauseSwitchScript.LoopCnt == 4) {
				sp.PlayVo ("399");
			} else {
				sp.PlayVo ("399_");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;	
		// Cases without an R suffix play a fixed pair and leave LoopCnt and the button alone.
		case "06_03_1":
			sp.PlaySEs ("s06_03_1");
			sp.PlayVo ("400");
			break;
		case "06_03_2R":
			sp.PlaySEs ("s06_03_2R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("401");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("402");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				sp.PlayVo ("403");
			} else {
				sp.PlayVo ("404");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		case "06_04_1R":
			sp.PlaySEs ("s06_04_1R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("405");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("406");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				sp.PlayVo ("407");
			} else if (PauseSwitchScript.LoopCnt == 3) {
				sp.PlayVo ("408");
			} else {
				sp.PlayVo ("408_");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		case "06_04_2R":
			sp.PlaySEs ("s06_04_2R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("409");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("410");
			} else {
				sp.PlayVo ("411");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		case "06_05_1":
			sp.PlaySEs ("s06_05_1");
			sp.PlayVo ("412");
			break;
		case "06_05_2R":
			sp.PlaySEs ("s06_05_2R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("413");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("414");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				sp.PlayVo ("415");
			} else {
				sp.PlayVo ("416");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		case "06_05_3R":
			sp.PlaySEs ("s06_05_3R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("417");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("418");
			} else {
				sp.PlayVo ("419");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		// Shares the 06_05_3R effect but has its own voice ids. Its final "422_" needs LoopCnt 3,
		// one more than 06_05_3R needs for "419".
		case "06_05_3R_":
			sp.PlaySEs ("s06_05_3R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("420");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("421");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				sp.PlayVo ("422");
			} else {
				sp.PlayVo ("422_");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		case "06_06_1":
			sp.PlaySEs ("s06_06_1");
			sp.PlayVo ("423");
			break;
		case "06_06_2R":
			// LoopCnt 1 plays "426" here. Each count maps to exactly the id written, not to the
			// next number in a run.
			sp.PlaySEs ("s06_06_2R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("424");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("426");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				sp.PlayVo ("427");
			} else {
				sp.PlayVo ("428");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		case "06_07_1":
			sp.PlaySEs ("s06_07_1");
			sp.PlayVo ("429");
			break;
		case "06_07_2R":
			sp.PlaySEs ("s06_07_2R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("430");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("431");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				sp.PlayVo ("432");
			} else if (PauseSwitchScript.LoopCnt == 3) {
				sp.PlayVo ("433");
			} else {
				sp.PlayVo ("433_");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		// 06_07_2R and its two underscore variants share one effect but differ in length. The base
		// clip reaches its final line at LoopCnt 4, this one at 2, and the double-underscore clip
		// at 1.
		case "06_07_2R_":
			sp.PlaySEs ("s06_07_2R");
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("434");
			} else if (PauseSwitchScript.LoopCnt == 1) {
				sp.PlayVo ("435");
			} else {
				sp.PlayVo ("436");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		case "06_07_2R__":
			sp.PlaySEs ("s06_07_2R");
			// Has only two steps: LoopCnt 0 plays "437", and any other value plays "438" and may
			// end the loop.
			if (PauseSwitchScript.LoopCnt == 0) {
				sp.PlayVo ("437");
			} else {
				sp.PlayVo ("438");
				if(SoundPlayer.Playing != 1){
					PauseSwitchScript.LoopCnt = 0;
					obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
					obj.GetComponent<CanvasGroup> ().interactable = true;
				}
			}
			break;
		case "06_08":
			sp.PlaySEs ("s06_08");
			sp.PlayVo ("439");
			break;
		case "06_09":
			sp.PlaySEs ("s06_09");
			sp.PlayVo ("440");
			break;
		// Unmatched clip names play nothing, but the label and shared statics are still updated.
		default:
			break;
		}
	}
}
