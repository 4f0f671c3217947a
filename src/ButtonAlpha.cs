/*
 * Hover highlight by CanvasGroup alpha: entering lights the named object to 1 unless it is hidden
 * at 0, and leaving dims it from 1 to 0.3.
 */
using UnityEngine;

public class ButtonAlpha : MonoBehaviour {
	
	GameObject obj;


	public void ButtonEnter(string aaa)
	{
		obj = GameObject.Find (aaa);

		if (obj.GetComponent<CanvasGroup> ().alpha != 0.0f) {
			obj.GetComponent<CanvasGroup> ().alpha = 1.0f;
		}
	}

	public void ButtonExit(string aaa)
	{
		obj = GameObject.Find (aaa);

		if (obj.GetComponent<CanvasGroup> ().alpha == 1.0f) {
			obj.GetComponent<CanvasGroup> ().alpha = 0.3f;
		}
	}
}
