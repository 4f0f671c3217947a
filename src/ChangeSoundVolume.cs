/*
 * Links the BGM, SE and voice sliders to the CRI Atom category volumes, with each slider value ten
 * times its volume. Start reads each category volume into its slider (0.7 shows as 7), and the cnf
 * handlers divide by 10 again to apply the value and save it in PlayerPrefs. The two play handlers
 * stop the current effect or voice before playing a sample.
 */
using UnityEngine;

using UnityEngine.UI;


public class ChangeSoundVolume : MonoBehaviour {

	private Slider sliderB;
	private Slider sliderS;
	private Slider sliderV;
	private SoundPlayer sp;

	void Start () {
		sliderB = GameObject.Find("SliderBGM").GetComponent<Slider>();
		sliderB.value = CriAtom.GetCategoryVolume ("BGM")*10;

		sliderS = GameObject.Find("SliderSE").GetComponent<Slider>();
		sliderS.value = CriAtom.GetCategoryVolume ("SE")*10;

		sliderV = GameObject.Find("SliderVOICE").GetComponent<Slider>();
		sliderV.value = CriAtom.GetCategoryVolume ("VOICE")*10;

	}

	public void cnfBGMVolume(float val){
		CriAtom.SetCategoryVolume ("BGM", val/10);
		PlayerPrefs.SetFloat ("BGMVolume", val / 10);
	}

	public void cnfSEVolume(float val){		
		CriAtom.SetCategoryVolume ("SE", val/10);
		PlayerPrefs.SetFloat ("SEVolume", val / 10);
	}

	public void cnfVoVolume(float val){
		CriAtom.SetCategoryVolume ("VOICE", val/10);		
		PlayerPrefs.SetFloat ("VoVolume", val / 10);
	}

	public void cnfSEPlay(){
		sp = GameObject.Find ("Sound").GetComponent<SoundPlayer> ();
		sp.StopSE ();
		sp.PlaySE ("enter");		
	}

	public void cnfVoPlay(){
		sp = GameObject.Find ("Sound").GetComponent<SoundPlayer> ();
		sp.StopVote ();
		sp.PlayVoTest ("007");	
	}
}
