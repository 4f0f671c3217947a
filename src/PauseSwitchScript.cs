using UnityEngine;

/// <summary>
/// On each chapter object beside its Animator: counts the passes of a looping clip and sets the
/// look for the Blind and Rancel settings.
/// </summary>
public class PauseSwitchScript : MonoBehaviour {

	/// <summary>
	/// Passes of the current looping clip; the Voice scripts pick their line by it and reset it.
	/// </summary>
	public static int LoopCnt;
	public static int Last;

	// A chapter opens in the saved look.
	void Start () {
		FadeManager fm = FadeManager.Instance;
		Look ((fm.Blind != 0 ? 1 : 0) + (fm.Rancel != 0 ? 2 : 0));
		GetComponent<Animator> ().SetInteger ("scat", fm.Scat);
	}

	/// <summary>
	/// Called by the Animator's event at the end of each pass of a looping clip.
	/// </summary>
	public void LoopCount () {
		LoopCnt++;
	}

	public void Normal () {
		Look (0);
	}

	public void Face () {
		Look (1);
	}

	public void Rancel () {
		Look (2);
	}

	public void BRancel () {
		Look (3);
	}

	// Blind adds 1 and Rancel 2, as live2dStart gives Utage's "blind".
	void Look (int blind) {
		GetComponent<Animator> ().SetInteger ("blind", blind);
	}
}
