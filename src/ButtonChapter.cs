using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chapter buttons exist only when the chapter screen was entered through ButtonChapter, which sets
/// mode to 1.
/// </summary>
public class ButtonChapter : MonoBehaviour {

	public int chapterNum;

	// Use this for initialization
	void Start () {
		if (ButtonClick.mode != 1) {
			this.gameObject.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
