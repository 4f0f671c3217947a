/*
 * Steps through a three-page sequence of panels on one canvas, with AfterCnt as the page number.
 * NextAfter and BackAfter both branch on the current page to fade in or out the panels, the Back
 * and Next buttons and four banner groups, then move the count by one, so the two must stay mirror
 * images of each other. Start sets up page 1, Update lets Return, keypad Enter or Space act as
 * Next, and Banner opens an external page chosen by the banner's name.
 */
using UnityEngine;

public class AfterClick : MonoBehaviour {

	GameObject obj;
	GameObject obj2;
	/// <summary>
	/// Current page, 1 to 3 in normal use; it is public, but Start resets it to 1 whatever the
	/// Inspector holds.
	/// </summary>
	public int AfterCnt = 1;

	/// <summary>
	/// Page 1 layout: Back is invisible and not interactable, while every banner is half visible,
	/// interactable and blocking raycasts so it can be clicked.
	/// </summary>
	void Start () {
		AfterCnt = 1;
		GameObject.Find("Canvas/ButtonA_Back").GetComponent<CanvasGroup> ().alpha = 0.0f;
		GameObject.Find("Canvas/ButtonA_Back").GetComponent<CanvasGroup> ().interactable = false;

		GameObject.Find("Canvas/Banner1").GetComponent<CanvasGroup> ().alpha = 0.5f;
		GameObject.Find("Canvas/Banner1").GetComponent<CanvasGroup> ().interactable = true;
		GameObject.Find("Canvas/Banner1").GetComponent<CanvasGroup> ().blocksRaycasts = true;

		GameObject.Find("Canvas/Banner2").GetComponent<CanvasGroup> ().alpha = 0.5f;
		GameObject.Find("Canvas/Banner2").GetComponent<CanvasGroup> ().interactable = true;
		GameObject.Find("Canvas/Banner2").GetComponent<CanvasGroup> ().blocksRaycasts = true;												

		GameObject.Find("Canvas/Banner3").GetComponent<CanvasGroup> ().alpha = 0.5f;
		GameObject.Find("Canvas/Banner3").GetComponent<CanvasGroup> ().interactable = true;
		GameObject.Find("Canvas/Banner3").GetComponent<CanvasGroup> ().blocksRaycasts = true;	

		GameObject.Find("Canvas/Banner4").GetComponent<CanvasGroup> ().alpha = 0.5f;
		GameObject.Find("Canvas/Banner4").GetComponent<CanvasGroup> ().interactable = true;
		GameObject.Find("Canvas/Banner4").GetComponent<CanvasGroup> ().blocksRaycasts = true;	
	}
	/// <summary>
	/// Applies the change out of the current page, then adds one. From 1, Panel2 appears, Back
	/// shows at half alpha and the banners are hidden and stop blocking raycasts, leaving the count
	/// at 2; from 2, Panel3 appears and Next is hidden, leaving 3.
	/// </summary>
	public void NextAfter(){
		switch(AfterCnt){
		case 1:
			GameObject.Find("Canvas/Panel2").GetComponent<CanvasGroup>().alpha = 1.0f;
			GameObject.Find("Canvas/Panel2").GetComponent<CanvasGroup>().interactable = true;
			GameObject.Find("Canvas/ButtonA_Back").GetComponent<CanvasGroup>().alpha = 0.5f;
			GameObject.Find("Canvas/ButtonA_Back").GetComponent<CanvasGroup> ().interactable = true;

			GameObject.Find("Canvas/Banner1").GetComponent<CanvasGroup> ().alpha = 0.0f;
			GameObject.Find("Canvas/Banner1").GetComponent<CanvasGroup> ().interactable = false;
			GameObject.Find("Canvas/Banner1").GetComponent<CanvasGroup> ().blocksRaycasts = false;

			GameObject.Find("Canvas/Banner2").GetComponent<CanvasGroup> ().alpha = 0.0f;
			GameObject.Find("Canvas/Banner2").GetComponent<CanvasGroup> ().interactable = false;
			GameObject.Find("Canvas/Banner2").GetComponent<CanvasGroup> ().blocksRaycasts = false;												

			GameObject.Find("Canvas/Banner3").GetComponent<CanvasGroup> ().alpha = 0.0f;
			GameObject.Find("Canvas/Banner3").GetComponent<CanvasGroup> ().interactable = false;
			GameObject.Find("Canvas/Banner3").GetComponent<CanvasGroup> ().blocksRaycasts = false;

			GameObject.Find("Canvas/Banner4").GetComponent<CanvasGroup> ().alpha = 0.0f;
			GameObject.Find("Canvas/Banner4").GetComponent<CanvasGroup> ().interactable = false;
			GameObject.Find("Canvas/Banner4").GetComponent<CanvasGroup> ().blocksRaycasts = false;	
			break;
		case 2:
			GameObject.Find("Canvas/Panel3").GetComponent<CanvasGroup>().alpha = 1.0f;
			GameObject.Find("Canvas/Panel3").GetComponent<CanvasGroup>().interactable = true;
			GameObject.Find("Canvas/ButtonA_Next").GetComponent<CanvasGroup>().alpha = 0.0f;
			GameObject.Find("Canvas/ButtonA_Next").GetComponent<CanvasGroup> ().interactable = false;
			break;
		// On the last page nothing changes: this decrement cancels the increment after the switch,
		// so pressing Next at 3 keeps the count at 3.
		case 3:
			AfterCnt--;
			break;
		}
			AfterCnt++;
			Debug.Log("AfterCnt = " + AfterCnt);			
	}
	/// <summary>
	/// Undoes the step NextAfter made into the current page, then subtracts one. From 2 it hides
	/// Panel2 and Back and puts the banners back in the same state Start gives them; from 3 it
	/// hides Panel3 and brings Next back at half alpha, leaving the count at 2.
	/// </summary>
	public void BackAfter(){
		
		switch (AfterCnt){
		case 2:
			GameObject.Find("Canvas/Panel2").GetComponent<CanvasGroup>().alpha = 0.0f;
			GameObject.Find("Canvas/Panel2").GetComponent<CanvasGroup>().interactable = false;
			GameObject.Find("Canvas/ButtonA_Back").GetComponent<CanvasGroup>().alpha = 0.0f;
			GameObject.Find("Canvas/ButtonA_Back").GetComponent<CanvasGroup> ().interactable = false;

			GameObject.Find("Canvas/Banner1").GetComponent<CanvasGroup> ().alpha = 0.5f;
			GameObject.Find("Canvas/Banner1").GetComponent<CanvasGroup> ().interactable = true;
			GameObject.Find("Canvas/Banner1").GetComponent<CanvasGroup> ().blocksRaycasts = true;

			GameObject.Find("Canvas/Banner2").GetComponent<CanvasGroup> ().alpha = 0.5f;
			GameObject.Find("Canvas/Banner2").GetComponent<CanvasGroup> ().interactable = true;
			GameObject.Find("Canvas/Banner2").GetComponent<CanvasGroup> ().blocksRaycasts = true;												

			GameObject.Find("Canvas/Banner3").GetComponent<CanvasGroup> ().alpha = 0.5f;
			GameObject.Find("Canvas/Banner3").GetComponent<CanvasGroup> ().interactable = true;
			GameObject.Find("Canvas/Banner3").GetComponent<CanvasGroup> ().blocksRaycasts = true;	

			GameObject.Find("Canvas/Banner4").GetComponent<CanvasGroup> ().alpha = 0.5f;
			GameObject.Find("Canvas/Banner4").GetComponent<CanvasGroup> ().interactable = true;
			GameObject.Find("Canvas/Banner4").GetComponent<CanvasGroup> ().blocksRaycasts = true;	
			break;
		case 3:
			GameObject.Find("Canvas/Panel3").GetComponent<CanvasGroup>().alpha = 0.0f;
			GameObject.Find("Canvas/Panel3").GetComponent<CanvasGroup>().interactable = false;
			GameObject.Find("Canvas/ButtonA_Next").GetComponent<CanvasGroup>().alpha = 0.5f;
			GameObject.Find("Canvas/ButtonA_Next").GetComponent<CanvasGroup> ().interactable = true;
			break;
		}
		AfterCnt--;
		Debug.Log("AfterCnt = " + AfterCnt);
	}

	/// <summary>
	/// Keyboard shortcut for Next; GetKeyDown fires once per press, so holding a key advances only
	/// one page.
	/// </summary>
	void Update () {
		if(Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Space)){
			NextAfter();
		}		
	}

	/// <summary>
	/// Called with the banner's name; each of the four names opens its own external page through
	/// Application.OpenURL, and any other string does nothing.
	/// </summary>
	public void Banner(string aaa)
	{
		switch(aaa){
		case "Banner1":
			Application.OpenURL("http://banner-one.example/");
			break;
		case "Banner2":
			Application.OpenURL("http://banner-two.example/");
			break;
		case "Banner3":
			Application.OpenURL("http://banner-three.example/");
			break;
		case "Banner4":
			Application.OpenURL("http://banner-four.example/");
			break;
		}
	}

}
