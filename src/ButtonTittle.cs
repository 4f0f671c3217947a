using UnityEngine;
using UnityEngine.UI;

public class ButtonTittle : MonoBehaviour {

	public int chapterNum;

	// Use this for initialization
	void Start () {
		// Chapter 0 hides the title button and makes it unclickable.
		if (chapterNum == 0) {
			this.gameObject.GetComponent<CanvasGroup> ().alpha = 0.0f;
			this.gameObject.GetComponent<CanvasGroup> ().interactable = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
