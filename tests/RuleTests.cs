/*
 * Exercises game rules through the Game base: each test drives objects by passing "path method"
 * strings to Run, then checks the printed text it returns, Animator integers via Integer,
 * CanvasGroup alpha and interactable via Group, PlayerPrefs, and fields on Fade. Static state such
 * as ButtonClick.chapter, mode and chapNo, Fade.Blind, Rancel and Scat, and SoundPlayer.Playing is
 * set before the step it should affect, so the order of steps within a test matters. Several
 * theories expect the same mapping from Blind and Rancel to a look value: 0/0 gives 0, 0/1 gives 2
 * and 1/1 gives 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : Game {

	[Fact]
	public void ClickWithNoCaseOnlyLogs () {
		// Renaming the button leaves BClick with no matching name, so the trimmed output is
		// expected to be only "not".
		Find ("Canvas/ButtonEnq").name = "ButtonOther";
		Assert.Equal ("not", Run ("Canvas/ButtonOther BClick").Trim ());
	}

	[Fact]
	public void ClickFallsBackToChapterObject00 () {
		// Chapter is 05, yet the test expects the scat integer to land on object 00.
		ButtonClick.chapter = "05";
		Run ("Canvas/ButtonConfig BClick", "Canvas/ButtonSca BClick");
		Assert.Equal (1, Integer ("00", "scat"));
	}

	[Theory]
	[InlineData (0, 0, 0)]
	[InlineData (0, 1, 2)]
	[InlineData (1, 1, 3)]
	public void ConfigBackAppliesTheLook (int blind, int rancel, int look) {
		Run ("Canvas/ButtonConfig BClick");
		// Presetting blind to -1 proves that the CBack click writes the value and does not leave
		// an old one. For example, Blind 0 and Rancel 1 must yield 2.
		Find ("00").GetComponent<Animator> ().SetInteger ("blind", -1);
		Fade.Blind = blind;
		Fade.Rancel = rancel;
		Run ("Canvas/ButtonCBack BClick");
		Assert.Equal (look, Integer ("00", "blind"));
	}

	[Theory]
	[InlineData ("ButtonBlind", "Blind")]
	[InlineData ("ButtonRancel", "Rancel")]
	[InlineData ("ButtonSca", "Scat")]
	public void ConfigToggleFlipsBothWays (string button, string key) {
		Run ("Canvas/ButtonConfig BClick");
		// Shown as where rb.dat exists.
		Find ("Canvas/ButtonRancel").SetActive (true);
		Run ("Canvas/" + button + " BClick");
		// Each click flips one key in three places together: button alpha 1 or 0.5, the
		// PlayerPrefs int, and the FadeManager field of the same name read by reflection. The key
		// must therefore match a public field name.
		Assert.Equal ((1f, 1, 1), (Group ("Canvas/" + button).alpha, PlayerPrefs.GetInt (key), (int)typeof (FadeManager).GetField (key).GetValue (Fade)));
		Run ("Canvas/" + button + " BClick");
		Assert.Equal ((0.5f, 0, 0), (Group ("Canvas/" + button).alpha, PlayerPrefs.GetInt (key), (int)typeof (FadeManager).GetField (key).GetValue (Fade)));
	}

	[Fact]
	public void RancelToggleHiddenWithoutRbDat () {
		Run ("Canvas/ButtonConfig BClick");
		// Left inactive, the Rancel button cannot be found, and a click on it reports no active
		// object.
		Assert.Null (GameObject.Find ("Canvas/ButtonRancel"));
		Assert.Contains ("no active object", Run ("Canvas/ButtonRancel BClick"));
	}

	[Fact]
	public void LoopingClipStepsThenUnlocks () {
		SceneManager.LoadScene ("01");
		// The voices are expected to print 031 and then 032 in that order while the button stays
		// locked.
		string printed = Run ("01 Play 01_05_2R", "01 playVoice", "01 LoopCount", "01 playVoice");
		Assert.Matches ("(?s)v01/031.*v01/032", printed);
		Assert.False (Group ("Canvas/Button").interactable);
		// One more LoopCount step reaches 033, resets LoopCnt to 0, and dims and re-enables the
		// button.
		Assert.Contains ("v01/033", Run ("01 LoopCount", "01 playVoice"));
		Assert.Equal ((0, 0.5f, true), (PauseSwitchScript.LoopCnt, Group ("Canvas/Button").alpha, Group ("Canvas/Button").interactable));
	}

	[Fact]
	public void LastLineWaitsWhileAVoicePlays () {
		SceneManager.LoadScene ("01");
		Run ("01 Play 01_11_2R", "01 LoopCount");
		// Marking a voice as playing holds the last line: LoopCnt stays 1 and the button stays
		// locked.
		SoundPlayer.Playing = 1;
		Assert.Contains ("v01/064", Run ("01 playVoice"));
		Assert.Equal ((1, false), (PauseSwitchScript.LoopCnt, Group ("Canvas/Button").interactable));
	}

	[Fact]
	public void ClipWithNoCasePlaysNothing () {
		SceneManager.LoadScene ("03");
		// An unknown clip plays no voice but still writes its name into the text, which stays at
		// alpha 0.
		Assert.DoesNotContain ("CRI play", Run ("03 Play 03_99", "03 playVoice"));
		Assert.Equal ("03_99", Find ("Canvas/Text").GetComponent<Text> ().text);
		Assert.Equal (0f, Group ("Canvas/Text").alpha);
	}

	[Theory]
	[InlineData (0, "364")]
	[InlineData (1, "367")]
	public void ScatPicksTheVariant (int scat, string first) {
		SceneManager.LoadScene ("05");
		Fade.Scat = scat;
		// Scat 0 is expected to start at 364 and scat 1 at 367.
		Assert.Contains ("CRI play v05/" + first, Run ("05 Play 05_08_2R", "05 playVoice"));
	}

	[Theory]
	[InlineData (0, 0, 0)]
	[InlineData (0, 1, 2)]
	[InlineData (1, 1, 3)]
	public void TalkSceneEncodesBlind (int blind, int rancel, int value) {
		SceneManager.LoadScene ("talk");
		Fade.Blind = blind;
		Fade.Rancel = rancel;
		// One frame lets the talk scene write the combined blind value into the engine parameter.
		Host.Frame ();
		Assert.Equal (value, Engine.Param.GetParameter ("blind"));
	}

	[Fact]
	public void TalkSceneKeepsChapterOutside2To8 () {
		ButtonClick.chapter = "01";
		// chapNo 9 lies outside 2 to 8, so the jumped label stays the chapter string.
		ButtonClick.chapNo = 9;
		SceneManager.LoadScene ("talk");
		Assert.Equal ("01", Engine.jumpedLabel);
	}

	[Fact]
	public void ChapterChoiceOutsideMode0LoadsTheChapter () {
		ButtonClick.mode = 1;
		SceneManager.LoadScene ("talk");
		// In mode 1 a chapter button loads that chapter, and BtClick8 also sets chapNo to 8.
		Run ("Live2D BtClick5");
		Assert.NotNull (GameObject.Find ("05"));
		SceneManager.LoadScene ("talk");
		Assert.Contains ("SceneManager.LoadScene 08 ", Run ("Live2D BtClick8"));
		Assert.Equal (8, ButtonClick.chapNo);
	}

	[Fact]
	public void NextSceneWithoutArg3LoadsArg3 () {
		SceneManager.LoadScene ("talk");
		Assert.Contains ("SceneManager.LoadScene arg3", Run ("Live2D NextScene"));
	}

	[Fact]
	public void ChapterButtonsOnlyInMode1 () {
		SceneManager.LoadScene ("chapter");
		Assert.Null (GameObject.Find ("Canvas/Button01"));
	}

	[Fact]
	public void AfterPagesStopAtTheEnds () {
		// BackAfter on page 0 keeps the count at 0. NextAfter stops at 3, and Banner5 there opens
		// no link.
		Run ("Canvas/ButtonAfter BClick", "After BackAfter");
		AfterClick after = Find ("After").GetComponent<AfterClick> ();
		Assert.Equal (0, after.AfterCnt);
		Run ("After NextAfter");
		Assert.Equal ((1, 0f), (after.AfterCnt, Group ("Canvas/Panel2").alpha));
		Run ("After NextAfter", "After NextAfter", "After NextAfter");
		Assert.Equal (3, after.AfterCnt);
		Assert.DoesNotContain ("OpenURL", Run ("After Banner Banner5"));
	}

	[Fact]
	public void HoverLeavesAHiddenButtonHidden () {
		Run ("Canvas/ButtonAfter BClick", "After NextAfter");
		// Hovering still plays the sound but leaves a banner hidden on this page at alpha 0.
		Assert.Contains ("CRI play SE/pon", Run ("Canvas/Banner1 ButtonEnter Banner1"));
		Assert.Equal (0f, Group ("Canvas/Banner1").alpha);
	}

	[Fact]
	public void SpriteSwapKeepsTheSpriteForAnUnknownName () {
		Run ("Canvas/ButtonConfig BClick");
		// An unrecognized name still plays the sound but keeps the sprite null.
		Assert.Contains ("CRI play SE/pon", Run ("Canvas/ButtonScreen ButtonEnter ButtonCBack"));
		Assert.Null (Find ("Canvas/ButtonCBack").GetComponent<Image> ().sprite);
	}

	[Fact]
	public void FadeWaitsWhileTimeIsStopped () {
		// With timeScale 0 the fade never advances, so alpha stays 0 and the current scene's start
		// button remains.
		Time.timeScale = 0f;
		Fade.LoadScene ("chapter", 1f);
		Host.Frames ();
		Assert.Equal (0f, Fade.fadeAlpha);
		Assert.NotNull (GameObject.Find ("Canvas/StartButton"));
	}
}
