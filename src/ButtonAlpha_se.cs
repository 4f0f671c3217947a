/*
 * Hover highlight with sound: entering plays the "pon" effect through the SoundPlayer on the
 * object named Sound and lights the named object to alpha 1 unless it is hidden at 0, and leaving
 * dims it from 1 to 0.5.
 */
using UnityEngine;


public class ButtonAlpha_se : MonoBehaviour {
	
	GameObject obj;
	private SoundPlayer sp;

	public void ButtonEnter(string aaa)
	{

		obj = GameObject.Find (aaa);
		sp = GameObject.Find("Sound").GetComponent<SoundPlayer>();
		sp.PlaySE ("pon");

		obj = GameObject.Find (aaa);

		if (obj.GetComponent<CanvasGroup> ().alpha != 0.0f) {
			obj.GetComponent<CanvasGroup> ().alpha = 1.0f;
		}

	}

	public void ButtonExit(string aaa)
	{
		obj = GameObject.Find (aaa);

		if (obj.GetComponent<CanvasGroup> ().alpha == 1.0f) {
			obj.GetComponent<CanvasGroup> ().alpha = 0.5f;
		}
	}
}
