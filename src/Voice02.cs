/*
 * Plays chapter-two sound effects and voice lines chosen by the name of the clip now playing on
 * this object's Animator, layer 0. It follows the same route as the chapter-one handler: playVoice
 * sets ButtonClick.chapter and SoundPlayer.VoSheetName, finds the Sound and Canvas/Button objects,
 * then switches on the clip name. Single-shot clips play one fixed effect and voice. Counted clips
 * pick their voice from PauseSwitchScript.LoopCnt, and at the final step they may zero it and
 * re-enable the button. One case also reads FadeManager.Scat to choose between two sequences of
 * different length.
 */
using UnityEngine;
using UnityEngine.UI;

public class Voice02 : MonoBehaviour {

	private Animator charaAnim;
	/// <summary>
	/// SoundPlayer on the object named Sound; every effect and voice in this file goes through it.
	/// </summary>
	private SoundPlayer sp;
	private GameObject refObj;
	/// <summary>
	/// Canvas/Button object whose CanvasGroup is unlocked at the end of a counted sequence.
	/// </summary>
	private GameObject obj;

	/// <summary>
	/// Each call reassigns all four fields before use, so no state carries over in them between
	/// calls; the only state that persists is in the static fields of other classes.
	/// </summary>
	void playVoice () {
		
		// Written on every call, even when the clip matches no case below.
		ButtonClick.chapter = "02";

		//SEを鳴らす
		refObj = GameObject.Find ("Sound");
		// Find returns null for a missing or inactive object; Sound must be present, or the next
		// line throws.
		obj = GameObject.Find ("Canvas/Button");
		sp = refObj.GetComponent<SoundPlayer>();
		// Selects the v02 sheet before any PlayVo call below.
		SoundPlayer.VoSheetName = "v02";

		charaAnim = GetComponent<Animator> ();

		// If layer 0 has no clip playing, the returned array is empty and indexing it throws.
		AnimatorClipInfo charaAcInfo = charaAnim.GetCurrentAnimatorClipInfo (0) [0];

		Debug.Log ("アニメーションクリップ名 : " + charaAcInfo.clip.name);
		Debug.Log ("LoopCnt : " + PauseSwitchScript.LoopCnt);

		//デバッグ　専用　テキスト
		GameObject.Find ("Canvas/Text").GetComponent<Text>().text = charaAcInfo.clip.name;
		
		//デバックモードの時
		if (ButtonClick.Debugmode == 1) {
			//クリップ名の表示
			GameObject.Find ("Canvas/Text").GetComponent<CanvasGroup>().alpha = 1;

		}

		// Exact clip-name match with no default branch; an unlisted clip produces no sound.
		switch (charaAcInfo.clip.name) {

			//待機モーション

			//第一印象
		case "02_01R" :

			// Only two steps: LoopCnt 0 plays 089, and any other value plays 093 and may end the
			// sequence.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("089");

			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("093");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;
			//嫌だ
		case "02_02_1" :

			//SEを鳴らす
			sp.PlaySEs ("s02_02_1");
			// Clips without a counted sequence play one fixed voice per call and never touch
			// LoopCnt or the button.
			sp.PlayVo ("100");


			break;

			//あげた時ぐた
		case "02_02_2" :

			//SEを鳴らす
			sp.PlaySEs ("s02_02_2");
			sp.PlayVo ("101");

			break;

			//おかあさん
		case "02_02_3R" :


			// FadeManager is found again on every call to this case, and it throws if no object of
			// that name exists. Scat 0 selects a four-step sequence; any other value selects a
			// five-step one.
			if(GameObject.Find("FadeManager").GetComponent<FadeManager>().Scat ==0 ){
				// Example: LoopCnt 2 plays 096; 3 or more plays 097 and resets the count when
				// SoundPlayer.Playing is not 1.
				if (PauseSwitchScript.LoopCnt == 0) {

					//ヴォイスを鳴らす
					sp.PlayVo ("094");

				} else if (PauseSwitchScript.LoopCnt == 1) {
					//ヴォイスを鳴らす
					sp.PlayVo ("095");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					//ヴォイスを鳴らす
					sp.PlayVo ("096");
				}else{
					//ヴォイスを鳴らす
					sp.PlayVo ("097");
					if(SoundPlayer.Playing!=1){
						//ループカウントをゼロで初期化
						PauseSwitchScript.LoopCnt = 0;
						//ボタンを押せるようにする
						obj.GetComponent<CanvasGroup>().alpha=0.5f;
						obj.GetComponent<CanvasGroup>().interactable=true;
						
					}

				}
			}else{
				// Two extra opening lines, 098 and 099, push the shared 095, 096, 097 tail one
				// step later, so in this branch the reset needs LoopCnt 4 or more.
				if (PauseSwitchScript.LoopCnt == 0) {
					//ヴォイスを鳴らす
					sp.PlayVo ("098");
				} else if (PauseSwitchScript.LoopCnt == 1) {
					//ヴォイスを鳴らす
					sp.PlayVo ("099");
				} else if (PauseSwitchScript.LoopCnt == 2) {
					//ヴォイスを鳴らす
					sp.PlayVo ("095");
				} else if (PauseSwitchScript.LoopCnt == 3) {
					//ヴォイスを鳴らす
					sp.PlayVo ("096");
				}else{
					//ヴォイスを鳴らす
					sp.PlayVo ("097");
					// Same guard as the other branch: while Playing is 1, LoopCnt stays put and
					// the next call plays 097 again.
					if(SoundPlayer.Playing!=1){
						//ループカウントをゼロで初期化
						PauseSwitchScript.LoopCnt = 0;
						//ボタンを押せるようにする
						obj.GetComponent<CanvasGroup>().alpha=0.5f;
						obj.GetComponent<CanvasGroup>().interactable=true;

					}

				}
			}

			break;

			//これ以上近づけないで
		case "02_03_1" :

			//SEを鳴らす
			sp.PlaySEs ("s02_03_1");
			sp.PlayVo ("102");

			break;

			//え
		case "02_03_2R" :

			//SEを鳴らす
			sp.PlaySEs ("s02_03_2R");
			// LoopCnt 1 plays 105 and 2 plays 106; from 3 on, the final id is the string 106_,
			// underscore included.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("103");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("105");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("106");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("106_");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//だめだ
		case "02_03_3" :

			//SEを鳴らす
			sp.PlaySEs ("s02_03_3");
			sp.PlayVo ("107");

			break;

			//こわいいやだ
		case "02_03_4R" :

			// LoopCnt 0, 1 and 2 play 108, 110 and 112; 3 or more plays 113 with the reset check.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("108");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("110");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("112");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("113");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//動かした
		case "02_04_1" :

			//SEを鳴らす
			sp.PlaySEs ("s02_04_1");
			sp.PlayVo ("114");

			break;

			//かわいいいやぁいやぁ
		case "02_04_2" :

			//SEを鳴らす
			sp.PlaySEs ("s02_04_2");
			sp.PlayVo ("115");

			break;

			//あげる時
		case "02_04_3R" :

			//SEを鳴らす
			sp.PlaySEs ("s02_04_3R");
			// The effect plays on every call; the voices run 116, 118 and 119, then 120 at LoopCnt
			// 3 or more.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("116");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("118");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("119");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("120");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//さっぱりしたねそうだね
		case "02_05_1R" :

			//SEを鳴らす
			sp.PlaySEs ("s02_05_1R");
			// Three steps: LoopCnt 2 or more already reaches 123 and the reset check.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("121");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("122");
			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("123");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//おろした時
		case "02_05_2R" :

			//SEを鳴らす
			sp.PlaySEs ("s02_05_2R");
			// Same three-step shape as 02_05_1R, with voices 124 to 126.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("124");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("125");
			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("126");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//どこだここ
		case "02_06_1" :

			//SEを鳴らす
			sp.PlaySEs ("s02_06_1");
			sp.PlayVo ("127");

			break;

			//ゆめ
		case "02_06_2R" :

			//SEを鳴らす
			sp.PlaySEs ("s02_06_2R");
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("128");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("129");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("130");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("131");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//お母なの
		case "02_06_3R" :

			//SEを鳴らす
			sp.PlaySEs ("s02_06_3R");
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("132");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("133");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("134");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("135");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//お母なの3
		case "02_06_3R_" :

			//SEを鳴らす
			sp.PlaySEs ("s02_06_3R");

			//ヴォイスを鳴らす
			sp.PlayVo ("136");

			// This variant plays 136 on every call and never reads or resets LoopCnt.
			break;
			
			//お母なの4
		case "02_06_3R__" :

			//SEを鳴らす
			sp.PlaySEs ("s02_06_3R");

			// Effect only, with no voice, counter change or button update.
			break;

			//待機

			//カメラだ
		case "02_07_1" :

			//SEを鳴らす
			sp.PlaySEs ("s02_07_1");
			sp.PlayVo ("138");

			break;

			//え何か動いてる
		case "02_07_2" :

			//SEを鳴らす
			sp.PlaySEs ("s02_07_2");
			sp.PlayVo ("139");

			break;

			//固まった対抗できる
		case "02_07_3R" :

			//SEを鳴らす
			sp.PlaySEs ("s02_07_3R");
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("140");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("141");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("142");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("143");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//あ武器出てきた
		case "02_07_4" :

			//SEを鳴らす
			sp.PlaySEs ("s02_07_4");
			sp.PlayVo ("144");

			break;

			//あママ
		case "02_08_1" :

			//SEを鳴らす
			sp.PlaySEs ("s02_08_1");
			sp.PlayVo ("145");

			break;

			//お母
		case "02_08_2" :

			//SEを鳴らす
			sp.PlaySEs ("s02_08_2");
			sp.PlayVo ("146");

			break;

			//赤ちゃん響いての
		case "02_09_1R" :

			//SEを鳴らす
			sp.PlaySEs ("s02_09_1R");
			// Five steps: LoopCnt 0 to 3 give 147 to 150, and 4 or more gives 151 and the reset
			// check.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("147");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("148");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("149");
			}else if (PauseSwitchScript.LoopCnt == 3) {
				//ヴォイスを鳴らす
				sp.PlayVo ("150");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("151");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//赤ちゃん声
		case "02_09_1R_" :

			//SEを鳴らす
			sp.PlaySEs ("s02_09_1R");

			// Two steps: LoopCnt 0 plays 152, and anything else plays 154 and may reset.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("152");

			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("154");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//赤ちゃん声　なにこれ
		case "02_09_1R__" :

			//SEを鳴らす
			sp.PlaySEs ("s02_09_1R");
			// Three steps: 155, then 156, then 157 with the reset check from LoopCnt 2 on.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("155");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("156");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("157");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}
			break;

			//赤ちゃんを取る
		case "02_09_2" :

			//SEを鳴らす
			sp.PlaySEs ("s02_09_2");
			// Single-shot clip: one effect and voice 158, with LoopCnt and the button left as they
			// are.
			sp.PlayVo ("158");

			break;

			//赤ちゃん投げる
		case "02_10" :

			//SEを鳴らす
			sp.PlaySEs ("s02_10");

			//ヴォイスを鳴らす
			sp.PlayVo ("159");


			break;
		}
	}
}
