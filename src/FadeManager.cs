using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Changes scene behind a fade to black and keeps the Blind, Rancel and Scat settings. Kept across
/// scene loads. Nothing renders the fade; fadeAlpha is what the frames move.
/// </summary>
public class FadeManager : MonoBehaviour {

	public static FadeManager Instance;
	public int Blind;
	public int Rancel;
	public int Scat;
	public float fadeAlpha;
	public bool isFading;
	string nextScene;
	float interval;
	float time;

	void Awake () {
		Instance = this;
		DontDestroyOnLoad (gameObject);
	}

	// ButtonClick saves the settings as it sets them.
	void Start () {
		Blind = PlayerPrefs.GetInt ("Blind");
		Rancel = PlayerPrefs.GetInt ("Rancel");
		Scat = PlayerPrefs.GetInt ("Scat");
	}

	/// <summary>
	/// Fades out over interval seconds, loads the scene, then fades back in over interval.
	/// </summary>
	public void LoadScene (string scene, float interval) {
		nextScene = scene;
		this.interval = interval;
		time = 0;
		isFading = true;
	}

	// Counts scaled time, so a fade waits while the time scale is 0.
	void Update () {
		if (!isFading) {
			return;
		}
		time += Time.deltaTime;
		float t = time < interval ? time / interval : 1f;
		fadeAlpha = nextScene != null ? t : 1f - t;
		if (t < 1f) {
			return;
		}
		time = 0;
		if (nextScene != null) {
			string scene = nextScene;
			nextScene = null;
			SceneManager.LoadScene (scene);
		} else {
			isFading = false;
		}
	}
}
