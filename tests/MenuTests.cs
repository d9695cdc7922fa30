/*
 * These tests check the main menu scene through the Play harness. Each test seeds PlayerPrefs or
 * the LANG environment variable, calls Start to load scene 1, drives the UI with Run commands, and
 * then reads labels, visibility, components or the captured Out text. Settings saved by one Start
 * stay in effect after the next Start, so the order of steps inside a test matters. Several checks
 * depend on the crystal and star counts that earlier clicks leave behind.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuSpeaksTheSystemLanguageUntilOneIsPicked ()
	{
		// The interface language comes from LANG only while the player has not picked one.
		Environment.SetEnvironmentVariable ("LANG", "ru_RU.UTF-8");
		Start (1);
		Assert.Equal ("Играть", Label ("MenuLang._langButton[0]"));
		Run ("click MenuLang Esp");
		Assert.Equal ("Jugar", Label ("MenuLang._langButton[0]"));
		Assert.Equal ("Atrás", Label ("MenuLang._panelBuy[4]"));
		// After Spanish is picked, changing LANG and restarting must not undo that choice, so the
		// label stays "Jugar".
		Environment.SetEnvironmentVariable ("LANG", "en_US.UTF-8");
		Start (1);
		Assert.Equal ("Jugar", Label ("MenuLang._langButton[0]"));
		Run ("click MenuLang Eng");
		Assert.Equal ("Play", Label ("MenuLang._langButton[0]"));
	}

	[Fact]
	public void LevelSelectOpensTheReachedLevelsWithTheirBest ()
	{
		// A LevelSave of 3 makes level 2 the last open level; index 2, which is the third level,
		// stays behind its lock.
		PlayerPrefs.SetInt ("LevelSave", 3);
		PlayerPrefs.SetInt ("Star2", 2);
		PlayerPrefs.SetInt ("Score_2", 2500);
		Start (1);
		Assert.True (Shown ("ClosedLevels._level[1]"));
		Assert.False (Shown ("ClosedLevels._close[1]"));
		Assert.False (Shown ("ClosedLevels._level[2]"));
		Assert.True (Shown ("ClosedLevels._close[2]"));
		Assert.Equal ("2500", Label ("LevelScore._score[1]"));
		Assert.True (Shown ("LevelScore._star2[1]"));
		Assert.False (Shown ("LevelScore._star2[2]"));
		Run ("click LevelButton Level3");
		Assert.Equal (6, Application.loadedLevel);
	}

	[Fact]
	public void ShareButtonsSendTheTotalInTheSavedLanguage ()
	{
		PlayerPrefs.SetInt ("Score_1", 1000);
		PlayerPrefs.SetInt ("Score_7", 500);
		PlayerPrefs.SetInt ("Localization", 2);
		PlayerPrefs.SetInt ("LockLang", 1);
		Start (1);
		Assert.Equal ("1500", Label ("TotalLevels._total"));
		// Each share click writes its request to Out, so the three assertions below can be checked
		// in any order.
		Run ("click Networks VkButton", "click Vk VkButton", "click Twitter TButton");
		Assert.Contains ("&description=Мой счёт 1500 puntos&image=", Out);
		Assert.Contains ("&description=Мой счёт 1500&image=", Out);
		Assert.Contains ("url http://twitter.com/intent/tweet?text=Balance 2D&url=", Out);
	}

	[Fact]
	public void ExchangeBuysThePackAndClosesThePanel ()
	{
		Start (1);
		// The panel is opened by hand so that the test can check that a successful exchange closes
		// it and turns off the camera blur.
		Find ("MenuButton._panel").SetActive (true);
		Run ("click ProgressBar Upp", "click ProgressBar Exchange");
		Assert.Equal ("5", Label ("ProgressBar._totalCrystal"));
		Assert.Equal (1f, Get<Scrollbar> ("ProgressBar._bar").size);
		Assert.True (Shown ("ProgressBar._prBar2"));
		Assert.False (Shown ("MenuButton._panel"));
		Assert.False (Get<Blur> ("Camera").enabled);
	}

	[Fact]
	public void PackBarsFollowTheSavedStars ()
	{
		// Ten levels with two stars each, twenty in total, should give a bar of 0.8 with 5 shown
		// on the label.
		for (int n = 1; n <= 10; n++) PlayerPrefs.SetInt ("Star" + n, 2);
		Start (1);
		Assert.Equal (0.8f, Get<Scrollbar> ("ProgressBar._bar").size, 3);
		Assert.Equal ("5", Label ("ProgressBar.star[0]"));
		Assert.False (Shown ("ProgressBar._panelLevel[0]"));
		// An exchange without enough stars shows a notice briefly, and the notice is hidden again
		// after another 0.1 seconds.
		Run ("click ProgressBar Exchange", "wait 1.5");
		Assert.True (Shown ("ProgressBar._textNotEngout"));
		Run ("wait 0.1");
		Assert.False (Shown ("ProgressBar._textNotEngout"));

		// Raising level 1 to seven stars brings the total to 25, which opens the pack panel.
		PlayerPrefs.SetInt ("Star1", 7);
		Start (1);
		Assert.True (Shown ("ProgressBar._panelLevel[0]"));
		Assert.True (Shown ("ProgressBar._prBar2"));
		Run ("click ProgressBar ififif");
		Assert.Equal (0f, Get<Scrollbar> ("ProgressBar._bar").size);
		Assert.Equal ("25", Label ("ProgressBar.star[0]"));
	}

	[Fact]
	public void SkippingALevelForAStarCostsThreeCrystals ()
	{
		Start (1);
		// Upp supplies crystals before the skip, so paying three of them leaves 27.
		Run ("click ProgressBar Upp", "click LevelButton Level1", "click Button Skip");
		Assert.True (Shown ("Button._butRecklamaStar"));
		Run ("click Button MinusStar", "click AnButton CloseMenu");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal ("27", Label ("ProgressBar._totalCrystal"));
		Assert.True (Shown ("ClosedLevels._level[0]"));
	}

	[Fact]
	public void SmallMenuPartsWork ()
	{
		Start (1);
		Run ("click PanelOff ClosePanel");
		Assert.False (Shown ("PanelOff"));
		Assert.True (Shown ("PanelOff._panel"));
		// After one second ScrollTra should have recorded the new position of the moved panel.
		Find ("ScrollTra._panel[1]").transform.position = new Vector3 (2, 0, 0);
		Run ("wait 1");
		Assert.Equal (new Vector3 (2, 0, 0), Get<ScrollTra> ("ScrollTra")._vector2);
		Assert.Equal ("50.00", Label ("FPS.fpsT"));
		Assert.Equal (1, GPGamesLogin.i);
		Run ("click GPGamesLogin Acchive");
		Assert.Contains ("achievement ACHIEVEMENT_ID_PLACEHOLDER 100", Out);
	}
}
