/*
 * Plays the track scenes through Player: a track is reached by picking a mode and loading one of
 * scenes 1 to 4 from the menu, and then drive, enter, wait, tap and key commands follow. TimeTrial
 * and Practice differ only in the mode they tap. Course enters the three checkpoints in the order
 * the finish needs. DriftScore reads the single driftScore line of a run, and Saved shows what the
 * run wrote to prefs, which is how the best-score rules are checked.
 */
using System.Linq;
using Xunit;

// Jobs 13 to 20 of shared/JOBS.md, on the tracks (scenes 1 to 4).
public class TrackTests {
	/// <summary>
	/// The one-second wait lets the track load before the next command. TrackViewMoves shortens it
	/// to 0.3 to catch the opening state.
	/// </summary>
	const string TimeTrial = "tap MainMenu.OnClickGameModeTimeTrailBtn;tap LoadingScreen.ClickAsync 1;wait 1;";
	const string Practice = "tap MainMenu.OnClickGameModePracticeBtn;tap LoadingScreen.ClickAsync 1;wait 1;";
	const string Course = "enter CheckPonit1;enter CheckPoint2;enter CheckPoint3;";
	/// <summary>
	/// DriftingScoresAndStraightOrSlowDrivingDoesNot expects this drive to score 100 to 130 when
	/// followed by Course.
	/// </summary>
	const string Drift = "drive 5 10 3;";

	/// <summary>
	/// Substring (11) drops the eleven characters of "driftScore ". Single throws unless exactly
	/// one such line was printed.
	/// </summary>
	static int DriftScore (Player p) => int.Parse (p.output.Split ('\n').Single (l => l.StartsWith ("driftScore ")).Substring (11));

	[Fact]
	public void IntroCameraThenControlsAndGoAndTheTimerByMode () {
		// Shows come after the load wait, then 3.5 and 4.7 seconds later: first the intro camera
		// with textr, then the controls with tgo, then tgo gone while Timeleft stays.
		var p = new Player ().Play (TimeTrial + "show;wait 3.5;show;wait 1.2;show");
		p.Seen (0, "camera1 textr Timeleft", "CanvasControls tgo");
		p.Seen (1, "CanvasControls tgo Timeleft", "camera1 textr");
		p.Seen (2, "CanvasControls Timeleft", "tgo");
		// Practice has no Timeleft and no game over after 60 seconds, and the run prints that the
		// time was deleted.
		p = new Player ().Play (Practice + "show;wait 60;show");
		p.Seen (0, "camera1", "Timeleft").Seen (1, "CanvasControls", "Timeleft gameOverPanel");
		Assert.Contains ("time is deleted\n", p.output);
	}

	[Fact]
	public void CheckpointsOpenTheFinishLineInTurn () {
		// Entering CheckPoint2 before CheckPonit1 does nothing; the checks rely on the later shows
		// matching order. Each open checkpoint hides itself and shows the next, and the last one
		// opens FinishLine while hiding finish.
		var p = new Player ().Play (TimeTrial + "show;enter CheckPoint2;enter CheckPonit1;show;enter CheckPoint2;show;enter CheckPoint3;show");
		p.Seen (0, "CheckPonit1 finish", "CheckPoint2 CheckPoint3 FinishLine");
		p.Seen (1, "CheckPoint2", "CheckPonit1 CheckPoint3");
		p.Seen (2, "CheckPoint3", "CheckPonit1 CheckPoint2");
		p.Seen (3, "FinishLine", "CheckPonit1 CheckPoint2 CheckPoint3 finish");
		// No drive command ran, so the drift score is 0.
		Assert.Equal (0, DriftScore (p));
	}

	[Fact]
	public void DriftingScoresAndStraightOrSlowDrivingDoesNot () {
		// Changing the drive's third number from 3 to 1 drops the score to 1 to 99. A first number
		// of 0, or 2 and 3 in place of 5 and 10, scores 0.
		Assert.InRange (DriftScore (new Player ().Play (TimeTrial + Drift + Course)), 100, 130);
		Assert.InRange (DriftScore (new Player ().Play (TimeTrial + "drive 5 10 1;" + Course)), 1, 99);
		Assert.Equal (0, DriftScore (new Player ().Play (TimeTrial + "drive 0 12 3;" + Course)));
		Assert.Equal (0, DriftScore (new Player ().Play (TimeTrial + "drive 2 3 3;" + Course)));
	}

	[Fact]
	public void FinishShowsTheScoreThenPassesAndSavesTheBest () {
		// The shows come at the finish, then 3.9, 4.1 and 6.1 seconds after it, then back in the
		// menu.
		var p = new Player ().Play (TimeTrial + Drift + Course + "enter FinishLine;show;wait 3.9;show;wait 0.2;show;wait 2;show;tap PausePanel.Onclickhomebtn;wait 0.1;show");
		int score = DriftScore (p);
		p.Seen (0, "LevelComplete", "CanvasControls MiniMap DriftScoreOnLevelComplete");
		// The finish show prints the drift score as text with three leading spaces.
		Assert.Contains ("text \"   " + score + "\"", p.Shows[0]);
		// The score panel is absent at 3.9 seconds and present at 4.1. The pass panel follows by
		// 6.1, and TryAgainPanel stays hidden.
		p.Seen (1, "", "DriftScoreOnLevelComplete").Seen (2, "DriftScoreOnLevelComplete", "levelCompleteOnConditionPanel");
		p.Seen (3, "levelCompleteOnConditionPanel", "TryAgainPanel");
		Assert.Contains ("banner shown\n", p.output);
		Assert.Equal (2, p.Count ("interstitial shown"));
		// The time trial best is saved under the day key, and the menu's scoreday1 shows the same
		// number.
		Assert.Contains ("TotalScoreDaylap=" + score, p.Saved);
		Assert.Equal ("scoreday1 \"" + score + "\"", p.Line (4, "scoreday1"));
	}

	[Fact]
	public void UnderOneHundredAsksToRetry () {
		// With 2 as the drive's third number, the retry panel is up 6.1 seconds after the finish.
		new Player ().Play (TimeTrial + "drive 5 10 2;" + Course + "enter FinishLine;wait 6.1;show")
			.Seen (0, "TryAgainPanel", "levelCompleteOnConditionPanel");
	}

	[Fact]
	public void BestIsSavedOnlyInTimeTrialAndOnlyWhenHigher () {
		// A practice finish never writes the day key.
		Assert.DoesNotContain ("TotalScoreDaylap", new Player ().Play (Practice + Drift + Course + "enter FinishLine;wait 6.1;tap MainMenu.Onclickyesbtn").Saved);
		// A stored 500 stays put after a time trial scoring at most 130, so a lower score does not
		// replace the best.
		Assert.Contains ("TotalScoreDaylap=500", new Player ("TotalScoreDaylap=500").Play (TimeTrial + Drift + Course + "enter FinishLine;tap PausePanel.Onclickhomebtn;wait 0.1;tap MainMenu.Onclickyesbtn").Saved);
	}

	[Fact]
	public void EachTrackSavesUnderItsOwnKey () {
		var keys = new[] { "TotalScoreDaylap", "TotalScoreNightlap", "TotalScoreRainlap", "TotalScoreSnowlap" };
		// Track n loads scene n and must save only keys[n - 1]; for track 2 that is
		// TotalScoreNightlap alone.
		for (int track = 1; track <= 4; track++) {
			var saved = new Player ().Play (TimeTrial.Replace ("ClickAsync 1", "ClickAsync " + track) + Drift + Course + "enter FinishLine").Saved;
			for (int k = 0; k < 4; k++)
				Assert.Equal (k == track - 1, saved.Contains (keys[k] + "="));
		}
	}

	[Fact]
	public void TimeLimitWarnsThenEndsTheGame () {
		// Shows come after the load wait, then at about 41, 61 and 62 seconds. The timer reads 59,
		// then time20 appears, then game over with timeScale 0, and finally 0.
		var p = new Player ().Play (TimeTrial + "show;wait 40;show;wait 20;show;wait 1;show");
		Assert.Equal ("text \" 59\"", p.Line (0, "text"));
		p.Seen (0, "", "time20").Seen (1, "time20", "gameOverPanel").Seen (2, "gameOverPanel");
		Assert.Equal ("scene 1, timeScale 0", p.Shows[2][0]);
		Assert.Equal ("text \" 0\"", p.Line (3, "text"));
		Assert.Equal (2, p.Count ("interstitial shown"));
	}

	[Fact]
	public void PauseResumeRestartAndHome () {
		// Pause sets timeScale 0 and freezes the timer text over a second; resume sets 1 and the
		// text moves. Escape pauses as well. Restart brings back the intro camera with the timer
		// at 60. Escape then home reaches the main panel with no touch-to-start panel.
		var p = new Player ().Play (TimeTrial + "tap PausePanel.onClickPausebtn;show;wait 1;show;tap PausePanel.Onclickresumebtn;wait 1;show;"
			+ "key Escape;show;tap PausePanel.Onclickrestartbtn;wait 0.1;show;key Escape;tap PausePanel.Onclickhomebtn;wait 0.1;show");
		p.Seen (0, "pauePanel1");
		Assert.Equal ("scene 1, timeScale 0", p.Shows[0][0]);
		Assert.Equal (p.Line (0, "text"), p.Line (1, "text"));
		p.Seen (2, "", "pauePanel1");
		Assert.Equal ("scene 1, timeScale 1", p.Shows[2][0]);
		Assert.NotEqual (p.Line (1, "text"), p.Line (2, "text"));
		p.Seen (3, "pauePanel1");
		Assert.Equal ("scene 1, timeScale 0", p.Shows[3][0]);
		p.Seen (4, "camera1", "pauePanel1");
		Assert.Equal ("scene 1, timeScale 1", p.Shows[4][0]);
		Assert.Equal ("text \" 60\"", p.Line (4, "text"));
		p.Seen (5, "MainPanel car1", "touchtostartPanel");
		Assert.Equal ("scene 0, timeScale 1", p.Shows[5][0]);
		// Three StartApp ad lines are printed over the run.
		Assert.Equal (3, p.Count ("StartApp ad shown"));
	}

	[Fact]
	public void TrackViewMoves () {
		// A 0.3-second wait catches the start with two splash clones at x 1 and 3. After the
		// drive, the clones are gone, and the rotor, water and bot have changed.
		var p = new Player ().Play (TimeTrial.Replace ("wait 1", "wait 0.3") + "show;drive 0 10 1;show");
		Assert.Equal (new[] { "splashes particles 1", "splash", "splash(Clone) at (1.00, 0.00, 5.00)", "splash(Clone) at (3.00, 0.00, 5.00)" },
			p.Shows[0].Where (l => l.StartsWith ("splash")));
		p.Seen (1, "splash", "splash(Clone)");
		Assert.NotEqual (p.Line (0, "rotor"), p.Line (1, "rotor"));
		// The -? accepts a negative zero printed for the helicopter's z.
		Assert.Matches ("^helicopter at \\(0.00, 15.00, -?0.00\\)$", p.Line (1, "helicopter"));
		Assert.NotEqual (p.Line (0, "water"), p.Line (1, "water"));
		Assert.Matches ("^bot at \\(-?[0-9.]+, 0.00, -?[0-9.]+\\)$", p.Line (1, "bot"));
		Assert.NotEqual (p.Line (0, "bot"), p.Line (1, "bot"));
	}

	[Fact]
	public void BannerIsMadeShownHiddenAndDestroyed () {
		// The first pause creates, loads and shows the banner; resume hides it; the next pause
		// shows it; home destroys it. On track 2, a pause makes a new banner.
		var p = new Player ().Play (TimeTrial + "tap PausePanel.onClickPausebtn;tap PausePanel.Onclickresumebtn;tap PausePanel.onClickPausebtn;"
			+ "tap PausePanel.Onclickhomebtn;wait 0.1;tap LoadingScreen.ClickAsync 2;wait 1;tap PausePanel.onClickPausebtn");
		Assert.Equal ("banner created 320x50 at Bottom;banner loaded;banner shown;banner hidden;banner shown;banner destroyed;"
			+ "banner created 320x50 at Bottom;banner loaded;banner shown",
			string.Join (";", p.output.Split ('\n').Where (l => l.StartsWith ("banner "))));
		Assert.Equal (3, p.Count ("StartApp ad shown"));
		Assert.Equal (2, p.Count ("interstitial shown"));
	}
}
