/*
 * Drives each job end to end through the example host. Every test begins at a fresh title laid out
 * by Game's constructor. It then either sends typed lines through Run or loads a scene directly
 * with SceneManager.LoadScene, and checks the printed CRI and Application lines against objects,
 * statics and saved settings. Run keeps framing until any fade ends, so a scene change started by
 * a click has finished when it returns. A direct LoadScene lays the scene out, Awake and Start
 * included, at once and runs no frame. Checks use Find, which includes inactive objects, and use
 * GameObject.Find only where being active matters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each job in shared/JOBS.md, from where Unity starts it to its result.
/// </summary>
public class JobTests : Game {

	[Fact]
	public void StartTheStory () {
		// Non-zero values go in first, so the later check against (0, "00", 0) passes only if the
		// click resets them.
		ButtonClick.mode = 1;
		ButtonClick.chapNo = 5;
		Button start = Find ("Canvas/StartButton").GetComponent<Button> ();
		string printed = Run ("Canvas/StartButton BClick");
		Assert.False (start.enabled);
		// \s+ spans the line break between two printed lines, so this also checks that the enter
		// sound comes before the title BGM stops.
		Assert.Matches ("CRI play SE/enter\\s+CRI stop BGM/title", printed);
		Assert.Equal ((0, "00", 0), (ButtonClick.mode, ButtonClick.chapter, ButtonClick.chapNo));
		// Only the talk scene lays out AdvEngine, so this lookup also shows that the click's fade
		// reached that scene.
		Assert.Equal ("00", Engine.jumpedLabel);
	}

	[Fact]
	public void TalkScene () {
		ButtonClick.chapNo = 4;
		SceneManager.LoadScene ("talk");
		Assert.Equal (("04", "04"), (ButtonClick.chapter, Engine.jumpedLabel));
		// Blind changes after the load and a single frame follows, so the parameter can only match
		// if an Update carries it across, not Start alone.
		Fade.Blind = 1;
		Host.Frame ();
		Assert.Equal (1, Engine.Param.GetParameter ("blind"));
	}

	[Fact]
	public void ChapterChoiceInTheTalkScene () {
		SceneManager.LoadScene ("talk");
		Run ("Live2D BtClick6");
		Assert.Equal (("06", 6, "06"), (ButtonClick.chapter, ButtonClick.chapNo, Engine.jumpedLabel));
		Run ("Live2D BtClickTittle");
		Assert.Equal ("00", ButtonClick.chapter);
		Assert.NotNull (GameObject.Find ("Canvas/StartButton"));
		SceneManager.LoadScene ("talk");
		// Send turns the word "chapter" into the command's Arg3 cell, as a scenario row would give
		// it.
		Run ("Live2D NextScene chapter");
		Assert.NotNull (Find ("Canvas/Button01"));
	}

	[Fact]
	public void ChapterSelect () {
		Run ("Canvas/ButtonChapter BClick");
		Assert.Equal (1, ButtonClick.mode);
		string printed = Run ("Canvas/Button03 BClick");
		Assert.Equal ("03", ButtonClick.chapter);
		Assert.Matches ("CRI play SE/button\\s+CRI stop BGM/", printed);
		Assert.NotNull (GameObject.Find ("03"));
	}

	[Fact]
	public void BackToTitle () {
		SceneManager.LoadScene ("talk");
		// Clickable leaves a CanvasGroup at alpha 1 and interactable, so these values must come
		// from the talk scene's own Awake or Start.
		Assert.Equal ((0f, false), (Group ("Canvas/ButtonTitle").alpha, Group ("Canvas/ButtonTitle").interactable));
		ButtonClick.mode = 1;
		ButtonClick.chapter = "02";
		SceneManager.LoadScene ("02");
		Assert.Equal (1f, Group ("Canvas/ButtonTitle").alpha);
		// At time scale 0, FadeManager's deltaTime is 0 and a fade never ends, so reaching the
		// title relies on the click putting the scale back to 1.
		Time.timeScale = 0f;
		Run ("Canvas/ButtonTitle BClick");
		Assert.Equal (("00", 0, 1f), (ButtonClick.chapter, ButtonClick.mode, Time.timeScale));
		Assert.NotNull (GameObject.Find ("Canvas/StartButton"));
	}

	[Fact]
	public void ChapterVoices () {
		ButtonClick.Debugmode = 1;
		SceneManager.LoadScene ("01");
		// The first line reaches the Animator's Play, which puts clip 01_03 on object 01;
		// playVoice then acts on that clip.
		string printed = Run ("01 Play 01_03", "01 playVoice");
		Assert.Matches ("CRI play SE/s01_03\\s+CRI play v01/024", printed);
		Assert.Equal (("01", "v01"), (ButtonClick.chapter, SoundPlayer.VoSheetName));
		Assert.Equal ("01_03", Find ("Canvas/Text").GetComponent<Text> ().text);
		Assert.Equal (1f, Group ("Canvas/Text").alpha);
	}

	[Fact]
	public void ConfigOverlay () {
		SceneManager.LoadScene ("01");
		// These lines run back to back because the CRI stub counts a cue as playing only until the
		// frame after it starts. Pausing a cue that no longer counts as playing prints nothing.
		Run ("01 Play 01_03", "01 playVoice");
		string opened = Run ("Canvas/ButtonConfig BClick");
		Assert.Matches ("CRI pause v01/024\\s+CRI pause SE/s01_03", opened);
		Assert.Equal (0f, Time.timeScale);
		Assert.NotNull (GameObject.Find ("Canvas/ButtonCBack"));
		Fade.Blind = 1;
		string back = Run ("Canvas/ButtonCBack BClick");
		// Blind 1 with Rancel 0 gives look 1 in PauseSwitchScript's sum, so the chapter's look
		// follows the setting changed while the config was open.
		Assert.Equal (1, Integer ("01", "blind"));
		Assert.Null (GameObject.Find ("Canvas/ButtonCBack"));
		Assert.Matches ("CRI resume v01/024\\s+CRI resume SE/s01_03", back);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void ConfigToggles () {
		Run ("Canvas/ButtonConfig BClick", "Canvas/ButtonScreen BClick");
		Assert.True (Screen.fullScreen);
		// Layout puts both buttons at 0.5, so 1 marks the chosen mode.
		Assert.Equal ((1f, 0.5f), (Group ("Canvas/ButtonScreen").alpha, Group ("Canvas/ButtonWindow").alpha));
		Run ("Canvas/ButtonWindow BClick");
		Assert.False (Screen.fullScreen);
		Assert.Equal ((0.5f, 1f), (Group ("Canvas/ButtonScreen").alpha, Group ("Canvas/ButtonWindow").alpha));
		Run ("Canvas/ButtonSca BClick");
		Assert.Equal ((1, 1, 1), (Fade.Scat, PlayerPrefs.GetInt ("Scat"), Integer ("00", "scat")));
	}

	[Fact]
	public void SoundVolumes () {
		CriAtom.SetCategoryVolume ("SE", 0.4f);
		Run ("Canvas/ButtonConfig BClick");
		// The slider counts tenths: a volume of 0.4 shows as 4, and below, 7 sent to cnfBGMVolume
		// becomes 0.7. The last argument compares to three decimals because of float rounding.
		Assert.Equal (4f, Find ("SliderSE").GetComponent<Slider> ().value, 3);
		Run ("Volume cnfBGMVolume 7");
		Assert.Equal ((0.7f, 0.7f), (CriAtom.GetCategoryVolume ("BGM"), PlayerPrefs.GetFloat ("BGMVolume")));
		Assert.Matches ("CRI stop SE/button\\s+CRI play SE/enter", Run ("Volume cnfSEPlay"));
		SoundPlayer.VoSheetName = "v02";
		// [^\n]* accepts whatever sheet and cue the stop line names.
		Assert.Matches ("CRI stop [^\\n]*\\s+CRI play v02/007", Run ("Volume cnfVoPlay"));
	}

	[Fact]
	public void HelpOverlay () {
		Run ("Canvas/ButtonHelp BClick");
		Assert.NotNull (GameObject.Find ("Canvas/ButtonHBack"));
		Run ("Canvas/ButtonHBack BClick");
		Assert.Null (GameObject.Find ("Canvas/ButtonHBack"));
		Assert.NotNull (GameObject.Find ("Canvas/StartButton"));
	}

	[Fact]
	public void AfterStory () {
		Run ("Canvas/ButtonAfter BClick");
		// Layout leaves ButtonA_Back at 0.5 and the banners at 1, so the first page's values come
		// from the After scene's Start.
		Assert.Equal ((0f, false, 0.5f), (Group ("Canvas/ButtonA_Back").alpha, Group ("Canvas/ButtonA_Back").interactable, Group ("Canvas/Banner1").alpha));
		Run ("After NextAfter");
		Assert.Equal ((1f, 0.5f, 0f, false), (Group ("Canvas/Panel2").alpha, Group ("Canvas/ButtonA_Back").alpha, Group ("Canvas/Banner4").alpha, Group ("Canvas/Banner4").blocksRaycasts));
		// The key is held for one frame only and does what NextAfter did, turning to Panel3.
		Run ("key Return");
		Assert.Equal ((1f, 0f), (Group ("Canvas/Panel3").alpha, Group ("Canvas/ButtonA_Next").alpha));
		Run ("After BackAfter");
		Assert.Equal ((0f, 0.5f), (Group ("Canvas/Panel3").alpha, Group ("Canvas/ButtonA_Next").alpha));
		Assert.Contains ("Application.OpenURL http://banner-three.example/", Run ("After Banner Banner3"));
		Run ("Canvas/ButtonABack BClick");
		Assert.Null (Find ("After"));
	}

	[Fact]
	public void Survey () {
		Assert.Matches ("CRI play SE/button\\s+Application.OpenURL http://survey.example/enq/wl-enq/enq.cgi\\?id=idol", Run ("Canvas/ButtonEnq BClick"));
	}

	[Fact]
	public void Quit () {
		Button end = Find ("Canvas/ButtonEnd").GetComponent<Button> ();
		Assert.Matches ("CRI stop BGM/title\\s+Application.Quit", Run ("Canvas/ButtonEnd BClick"));
		Assert.False (end.enabled);
	}

	[Fact]
	public void HoverLooks () {
		Assert.Contains ("CRI play SE/pon", Run ("Canvas/StartButton ButtonEnter StartButton"));
		// Clickable names each blank ButtonChange sprite after its field, so the sprite's name
		// shows which field the hover chose.
		Assert.Equal ("StartSprite", Find ("Canvas/StartButton").GetComponent<Image> ().sprite.name);
		Run ("Canvas/StartButton ButtonExit StartButton");
		Assert.Equal ("StartSprite_e", Find ("Canvas/StartButton").GetComponent<Image> ().sprite.name);
		Run ("Canvas/ButtonAfter BClick");
		Assert.Contains ("CRI play SE/pon", Run ("Canvas/Banner2 ButtonEnter Banner2"));
		Assert.Equal (1f, Group ("Canvas/Banner2").alpha);
		Run ("Canvas/Banner2 ButtonExit Banner2");
		Assert.Equal (0.5f, Group ("Canvas/Banner2").alpha);
		ButtonClick.mode = 1;
		SceneManager.LoadScene ("chapter");
		Run ("Canvas/Button01 ButtonEnter Button01");
		Assert.Equal (1f, Group ("Canvas/Button01").alpha);
		Run ("Canvas/Button01 ButtonExit Button01");
		// Layout sets the chapter buttons to 0.3, so leaving the button puts it back to that
		// value.
		Assert.Equal (0.3f, Group ("Canvas/Button01").alpha);
	}

	[Fact]
	public void Bgm () {
		// Out holds everything printed since the constructor, Host.Start's title BGM included.
		Assert.Contains ("CRI play BGM/title", Out);
	}

	[Fact]
	public void SceneChangesAndSavedSettings () {
		Run ("Canvas/ButtonConfig BClick", "Canvas/ButtonBlind BClick", "Volume cnfVoVolume 2");
		CriAtom.SetCategoryVolume ("VOICE", 1f);
		// Host.Start destroys every object and starts again from the saved file. FadeManager's
		// Start then reads Blind 1, and SoundPlayer's Start restores VOICE to 0.2 over the 1 just
		// set.
		Host.Start ();
		Assert.Equal ((1, 1), (Fade.Blind, Integer ("00", "blind")));
		Assert.Equal (0.2f, CriAtom.GetCategoryVolume ("VOICE"), 3);

		Fade.LoadScene ("chapter", 1f);
		// Five frames of 0.1 s at scale 1 give time 0.5 of a 1 s fade, so alpha is 0.5 and the
		// title is still loaded.
		for (int i = 0; i < 5; i++) {
			Host.Frame ();
		}
		Assert.Equal (0.5f, Fade.fadeAlpha, 3);
		Assert.NotNull (GameObject.Find ("Canvas/StartButton"));
		// Frame 10 reaches t = 1 and loads chapter, and ten more frames fade alpha back to 0 and
		// clear isFading.
		Host.Frames ();
		Assert.Null (GameObject.Find ("Canvas/StartButton"));
		Assert.Equal ((0f, false), (Fade.fadeAlpha, Fade.isFading));
	}
}
