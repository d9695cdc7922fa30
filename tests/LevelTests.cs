/*
 * Plays the menu and levels through text commands in the host's syntax, then checks the scene by
 * the names Build and Fill give objects, such as Button._menu or Hit._numberFast[0], and checks
 * the printed output. Scene numbers follow Build: Start(2) is level 1, Start(4) is level 2,
 * Start(20) is level 10. PlayerPrefs set before Start are already saved when the scene's scripts
 * wake, which is how tests begin with a chosen language or wall count. Static fields of the game's
 * scripts, such as ForceBullet.canJump, are shared by every test run in the same process.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void LevelLabelsUseTheSavedLanguage ()
	{
		// The assertions below expect the Russian texts for this saved language.
		PlayerPrefs.SetInt ("Localization", 1);
		Start (2);
		Assert.Equal ("Меню", Label ("LevelLang._pause[0]"));
		Assert.Equal ("Позже", Label ("LevelLang._texts[3]"));
	}

	[Fact]
	public void ADragTurnsTheCameraWithoutFiringAndATapFires ()
	{
		Start (2);
		// Twelve frames of dragging right by 100 px in all; a drag never sends Fire.
		Run ("drag 400 240 100 0");
		Assert.NotEqual (0, Get<MoveCamera> ("Camera").x);
		// A Fire with no touch this frame must leave the bullet hidden.
		Find ("Hit").SendMessage ("Fire");
		Assert.False (Shown ("Bullet"));
		// tap sends Fire itself after its release frame.
		Run ("tap 420 200");
		Assert.True (Shown ("Bullet"));
		Assert.Equal (Find ("Hit").transform.position, Find ("Bullet").transform.position);
		Assert.Equal ("0", Label ("Hit._numberFast[0]"));
		// The fire direction must be the camera's ray through the tap point.
		Assert.Equal (Camera.main.ScreenPointToRay (new Vector3 (420, 200, 0)).direction, RaycastTouch._vectorFire);
	}

	[Fact]
	public void NoBulletZoneBlocksFiring ()
	{
		Start (2);
		Run ("enter Camera NoBullet", "tap 400 200");
		Assert.True (Shown ("MoveCamera._area"));
		Assert.False (Shown ("Bullet"));
		Run ("exit Camera NoBullet", "tap 400 200");
		Assert.True (Shown ("Bullet"));
	}

	[Fact]
	public void SpentBulletLosesAfterLostLevelTime ()
	{
		Start (4);
		// The lose panel must appear between 5.9 s and 6.1 s of waiting after the shot.
		Run ("tap 400 200", "wait 5.9");
		Assert.False (Shown ("Hit.panelLose"));
		Run ("wait 0.2");
		Assert.True (Shown ("Hit.panelLose"));
	}

	[Fact]
	public void PortalPairsArePlacedInOrderAndPassTheBullet ()
	{
		Start (2);
		Run ("click Hit OnePortal", "tap 400 200");
		// The second tap should place the partner at Hit's new position.
		Find ("Hit").transform.position = new Vector3 (5, 0, 0);
		Run ("tap 400 200");
		Assert.True (Shown ("OnePortal") && Shown ("OnePortal1"));
		Assert.Equal (new Vector3 (5, 0, 0), Find ("OnePortal1").transform.position);
		Assert.False (Shown ("Bullet"));
		Run ("click Hit ThreePortal", "tap 400 200");
		Assert.False (Shown ("ThreePortal"));
		Run ("click Hit TwoPortal", "tap 400 200");
		Assert.True (Shown ("TwoPortal"));

		// Entering OnePortal should move the bullet to its partner at x 5, compared to three
		// decimals.
		Run ("click Hit Bullet", "tap 400 200", "enter Bullet OnePortal");
		Assert.Equal (5, Find ("Bullet").transform.position.x, 3);
		// Not again until the bullet has left a portal.
		Find ("Bullet").transform.position = new Vector3 (0, 9, 0);
		Run ("enter Bullet OnePortal");
		Assert.Equal (9, Find ("Bullet").transform.position.y, 3);
		// Leaving the partner portal allows another pass.
		Run ("exit Bullet OnePortal1", "enter Bullet OnePortal");
		Assert.Equal (5, Find ("Bullet").transform.position.x, 3);
	}

	[Fact]
	public void PortalPartsReactToTheBullet ()
	{
		Start (2);
		Run ("tap 400 200");
		// canJump is cleared so the test can see EnterActive set it again.
		ForceBullet.canJump = false;
		Run ("enter Bullet EnterActive");
		Assert.True (Shown ("EnterActive._explosion"));
		Assert.False (Get<BoxCollider> ("EnterActive").enabled);
		Run ("wait 0.5");
		Assert.False (Shown ("EnterActive._explosion"));
		Assert.True (ForceBullet.canJump);
		// A 1 s destroy time keeps the clone alive long enough to be found.
		Get<PortalExit> ("PortalExit")._destroyTime = 1;
		Run ("exit Bullet PortalEnter");
		Assert.Contains (Engine.objects, o => o.name == "PortalExit.bulletUp(Clone)");
		Run ("enter PortalField ParentChildren");
		// ParentChildren, moved to (0, 4, 0), should carry PortalField, which started at the
		// origin with it, to the same point.
		Find ("ParentChildren").transform.position = new Vector3 (0, 4, 0);
		Assert.Equal (new Vector3 (0, 4, 0), Find ("PortalField").transform.position);
	}

	[Fact]
	public void LevelOneIsWonFromTheMenu ()
	{
		Start (1);
		Run ("click LevelButton Level1");
		Win ();
		Assert.True (Shown ("FinalPortal._panelWinner"));
		Assert.Equal ("3000", Label ("FinalPortal._score"));
		Assert.True (Shown ("FinalPortal._star[2]"));
		Assert.Equal (3000, PlayerPrefs.GetInt ("Score_1"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Star1"));
		// LevelSave 2 is the same value that skipping level 1 would save (Button._skipCloseLevel =
		// n + 1).
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelSave"));
		// Leaving a level takes Menu and then AnButton's CloseMenu, which loads scene 1; the last
		// test shows Menu alone stays in the level.
		Run ("click Button Menu", "click AnButton CloseMenu");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Shown ("ClosedLevels._level[0]"));
	}

	[Fact]
	public void MilestonesAndWallShotsReportAchievements ()
	{
		// Four wall shots are already saved, so the one in this run makes the fifth.
		PlayerPrefs.SetInt ("Walls", 4);
		Start (20);
		Run ("tap 400 200", "hit Bullet WallLeft", "enter Bullet FinalPortal");
		Assert.Contains ("achievement YOUR_ACHIEVEMENT_ID_WALLS_5 100", Out);
		Assert.Contains ("achievement ACHIEVEMENT_ID_PLACEHOLDER 100", Out);
	}

	[Fact]
	public void CrystalTakenInAWonLevelCountsInTheMenu ()
	{
		Start (2);
		Run ("tap 400 200", "enter Bullet Crystal");
		Assert.False (Shown ("Crystal"));
		// wait 0.1 gives the win five frames before the player leaves.
		Run ("enter Bullet FinalPortal", "wait 0.1", "click Button Menu", "click AnButton CloseMenu");
		Assert.Equal ("1", Label ("ProgressBar._totalCrystal"));
		// Back in level 1, the crystal already taken should stay hidden.
		Run ("click LevelButton Level1");
		Assert.False (Shown ("Crystal"));
	}

	[Fact]
	public void FieldsAndShieldsReactToTheBullet ()
	{
		Start (2);
		Find ("Hit").transform.position = new Vector3 (1, 0, 0);
		Run ("tap 400 200");
		Assert.Equal (new Vector3 (1, 0, 0), Find ("ForceField").transform.position);
		Run ("hit Bullet Field");
		Assert.True (Shown ("ForceBullet._particle"));
		// The level stored in ForceBullet._par is a static field, so its value carries over
		// between tests in the same process.
		Assert.Equal (1, ForceBullet._par);
		Find ("ButOffField._field").SetActive (true);
		Run ("enter Bullet ButOffField");
		Assert.False (Shown ("ButOffField._field"));
		Assert.True (Shown ("ButOffField._pS"));
		Run ("hit DestShere Shield");
		Assert.True (Shown ("DestShere.pSLet"));
		Assert.False (DestShere.ps);
		// 4.5 s is 225 frames.
		Run ("wait 4.5");
		Assert.True (Shown ("DestShere.particalSystemDestroy"));
		Assert.False (Shown ("DestShere.shere"));
	}

	[Fact]
	public void LevelPropsMoveAndHide ()
	{
		Start (2);
		Assert.False (Shown ("DesActiv"));
		// At 90 degrees a second, half a second of frames turns the cube 45 degrees about z.
		Get<CubeRotate> ("CubeRotate")._speed = 90;
		Find ("PartSysTarget.target").transform.position = new Vector3 (0, 3, 0);
		Run ("wait 0.5");
		Assert.Equal (45, Find ("CubeRotate").transform.rotation.eulerAngles.z, 1);
		Assert.Equal (new Vector3 (0, 3, 0), Find ("PartSysTarget").transform.position);
	}

	[Fact]
	public void PauseAndResumeWithTheBlur ()
	{
		Start (4);
		Run ("click Button Pause");
		Assert.True (Shown ("Button._menu"));
		Assert.Equal (0, Time.timeScale);
		Assert.True (Get<Blur> ("Camera").enabled);
		Assert.Equal (RenderMode.ScreenSpaceCamera, Get<Canvas> ("CanvasBlurLevel").renderMode);
		Run ("click Button Resume");
		// Resume alone leaves the menu up; the following CloseMenu brings timeScale back to 1 and
		// turns off the blur.
		Assert.True (Shown ("Button._menu"));
		Run ("click AnButton CloseMenu");
		Assert.False (Shown ("Button._menu"));
		Assert.Equal (1, Time.timeScale);
		Assert.False (Get<Blur> ("Camera").enabled);
	}

	[Fact]
	public void FiveRestartsOfferTheSkip ()
	{
		Start (1);
		Run ("click ProgressBar Upp", "click LevelButton Level2");
		// Each restart reloads scene 4, and the skip button must show only after the fifth.
		for (int n = 1; n <= 5; n++) {
			Assert.False (Shown ("Button._skipButton"));
			Run ("click Button Restart", "click AnButton CloseMenu");
			Assert.Equal (4, Application.loadedLevel);
		}
		Assert.True (Shown ("Button._skipButton"));
		Run ("click Button Skip");
		Assert.True (Shown ("Button._skipPanel"));
		Assert.True (Shown ("Button._butRecklamaStar"));
		Run ("click Button ResumeSkipLevel", "click AnButton CloseMenu");
		Assert.False (Shown ("Button._skipPanel"));
	}

	[Fact]
	public void NextLevelAndMenuGoBackToTheMenu ()
	{
		Start (4);
		Run ("click Button NextLevel", "click AnButton CloseMenu");
		Assert.Equal (1, Application.loadedLevel);
		Start (4);
		Run ("click Button Menu");
		Assert.Equal (4, Application.loadedLevel);
		Run ("click AnButton CloseMenu");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void StartOfLevelAdShowsOnce ()
	{
		Start (4);
		// Level 2 is started twice, each time given 3.1 s, yet only one ad line may be printed.
		Run ("wait 3.1", "click Button Restart", "click AnButton CloseMenu", "wait 3.1");
		// Counts the output lines that begin with "ad ".
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (Out, "^ad ", System.Text.RegularExpressions.RegexOptions.Multiline));
	}

	[Fact]
	public void WinPanelSharesTheScoreJustMade ()
	{
		Start (10);
		Run ("wait 7");
		Win ();
		Run ("click Button TButton");
		// The shared text carries the score the win panel has just shown.
		Assert.Contains ("url http://twitter.com/intent/tweet?text=Balance 2D2900 points", Out);
	}

	[Fact]
	public void RatePanelShowsUntilThePlayerLikesTheGame ()
	{
		// Only level 1 builds the LikePanel.
		Start (2);
		Assert.True (Shown ("LikePanel._panel"));
		Run ("click LikePanel Yes");
		Assert.False (Shown ("LikePanel._panel"));
		Assert.Contains ("url https://play.google.com/store/apps/details?id=com.portalBalls.caldara", Out);
		// Returning to level 1 after Yes must keep the panel hidden.
		Run ("click Button Menu", "click AnButton CloseMenu", "click LevelButton Level1");
		Assert.False (Shown ("LikePanel._panel"));
	}

	[Fact]
	public void TutorialHintsHideAsThePlayerLearns ()
	{
		Start (2);
		Run ("click Hit Bullet");
		Assert.False (Shown ("Lesson._lessons[0]"));
		Assert.True (Shown ("Lesson._lessons[2]"));
		Run ("click Hit OnePortal");
		Assert.False (Shown ("Lesson._lessons[1]"));
		Run ("drag 400 240 100 0");
		Assert.False (Shown ("Lesson._lessons[3]"));
		Run ("click Hit Bullet", "tap 400 200");
		Assert.False (Shown ("Lesson._lessons[2]"));
	}

	[Fact]
	public void CameraZoomsWithinItsBoundsAndStopsWhilePaused ()
	{
		Start (2);
		MoveCamera camera = Get<MoveCamera> ("Camera");
		// Zoom 100 and Zoom -100 push distance past its range, so it stops at 25 and at 1.
		Run ("click Camera Zoom 100");
		Assert.Equal (25, camera.distance);
		Run ("click Camera Zoom -100");
		Assert.Equal (1, camera.distance);
		// A paused drag still runs its frames, but must not turn the camera.
		Run ("click Button Pause", "drag 400 240 100 0");
		Assert.Equal (0, camera.x);
	}

	[Fact]
	public void PoolHandsOutInactiveObjectsAndGrows ()
	{
		Start (2);
		ObjectsPoolManager pool = ObjectsPoolManager.current;
		GameObject first = pool.GetPooledObject ();
		first.SetActive (true);
		GameObject second = pool.GetPooledObject ();
		Assert.NotSame (first, second);
		second.SetActive (true);
		first.SetActive (false);
		Assert.Same (first, pool.GetPooledObject ());
		first.SetActive (true);
		// With growth off and no inactive object left, the pool must give null.
		pool.willGrow = false;
		Assert.Null (pool.GetPooledObject ());
	}
}
