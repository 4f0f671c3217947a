using UnityEngine;

/// <summary>
/// Starts the named BGM once when the object starts, using the SoundPlayer on the same object.
/// </summary>
public class BGMplay : MonoBehaviour {

	private SoundPlayer sp;
	public string bgm;
	// Use this for initialization
	void Start () {
		sp = this.gameObject.GetComponent<SoundPlayer>();
		sp.PlayBGM(bgm);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
