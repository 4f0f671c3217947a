/*
 * Central click handler for menu, chapter-select, config and help buttons: each button calls
 * BClick, which branches on the name of its own GameObject. Chapter and title buttons disable
 * themselves, play an effect, stop music and fade to another scene, while the config, help and
 * after screens are loaded additively and closed by their back buttons. The static fields survive
 * scene loads and carry the chosen chapter and menu mode between scenes. The config toggles keep
 * their on/off state in their own CanvasGroup alpha and in PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Utage;



public class ButtonClick : MonoBehaviour {

	/// <summary>
	/// Name of the current chapter scene and of the object holding its PauseSwitchScript; being
	/// static, it survives scene loads.
	/// </summary>
	public static string chapter = "00";
	/// <summary>
	/// The ButtonChapter case sets 1, the title and start cases set 0; the ButtonChapter component
	/// deactivates its object unless this is 1.
	/// </summary>
	public static int mode;
	public static int  chapNo;
	private ButtonChange btn;
	SoundPlayer sp;
	PauseSwitchScript pss;
	FadeManager fm;
	GameObject obj;
	GameObject refObj;
	public AdvEngine engine;

	//アドベンチャー
	public static int Debugmode;
	static Dictionary<string, int> ih;
	/// <summary>
	/// Looks up an AdvEngine in the scene on first use and caches it in engine.
	/// </summary>
	AdvEngine Engine 
	{
		get 
		{ 
			return engine ?? (engine = FindObjectOfType<AdvEngine> ()); 
		} 
	}

	/// <summary>
	/// All lookups run on every click, so the Sound and FadeManager objects, and the chapter object
	/// or "00", must exist in the loaded scenes.
	/// </summary>
	public void BClick() {	
		refObj = GameObject.Find ("Sound");
		sp = refObj.GetComponent<SoundPlayer>();
		if (GameObject.Find (chapter)) {
			pss = GameObject.Find(chapter).GetComponent<PauseSwitchScript> ();
		} else {
			pss = GameObject.Find ("00").GetComponent<PauseSwitchScript> ();//開始時
		}
		fm = GameObject.Find ("FadeManager").GetComponent<FadeManager> ();
		// Branches on this button's own GameObject name, so renaming a button in the scene changes
		// which case runs.
		switch (transform.name) {
		// Disabling the Button first stops a second click from starting another load during the
		// one-second fade.
		case "Button01":
			//ボタンを無効化
			GameObject.Find("Canvas/Button01").GetComponent<Button>().enabled = false;
			Debug.Log("Button01");
			chapter = "01";
			// button音を鳴らす.
			sp.PlaySE("button");

			// Titleまで止める
			sp.StopBGM();
			FadeManager.Instance.LoadScene("01", 1.0f);
			break;
		case "Button02":
			//ボタンを無効化
			GameObject.Find("Canvas/Button02").GetComponent<Button>().enabled = false;

			chapter = "02";
			Debug.Log("Button02");
			// button音を鳴らす.
			sp.PlaySE("button");
			
			// Titleまで止める
			sp.StopBGM();
			FadeManager.Instance.LoadScene("02", 1.0f);
			break;
		case "Button03":
			//ボタンを無効化
			GameObject.Find("Canvas/Button03").GetComponent<Button>().enabled = false;

			chapter = "03";
			Debug.Log("Button03");
			// button音を鳴らす.
			sp.PlaySE("button");
			
			// Titleまで止める
			sp.StopBGM();
			FadeManager.Instance.LoadScene("03", 1.0f);
			break;
		case "Button04":
			//ボタンを無効化
			GameObject.Find("Canvas/Button04").GetComponent<Button>().enabled = false;

			chapter = "04";
			Debug.Log("Button04");
			// button音を鳴らす.
			sp.PlaySE("button");
			
			// Titleまで止める
			sp.StopBGM();
			FadeManager.Instance.LoadScene("04", 1.0f);
			break;
		case "Button05":
			//ボタンを無効化
			GameObject.Find("Canvas/Button05").GetComponent<Button>().enabled = false;

			chapter = "05";
			Debug.Log("Button05");
			// button音を鳴らす.
			sp.PlaySE("button");
			
			// Titleまで止める
			sp.StopBGM();
			FadeManager.Instance.LoadScene("05", 1.0f);
			break;
		case "Button06":
			//ボタンを無効化
			GameObject.Find("Canvas/Button06").GetComponent<Button>().enabled = false;

			chapter = "06";
			Debug.Log("Button06");
			// button音を鳴らす.
			sp.PlaySE("button");
			
			// Titleまで止める
			sp.StopBGM();
			FadeManager.Instance.LoadScene("06", 1.0f);
			break;
		case "Button07":
			//ボタンを無効化
			GameObject.Find("Canvas/Button07").GetComponent<Button>().enabled = false;

			chapter = "07";
			Debug.Log("Button07");
			// button音を鳴らす.
			sp.PlaySE("button");
			
			// Titleまで止める
			sp.StopBGM();
			FadeManager.Instance.LoadScene("07", 1.0f);
			break;
		case "ButtonTitle":
			//ボタンを無効化
			GameObject.Find("Canvas/ButtonTitle").GetComponent<Button>().enabled = false;

			chapter = "00";
			Debug.Log("ButtonTitle");
			mode = 0;
			// button音を鳴らす.
			sp.PlaySE("button");

			sp.StopBGM();
			// Config sets timeScale to 0, so leaving for the title puts it back to 1 before the
			// next scene starts.
			Time.timeScale = 1f;
			FadeManager.Instance.LoadScene("title", 1.0f);
			break;
		case "ButtonChapter":
			//ボタンを無効化
			GameObject.Find("Canvas/ButtonChapter").GetComponent<Button>().enabled = false;

			Debug.Log("ButtonChapter");
			mode = 1;			
			// button音を鳴らす.
			sp.PlaySE("button");

			sp.StopBGM();
			Time.timeScale = 1f;
			FadeManager.Instance.LoadScene("chapter", 1.0f);
			break;			
		case "ButtonConfig":			
			Debug.Log("ButtonConfig");			
			// button音を鳴らす.
			sp.PlaySE("button");
			sp.PauseVo();
			sp.PauseSEs();
			// Pauses voice, effects and game time while the config scene is layered on top;
			// ButtonCBack resumes all three.
			Time.timeScale = 0f;
			SceneManager.LoadScene("config", LoadSceneMode.Additive);			
			break;
		case "ButtonHelp":
			Debug.Log("ButtonHelp");
			// button音を鳴らす.
			sp.PlaySE("button");
			SceneManager.LoadScene("help", LoadSceneMode.Additive);
			break;
		case "ButtonHelpC":
			Debug.Log("ButtonHelp");
			// button音を鳴らす.
			sp.PlaySE("button");
			SceneManager.LoadScene("help", LoadSceneMode.Additive);
			break;
		case "ButtonAfter":
			Debug.Log("ButtonAfter");
			
			// button音を鳴らす.
			sp.PlaySE("button");
			SceneManager.LoadScene("After", LoadSceneMode.Additive);
			break;
		case "ButtonEnq":
			Debug.Log("ButtonEnq");
			
			// button音を鳴らす.
			sp.PlaySE("button");
			Application.OpenURL("http://survey.example/enq/wl-enq/enq.cgi?id=idol");
			break;
		case "ButtonCBack":			
			Debug.Log("ButtonCBack");
			// button音を鳴らす.
			sp.PlaySE("cancel");
			// Picks the pose to restore from the two settings: Blind 0 gives Normal or, with
			// Rancel 1, Rancel; Blind 1 gives Face or, with Rancel 1, BRancel.
			if(fm.Blind == 0){					
				if(fm.Rancel == 0){
					pss.Normal();
				} else {
					pss.Rancel();
				}
			} else {
				if(fm.Rancel == 0){
					pss.Face();
				} else {
					pss.BRancel();
				}
			}
			// Unloads the overlay, then resumes voice, effects and time, reversing what
			// ButtonConfig paused.
			SceneManager.UnloadSceneAsync("config");	
			Resources.UnloadUnusedAssets();			
			sp.ResumeVo();
			sp.ResumeSEs();			
			Time.timeScale = 1f;
			break;
		case "ButtonHBack":
			Debug.Log("ButtonHBack");
			// button音を鳴らす.
			sp.PlaySE("cancel");

			SceneManager.UnloadSceneAsync("help");
			Resources.UnloadUnusedAssets();
			break;

		case "ButtonABack":
			Debug.Log("ButtonABack");
			// button音を鳴らす.
			sp.PlaySE("cancel");			
			
			SceneManager.UnloadSceneAsync("after");
			Resources.UnloadUnusedAssets();
			break;

		// Screen and Window act as a radio pair: the chosen one goes to full alpha and the other
		// to 0.5.
		case "ButtonScreen":
			Debug.Log("ButtonScreen");
			// button音を鳴らす.
			sp.PlaySE("button");

			obj = GameObject.Find("Canvas/ButtonWindow");

			GetComponent<CanvasGroup> ().alpha = 1.0f;//fullsc
			obj.GetComponent<CanvasGroup>().alpha = 0.5f;//window

			Screen.fullScreen = true;			
			break;
		case "ButtonWindow":
			Debug.Log("ButtonWindow");
			// button音を鳴らす.
			sp.PlaySE("button");
			
			obj = GameObject.Find("Canvas/ButtonScreen");
			
			GetComponent<CanvasGroup> ().alpha = 1.0f;//window
			obj.GetComponent<CanvasGroup>().alpha = 0.5f;//fullsc
			
			Screen.fullScreen = false;
			break;
		// Own alpha is the toggle state, with 1 meaning on. A click at 1 drops it to 0.5 and
		// stores 0 in fm.Blind and PlayerPrefs; any other alpha lights it to 1 and stores 1.
		case "ButtonBlind":
			Debug.Log("ButtonBlind");
			// button音を鳴らす.
			sp.PlaySE("button");
			if(GetComponent<CanvasGroup>().alpha == 1f){
				GetComponent<CanvasGroup>().alpha = 0.5f;
				fm.Blind = 0;
				PlayerPrefs.SetInt("Blind",0);

			} else {
				GetComponent<CanvasGroup>().alpha = 1f;
				fm.Blind = 1;
				PlayerPrefs.SetInt("Blind",1);
			}
			break;
		case "ButtonRancel":
			Debug.Log("ButtonRancel");
			// button音を鳴らす.
			sp.PlaySE("button");
			if(GetComponent<CanvasGroup>().alpha == 1f){
				GetComponent<CanvasGroup>().alpha = 0.5f;
				fm.Rancel = 0;
				PlayerPrefs.SetInt("Rancel",0);
			} else {
				GetComponent<CanvasGroup>().alpha = 1f;
				fm.Rancel = 1;
				PlayerPrefs.SetInt("Rancel",1);
			}			
			break;
		// Same alpha toggle, which also passes the value to the scat parameter of the Animator on
		// the PauseSwitchScript object.
		case "ButtonSca":
			Debug.Log("ButtonSca");
			// button音を鳴らす.
			sp.PlaySE("button");
			if(GetComponent<CanvasGroup>().alpha == 1f){
				GetComponent<CanvasGroup>().alpha = 0.5f;
				fm.Scat = 0;
				pss.GetComponent<Animator>().SetInteger("scat",0);
				PlayerPrefs.SetInt("Scat",0);
			} else {
				GetComponent<CanvasGroup>().alpha = 1f;
				fm.Scat = 1;
				pss.GetComponent<Animator>().SetInteger("scat",1);
				PlayerPrefs.SetInt("Scat",1);
			}			
			break;
		// Starts a fresh run by resetting mode, chapter and chapNo before the talk scene loads.
		case "StartButton":
			//ボタンを無効化
			GameObject.Find("Canvas/StartButton").GetComponent<Button>().enabled = false;

			Debug.Log("StartButton");
			sp.PlaySE("enter");
			sp.StopBGM();
			mode = 0;
			chapter = "00";
			chapNo = 0;
			FadeManager.Instance.LoadScene("talk", 1.0f);
			break;
		case "ButtonEnd":
			//ボタンを無効化
			GameObject.Find("Canvas/ButtonEnd").GetComponent<Button>().enabled = false;

			Debug.Log("ButtonEnd");
			// button音を鳴らす.
			sp.PlaySE("button");
			
			// Titleまで止める
			sp.StopBGM();
			Application.Quit();
			break;
		// Any other button name only logs.
		default:
			Debug.Log("not");
			break;
		}
	}
}
