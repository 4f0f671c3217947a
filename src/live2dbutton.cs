/*
 * Button handlers that store the chosen chapter in ButtonClick's static fields and load the next
 * scene through FadeManager with a one-second fade. When ButtonClick.mode is 0, every chapter
 * button goes to the talk scene; otherwise it loads the scene named after the chapter. A scenario
 * command can also request a scene change through NextScene.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;

using Utage;
	[AddComponentMenu("Utage/ADV/Examples/SendMessageByName")]
	public class live2dbutton : MonoBehaviour
	{
		/// <summary>
		/// Optional inspector reference; when it is null, the Engine property falls back to the
		/// first AdvEngine found in the scene.
		/// </summary>
		public AdvEngine engine;
		AdvEngine Engine { get { return engine ?? (engine = FindObjectOfType<AdvEngine>()); } }

		/// <summary>
		/// Sets both chapter and chapNo. For example, with mode 0 BtClick2 stores "02" and 2 and
		/// loads "talk"; with any other mode it loads scene "02".
		/// </summary>
		public void BtClick2()
		{
			ButtonClick.chapter = "02";
			ButtonClick.chapNo = 2;
			Debug.Log("chapterSet : "+ButtonClick.chapNo);
            
			if(ButtonClick.mode == 0)
			{
				FadeManager.Instance.LoadScene("talk", 1f);
			}
			else
			{
				FadeManager.Instance.LoadScene("02", 1f);
			}
		}

		public void BtClick3()
		{
			ButtonClick.chapter = "03";
			ButtonClick.chapNo = 3;
			Debug.Log("chapterSet : "+ButtonClick.chapNo);
            
			if(ButtonClick.mode == 0)
			{
				FadeManager.Instance.LoadScene("talk", 1f);
			}
			else
			{
				FadeManager.Instance.LoadScene("03", 1f);
			}
		}

		public void BtClick4()
		{
			ButtonClick.chapter = "04";
			ButtonClick.chapNo = 4;
			Debug.Log("chapterSet : "+ButtonClick.chapNo);
			 
			if(ButtonClick.mode == 0)
			{
				FadeManager.Instance.LoadScene("talk", 1f);
			}
			else
			{
				FadeManager.Instance.LoadScene("04", 1f);
			}
            
		}

		public void BtClick5()
		{
			ButtonClick.chapter = "05";
			ButtonClick.chapNo = 5;
			Debug.Log("chapterSet : "+ButtonClick.chapNo);

			if(ButtonClick.mode == 0)
			{
				FadeManager.Instance.LoadScene("talk", 1f);
			}
			else
			{
				FadeManager.Instance.LoadScene("05", 1f);
			}
            
		}

		public void BtClick6()
		{
			ButtonClick.chapter = "06";
			ButtonClick.chapNo = 6;
			Debug.Log("chapterSet : "+ButtonClick.chapNo);

			if(ButtonClick.mode == 0)
			{
				FadeManager.Instance.LoadScene("talk", 1f);
			}
			else
			{
				FadeManager.Instance.LoadScene("06", 1f);
			}
            
		}
        
		public void BtClick7()
		{
			ButtonClick.chapter = "07";
			ButtonClick.chapNo = 7;
			Debug.Log("chapterSet : "+ButtonClick.chapNo);

			if(ButtonClick.mode == 0)
			{
				FadeManager.Instance.LoadScene("talk", 1f);
			}
			else
			{
				FadeManager.Instance.LoadScene("07", 1f);
			}
            
		}
        
		public void BtClick8()
		{
			ButtonClick.chapter = "08";
			ButtonClick.chapNo = 8;
			Debug.Log("chapterSet : "+ButtonClick.chapNo);

			if(ButtonClick.mode == 0)
			{
				FadeManager.Instance.LoadScene("talk", 1f);
			}
			else
			{
				FadeManager.Instance.LoadScene("08", 1f);
			}
            
		}

		/// <summary>
		/// Resets only the chapter label to "00"; chapNo keeps the last chapter number.
		/// </summary>
		public void BtClickTittle()
		{
			ButtonClick.chapter = "00";
			FadeManager.Instance.LoadScene("title", 1f);
		}

		// カスタムコマンドを作る
		void NextScene(AdvCommandSendMessageByName command)
		{
			//文字列での指定が可能
			string scene = command.ParseCellOptional<string>(AdvColumnName.Arg3, "arg3");

			Debug.Log("command : "+scene);

			// The scene name comes from the Arg3 column of the scenario command, with "arg3" as
			// the fallback, and it loads with the same one-second fade as the buttons.
			FadeManager.Instance.LoadScene(scene, 1f);
		}
	}
