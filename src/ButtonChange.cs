/*
 * Swaps a button's Image sprite on hover, keyed by the GameObject name the button's event passes
 * in. ButtonEnter plays the "pon" effect through the SoundPlayer on the object named Sound and
 * sets the plain sprite of the matching pair, and ButtonExit sets the _e sprite of the same pair
 * without sound. Each sprite pair must be assigned in the Inspector for every name the scene
 * passes.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonChange : MonoBehaviour {
	
	GameObject obj;
	GameObject refObj;

	/// <summary>
	/// Sprites come in pairs: the plain one is shown while the pointer is over the button, the _e
	/// one after it leaves.
	/// </summary>
	public Sprite StartSprite;
	public Sprite StartSprite_e;
	public Sprite ChapterSprite;
	public Sprite ChapterSprite_e;
	public Sprite ConfigSprite;
	public Sprite ConfigSprite_e;
	public Sprite fullscSprite;
	public Sprite fullscSprite_e;
	public Sprite windowSprite;
	public Sprite windowSprite_e;
	public Sprite blindSprite;
	public Sprite blindSprite_e;
	public Sprite rancelSprite;
	public Sprite rancelSprite_e;
	public Sprite scaSprite;
	public Sprite scaSprite_e;
	public Sprite helpSprite;
	public Sprite helpSprite_e;
	public Sprite afterSprite;
	public Sprite afterSprite_e;
	public Sprite enqSprite;
	public Sprite enqSprite_e;



	private Image buttonImage_;
	private SoundPlayer sp;

	/// <summary>
	/// The name is both the Find target and the branch key, so it must match the scene object's
	/// name exactly; a name with no branch still plays the sound but leaves the sprite alone.
	/// </summary>
	public void ButtonEnter(string aaa)
	{
		obj = GameObject.Find (aaa);
		refObj = GameObject.Find("Sound");
		sp = refObj.GetComponent<SoundPlayer>();
		sp.PlaySE ("pon");

		buttonImage_ = obj.GetComponent<Image>();

		if (aaa == "StartButton") {
			buttonImage_.sprite = StartSprite;
		}
		else if(aaa == "ButtonChapter") {
			buttonImage_.sprite = ChapterSprite;
		}
		else if(aaa == "ButtonConfig") {
			buttonImage_.sprite = ConfigSprite;
		}
		else if(aaa == "ButtonScreen") {
			buttonImage_.sprite = fullscSprite;
		}
		else if(aaa == "ButtonWindow") {
			buttonImage_.sprite = windowSprite;
		}

		else if(aaa == "ButtonEnd") {
			// ButtonEnd and ButtonBlind share the blind pair, just as ButtonHelp and ButtonHelpC
			// share the help pair.
			buttonImage_.sprite = blindSprite;
		}
		else if(aaa == "ButtonBlind") {
			buttonImage_.sprite = blindSprite;
		}
		else if(aaa == "ButtonRancel") {
			buttonImage_.sprite = rancelSprite;
		}
		else if(aaa == "ButtonSca") {
			buttonImage_.sprite = scaSprite;
		}
		else if(aaa == "ButtonHelp"){
			buttonImage_.sprite = helpSprite;
		}
		else if(aaa == "ButtonHelpC"){
			buttonImage_.sprite = helpSprite;
		}
		else if(aaa == "ButtonEnq"){
			buttonImage_.sprite = enqSprite;
		}
		else if(aaa == "ButtonAfter"){
			buttonImage_.sprite = afterSprite;
		}
	}
	
	/// <summary>
	/// Mirror of ButtonEnter with the same name list, so adding a button means adding a branch to
	/// both methods.
	/// </summary>
	public void ButtonExit(string aaa)
	{
		obj = GameObject.Find (aaa);

		buttonImage_ = obj.GetComponent<Image>();
		
		if (aaa == "StartButton") {
			buttonImage_.sprite = StartSprite_e;
		}
		else if(aaa == "ButtonChapter") {
			buttonImage_.sprite = ChapterSprite_e;
		}
		else if(aaa == "ButtonConfig") {
			buttonImage_.sprite = ConfigSprite_e;
		}
		else if(aaa == "ButtonScreen") {
			buttonImage_.sprite = fullscSprite_e;
		}
		else if(aaa == "ButtonWindow") {
			buttonImage_.sprite = windowSprite_e;
		}
		else if(aaa == "ButtonEnd") {
			buttonImage_.sprite = blindSprite_e;
		}
		else if(aaa == "ButtonBlind") {
			buttonImage_.sprite = blindSprite_e;
		}
		else if(aaa == "ButtonRancel") {
			buttonImage_.sprite = rancelSprite_e;
		}
		else if(aaa == "ButtonSca") {
			buttonImage_.sprite = scaSprite_e;
		}
		else if(aaa == "ButtonHelp"){
			buttonImage_.sprite = helpSprite_e;
		}
		else if(aaa == "ButtonHelpC"){
			buttonImage_.sprite = helpSprite_e;
		}
		else if(aaa == "ButtonEnq"){
			buttonImage_.sprite = enqSprite_e;
		}
		else if(aaa == "ButtonAfter"){
			buttonImage_.sprite = afterSprite_e;
		}
	}
	
}
