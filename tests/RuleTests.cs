/*
 * These tests check the gameplay rules. One test plays the same level three times with different
 * delays and expects the time taken to set the score and the stars while the saved best is kept.
 * The other test checks that camera drags stop at the pitch limits.
 */
using UnityEngine;
using Xunit;

public class RuleTests : Play
{
	[Fact]
	public void ScoreAndStarsFollowTheTimeAndKeepTheBest ()
	{
		PlayerPrefs.SetInt ("LevelSave", 10);
		// Each tuple gives a delay in seconds and the expected score and star count, for example
		// 30 seconds gives 2500 and two stars.
		foreach (var (seconds, score, stars) in new[] { (0, "3000", 3), (30, "2500", 2), (190, "10", 1) }) {
			Time.timeScale = 1;
			Start (4);
			Run ("wait " + seconds);
			Win ();
			Assert.Equal (score, Label ("FinalPortal_2._score"));
			Assert.Equal (stars == 3, Shown ("FinalPortal_2._star[2]"));
			Assert.Equal (stars >= 2, Shown ("FinalPortal_2._star[1]"));
		}
		// The first run was the best one, so the later and weaker runs must not replace its saved
		// 3000 points and three stars.
		Assert.Equal (3000, PlayerPrefs.GetInt ("Score_2"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Star2"));
		Assert.Equal (10, PlayerPrefs.GetInt ("LevelSave"));
	}

	[Fact]
	public void CameraPitchIsClamped ()
	{
		Start (2);
		MoveCamera camera = Get<MoveCamera> ("Camera");
		// Very large drags in both directions should pin the pitch to each limit.
		Run ("drag 400 240 0 1000");
		Assert.Equal (camera.rotAngleYMin, camera.y);
		Run ("drag 400 240 0 -1000");
		Assert.Equal (camera.rotAngleYMax, camera.y);
	}
}
