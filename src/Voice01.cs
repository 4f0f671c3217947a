/*
 * Plays chapter-one sound effects and voice lines chosen by the name of the clip now playing on
 * this object's Animator, layer 0. Each playVoice call first writes the chapter and voice sheet
 * into static fields of ButtonClick and SoundPlayer. It then finds the scene objects it needs and
 * routes the clip name through a switch to SoundPlayer.PlaySEs and PlayVo. In most cases whose
 * clip name contains R, the voice is picked by the shared counter PauseSwitchScript.LoopCnt. The
 * last step of those sequences can reset that counter and re-enable the canvas button.
 */
using UnityEngine;
using UnityEngine.UI;

public class Voice01 : MonoBehaviour {

	/// <summary>
	/// Animator whose layer-0 clip decides which sounds play; it is fetched again from this
	/// GameObject on every call rather than kept from startup.
	/// </summary>
	private Animator charaAnim;
	/// <summary>
	/// SoundPlayer component on the object named Sound; it plays both the sound effects and the
	/// voice lines.
	/// </summary>
	private SoundPlayer sp;
	private GameObject refObj;
	/// <summary>
	/// Object at Canvas/Button; its CanvasGroup is made half-visible and clickable when a counted
	/// sequence reaches its final step.
	/// </summary>
	private GameObject obj;

	/// <summary>
	/// LoopCnt is only read here and set back to zero, never increased, so whatever advances it
	/// must run between calls for a sequence to step forward. A clip name that matches no case
	/// plays nothing, but the chapter, sheet name and debug text are still updated.
	/// </summary>
	void playVoice () {
		
		ButtonClick.chapter = "01";

		//SEを鳴らす
		refObj = GameObject.Find ("Sound");
		// GameObject.Find returns null when no active object matches the path. Sound must exist,
		// or the GetComponent call below throws; Canvas/Button is dereferenced only in the reset
		// branches.
		obj = GameObject.Find ("Canvas/Button");
		sp = refObj.GetComponent<SoundPlayer>();
		// Assigned before any PlayVo call in this method, so every voice id below is played with
		// the v01 sheet selected.
		SoundPlayer.VoSheetName = "v01";

		charaAnim = GetComponent<Animator> ();

		// Takes the first clip on layer 0; if that layer has no clip playing, the returned array
		// is empty and this index throws.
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

		// Matching is on the exact clip name with no default branch, so renaming a clip in the
		// Animator stops its sounds without any error.
		switch (charaAcInfo.clip.name) {

		//待機モーション

		//サーティー
		case "01_01R" :


			// LoopCnt 0, 1 and 2 each get their own line, and any value of 3 or more falls to the
			// else. Example: LoopCnt 1 plays 015; LoopCnt 4 plays 017 and, unless
			// SoundPlayer.Playing is 1, resets the count to 0.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("014");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("015");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("016");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("017");
				// The reset and button unlock happen only when SoundPlayer.Playing is not 1.
				// Otherwise LoopCnt keeps its value, so the next call lands in this else again and
				// plays 017 once more.
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					// Alpha 0.5 with interactable true leaves the button at half opacity and
					// clickable; nothing in this method turns it off again.
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

		//アバタートある
		case "01_02" :

			//ヴォイスを鳴らす
			sp.PlayVo ("023");


			break;

		//アバターお風呂入る
		case "01_03" :

			//SEを鳴らす
			sp.PlaySEs ("s01_03");
			//ヴォイスを鳴らす
			sp.PlayVo ("024");


			break;

		//便器つかむ
		case "01_04_0R" :


			// Five steps here: LoopCnt 0 to 3 map to 018 through 021, and 4 or more gives 022 plus
			// the reset check.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("018");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("019");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("020");
			}else if (PauseSwitchScript.LoopCnt == 3) {
				//ヴォイスを鳴らす
				sp.PlayVo ("021");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("022");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//便器汚い
		case "01_04_1" :

			//ヴォイスを鳴らす
			sp.PlayVo ("025");


			break;

			//便器きれいにする
		case "01_04_2R" :


			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("026");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("027");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("028");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("029");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//お風呂入る嫌だ
		case "01_05_1" :

			//SEを鳴らす
			sp.PlaySEs ("s01_05_1");
			//ヴォイスを鳴らす
			sp.PlayVo ("030");


			break;

			//お風呂入る行く
		case "01_05_2R" :

			//SEを鳴らす
			sp.PlaySEs ("s01_05_2R-");
			// The effect plays on every call, before the voice. Only two lines come before the
			// final one, so LoopCnt 2 already reaches 033 and the reset check.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("031");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("032");
			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("033");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//風呂ハウス入る嫌だ
		case "01_06_1" :

			//SEを鳴らす
			sp.PlaySEs ("s01_05_2R-");
			//ヴォイスを鳴らす
			sp.PlayVo ("034");


			break;

			//風呂ハウス入る行く
		case "01_06_2R" :

			//SEを鳴らす
			sp.PlaySEs ("s01_05_2R-");
			// Same shape and effect name as 01_05_2R, with voices 036 to 038.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("036");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("037");
			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("038");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//お湯出す見る
		case "01_07_1" :

			//SEを鳴らす
			sp.PlaySEs ("s01_05_2R-");
			//ヴォイスを鳴らす
			sp.PlayVo ("039");


			break;

			//お湯を避ける
		case "01_07_2R" :

			//SEを鳴らす
			sp.PlaySEs ("s01_05_2R-");
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("041");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("042");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("043");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("044");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//お湯を浴びる
		case "01_08_1" :

			//SEを鳴らす
			sp.PlaySEs ("s01_08_1");
			//ヴォイスを鳴らす
			sp.PlayVo ("045");


			break;

			//お湯がかかる
		case "01_08_2R" :


			// LoopCnt 0 to 3 give 046 to 049; 4 or more gives 050 and the reset check.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("046");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("047");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("048");
			}else if (PauseSwitchScript.LoopCnt == 3) {
				//ヴォイスを鳴らす
				sp.PlayVo ("049");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("050");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//ボタンだ
		case "01_09_1R" :

			//SEを鳴らす
			sp.PlaySEs ("s01_09_1R");
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("051");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("052");
			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("053");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//ボタンだ白い
		case "01_09_2R" :

			//SEを鳴らす
			sp.PlaySEs ("s01_09_1R");
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("054");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("055");
			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("056");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//ボタンを押す
		case "01_10" :

			//SEを鳴らす
			sp.PlaySEs ("s01_10");
			//ヴォイスを鳴らす
			sp.PlayVo ("057");


			break;

			//お湯を浴びる
		case "01_11_1R" :

			//SEを鳴らす
			sp.PlaySEs ("s01_11_2R-");
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("058");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("059");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("060");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("061");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//お湯が何かかかる
		case "01_11_2R" :

			//SEを鳴らす
			sp.PlaySEs ("s01_11_2R-");
			// Only LoopCnt 0 has its own line here; any other count goes straight to 064 and the
			// reset check.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("062");

			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("064");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//おしりふきほんとうにもーいい
		case "01_11_3R" :

			//SEを鳴らす
			sp.PlaySEs ("s01_11_2R-");
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("065");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("066");
			} else {
				//ヴォイスを鳴らす
				sp.PlayVo ("067");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//おしりふきまだやってる
		case "01_11_3R_" :

			//SEを鳴らす
			sp.PlaySEs ("s01_11_2R-");

			// Plays 065 on every call whatever LoopCnt holds; this case never resets the counter
			// or unlocks the button.
			sp.PlayVo ("065");


			break;

			//おしりきき
		case "01_11_3R__" :

			//SEを鳴らす
			sp.PlaySEs ("s01_11_2R-");

			// Sound effect only, with no voice and no change to LoopCnt or the button.
			break;

			//デブを浴びる
		case "01_12_1" :

			//SEを鳴らす
			sp.PlaySEs ("s01_12_1");
			//ヴォイスを鳴らす
			sp.PlayVo ("068");


			break;

			//デブが何かかかる
		case "01_12_2R" :

			//SEを鳴らす
			sp.PlaySEs ("s01_12_2R");


			// LoopCnt 1 plays 071 and 2 plays 072; 3 or more plays 073 with the reset check.
			if (PauseSwitchScript.LoopCnt == 0) {

				//ヴォイスを鳴らす
				sp.PlayVo ("069");

			} else if (PauseSwitchScript.LoopCnt == 1) {
				//ヴォイスを鳴らす
				sp.PlayVo ("071");
			} else if (PauseSwitchScript.LoopCnt == 2) {
				//ヴォイスを鳴らす
				sp.PlayVo ("072");
			}else{
				//ヴォイスを鳴らす
				sp.PlayVo ("073");
				if(SoundPlayer.Playing!=1){
					//ループカウントをゼロで初期化
					PauseSwitchScript.LoopCnt = 0;
					//ボタンを押せるようにする
					obj.GetComponent<CanvasGroup>().alpha=0.5f;
					obj.GetComponent<CanvasGroup>().interactable=true;
					
				}

			}

			break;

			//あもちゃんふくがぬれた
		case "01_13" :

			//SEを鳴らす
			sp.PlaySEs ("s01_13");
			//ヴォイスを鳴らす
			sp.PlayVo ("074");


			break;

			//服取り替
		case "01_14" :

			//SEを鳴らす
			sp.PlaySEs ("s01_14");

			//ヴォイスを鳴らす
			sp.PlayVo ("075");


			break;

			//アバタースポットで喜ぶ
		case "01_15" :


			//ヴォイスを鳴らす
			sp.PlayVo ("076");


			break;
		}
	}
}
