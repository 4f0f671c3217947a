using UnityEngine;

/// <summary>
/// Plays BGM, button sounds, scene sound effects and chapter voices through CRI, each on a source
/// of its own, so that pausing or stopping one leaves the others.
/// </summary>
public class SoundPlayer : MonoBehaviour {

	/// <summary>
	/// The voice cue sheet, set by the chapter's Voice script.
	/// </summary>
	public static string VoSheetName;
	/// <summary>
	/// 1 while the chapter voice plays, as of the last frame.
	/// </summary>
	public static int Playing;
	CriAtomSource bgm;
	CriAtomSource se;
	CriAtomSource ses;
	CriAtomSource vo;
	CriAtomSource voTest;

	// Made here rather than in Start, because BGMplay plays from its own Start on this object.
	void Awake () {
		bgm = Source ("BGM");
		se = Source ("SE");
		ses = Source ("SE");
		vo = Source (VoSheetName);
		voTest = Source (VoSheetName);
	}

	// Puts back the volumes that ChangeSoundVolume saved.
	void Start () {
		Restore ("BGMVolume", "BGM");
		Restore ("SEVolume", "SE");
		Restore ("VoVolume", "VOICE");
	}

	void Update () {
		Playing = vo.status == CriAtomSource.Status.Playing ? 1 : 0;
	}

	CriAtomSource Source (string cueSheet) {
		CriAtomSource source = gameObject.AddComponent<CriAtomSource> ();
		source.cueSheet = cueSheet;
		return source;
	}

	void Restore (string key, string category) {
		if (PlayerPrefs.HasKey (key)) {
			CriAtom.SetCategoryVolume (category, PlayerPrefs.GetFloat (key));
		}
	}

	public void PlayBGM (string name) {
		bgm.Play (name);
	}

	public void StopBGM () {
		bgm.Stop ();
	}

	public void PlaySE (string name) {
		se.Play (name);
	}

	public void StopSE () {
		se.Stop ();
	}

	public void PlaySEs (string name) {
		ses.Play (name);
	}

	public void PauseSEs () {
		ses.Pause (true);
	}

	public void ResumeSEs () {
		ses.Pause (false);
	}

	public void PlayVo (string id) {
		vo.cueSheet = VoSheetName;
		vo.Play (id);
	}

	public void PauseVo () {
		vo.Pause (true);
	}

	public void ResumeVo () {
		vo.Pause (false);
	}

	public void PlayVoTest (string id) {
		voTest.cueSheet = VoSheetName;
		voTest.Play (id);
	}

	public void StopVote () {
		voTest.Stop ();
	}
}
