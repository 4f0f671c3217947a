/*
 * On scene start, turns ButtonClick.chapNo into a two-digit chapter label and jumps the Utage
 * engine to the scenario of that name. Every frame after that, it copies the FadeManager's Blind
 * and Rancel state into the engine's "blind" parameter.
 */
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.UI;

using Utage;

	public class live2dStart : MonoBehaviour
	{
		public AdvEngine engine;
		AdvEngine Engine { get { return engine ?? (engine = FindObjectOfType<AdvEngine>()); } }

		// Use this for initialization
		void Start()
		{

			// Only chapNo 2 to 8 are mapped; any other value leaves ButtonClick.chapter as it was.
			if (ButtonClick.chapNo == 2)
			{
				ButtonClick.chapter = "02";
			}          
			if (ButtonClick.chapNo == 3)
			{
				ButtonClick.chapter = "03";
			}
			if (ButtonClick.chapNo == 4)
			{
				ButtonClick.chapter = "04";
			}
			if (ButtonClick.chapNo == 5)
			{
				ButtonClick.chapter = "05";
			}
			if (ButtonClick.chapNo == 6)
			{
				ButtonClick.chapter = "06";
			}
			if (ButtonClick.chapNo == 7)
			{
				ButtonClick.chapter = "07";
			}
			if (ButtonClick.chapNo == 8)
			{
				ButtonClick.chapter = "08";
			}

			Debug.Log("chapter" + ButtonClick.chapNo + " : " + ButtonClick.chapter);

			Engine.JumpScenario(ButtonClick.chapter);
		}

		void Update()
		{
			// Blind 1 with Rancel 0 gives 1, and Blind 1 with any other Rancel gives 3. Any other
			// Blind gives 0 with Rancel 0, or 2 otherwise.
			if(GameObject.Find("FadeManager").GetComponent<FadeManager>().Blind == 1)
			{
				if(GameObject.Find("FadeManager").GetComponent<FadeManager>().Rancel == 0)
				{
					Engine.Param.TrySetParameter("blind",1);
				}
				else{
					Engine.Param.TrySetParameter("blind",3);
				}
			}
			else{
				if(GameObject.Find("FadeManager").GetComponent<FadeManager>().Rancel == 0)
				{
					Engine.Param.TrySetParameter("blind",0);
				}
				else{
					Engine.Param.TrySetParameter("blind",2);
				}
			}
		}
	}
