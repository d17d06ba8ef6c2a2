/*
 * Drives the menu scene through Player, where each Play starts the built game in a new process and
 * feeds it a semicolon-separated script of commands. Each show command yields one block of output
 * that begins with a scene header, and Seen indexes those blocks from zero in script order. Names
 * in the first list given to Seen must appear in that show and names in the second must not; a
 * name matches only a whole line or a line that starts with the name and a space. Count tallies
 * exact whole lines over the entire run, so it spans every show.
 */
using System.Globalization;
using Xunit;

// Jobs 1 to 12 of shared/JOBS.md, in the menu (scene 0).
public class MenuTests {
	[Fact]
	public void TouchToStartGivesWayToTheMainPanel () {
		// Show 0 is taken before the tap and show 1 after it, so only touchtostartPanel may vanish
		// while MainPanel and car1 stay listed.
		new Player ().Play ("show;tap MainMenu.onclicktouchbtn;show")
			.Seen (0, "touchtostartPanel MainPanel car1")
			.Seen (1, "MainPanel car1", "touchtostartPanel");
	}

	[Fact]
	public void GarageStepsThroughTheCarsAndGoesOnToGameMode () {
		// Shows follow the steps in order: garage opened, one right tap, a second right tap, two
		// left taps, back, then garage and next.
		var p = new Player ().Play ("tap MainMenu.OnClickGarageBtn;show;tap MainMenu.OnClickrightArrow;show;tap MainMenu.OnClickrightArrow;show;"
			+ "tap MainMenu.OnClickLeftArrow;tap MainMenu.OnClickLeftArrow;show;tap MainMenu.OnClickGarageBackBtn;show;"
			+ "tap MainMenu.OnClickGarageBtn;tap MainMenu.OnClickGarageNextButton;show");
		// The garage opens on car1 with only the right arrow, and the main panel is gone.
		p.Seen (0, "GaragePanel car1 car1spec car1name rightarrow1", "MainPanel leftarrow1 car2");
		// A middle car lists both arrows, and car1's pieces are hidden.
		p.Seen (1, "car2 car2spec car2name leftarrow1 rightarrow1", "car1 car1spec car1name car3");
		// At car3 only the left arrow is left.
		p.Seen (2, "car3 car3spec car3name leftarrow1", "car2 car2spec car2name rightarrow1");
		// Two left taps from car3 land on car1, which has the right arrow alone again.
		p.Seen (3, "car1 car1spec car1name rightarrow1", "car2 car2spec car2name leftarrow1");
		p.Seen (4, "MainPanel car1", "GaragePanel");
		// After reopening the garage and pressing next, GameMode is up and the garage, main panel
		// and car are all hidden.
		p.Seen (5, "GameMode", "GaragePanel MainPanel car1");
		// Exactly one interstitial line is printed over the whole run.
		Assert.Equal (1, p.Count ("interstitial shown"));
	}

	[Fact]
	public void GarageArrowsStopAtBothEndsAndLeavingResetsToCarOne () {
		// One left tap on car1 must leave car1 showing, and three right taps must stop at car3, so
		// the arrows clamp instead of wrapping. Reopening the garage, whether after back or after
		// leaving through game mode, must show car1 again.
		new Player ().Play ("tap MainMenu.OnClickGarageBtn;tap MainMenu.OnClickLeftArrow;show;"
			+ "tap MainMenu.OnClickrightArrow;tap MainMenu.OnClickrightArrow;tap MainMenu.OnClickrightArrow;show;"
			+ "tap MainMenu.OnClickGarageBackBtn;tap MainMenu.OnClickGarageBtn;show;tap MainMenu.OnClickrightArrow;show;"
			+ "tap MainMenu.OnClickrightArrow;tap MainMenu.OnClickGarageNextButton;show;tap MainMenu.OnClickGameModeBackBtn;tap MainMenu.OnClickGarageBtn;show")
			.Seen (0, "car1 car1spec car1name rightarrow1", "car2 leftarrow1")
			.Seen (1, "car3 car3spec car3name", "car2 rightarrow1")
			.Seen (2, "car1 car1spec car1name rightarrow1", "car3 car3spec car3name leftarrow1")
			.Seen (3, "car2 car2spec car2name", "car1 car3")
			.Seen (4, "GameMode", "car1 car3 car3spec car3name")
			.Seen (5, "car1 car1spec car1name rightarrow1", "car3 car3spec car3name leftarrow1");
	}

	[Fact]
	public void GameModeMarksTheModeAndResetsTheNextButtons () {
		// The script picks practice, then time trial, goes on to seasons and back, then picks
		// practice before the background image and again before the score button, and ends with
		// game mode back, which gives seven shows.
		var p = new Player ().Play ("tap MainMenu.OnClickMainPanelNextBtn;tap MainMenu.OnClickGameModePracticeBtn;show;"
			+ "tap MainMenu.OnClickGameModeTimeTrailBtn;show;tap MainMenu.OnClickGameModeNextBtn;show;tap MainMenu.OnClickSeasonsPanelBackBtn;show;"
			+ "tap MainMenu.OnClickGameModePracticeBtn;tap MainMenu.OnClickGM_BGImage;show;"
			+ "tap MainMenu.OnClickGameModePracticeBtn;tap MainMenu.Onclickscorebtn;show;tap MainMenu.OnClickGameModeBackBtn;show");
		// Picking practice marks it and swaps GM_NextBtn1 for GM_NextBtn2, while the time trial
		// label and its text lines stay hidden.
		p.Seen (0, "GameMode game_modeText pracModeSelected GM_NextBtn2", "MainPanel car1 TimeTrialText tTrialModeSelected GM_NextBtn1 text1 text4");
		// Time trial swaps the marker over and brings in text1 to text4, keeping GM_NextBtn2.
		p.Seen (1, "TimeTrialText tTrialModeSelected GM_NextBtn2 text1 text2 text3 text4", "game_modeText pracModeSelected");
		p.Seen (2, "SeasonPanel", "GameMode");
		// Coming back from the season panel restores GM_NextBtn1 and hides GM_NextBtn2, so a mode
		// has to be picked again.
		p.Seen (3, "GameMode GM_NextBtn1", "SeasonPanel GM_NextBtn2");
		// Tapping the background image or the score button after picking practice also drops back
		// to GM_NextBtn1.
		p.Seen (4, "GM_NextBtn1 SP_NextBtn1", "GM_NextBtn2");
		p.Seen (5, "GM_NextBtn1 SP_NextBtn1", "GM_NextBtn2 GP_Nextbtn2");
		// Game mode back returns to the main panel with car1.
		p.Seen (6, "MainPanel car1", "GameMode");
	}

	[Fact]
	public void EachSeasonShowsItsOwnNextButton () {
		// Main panel next followed by game mode next reaches the season panel without a mode
		// chosen. Each season tap must show only its own second next button and hide the other
		// three. Going back puts SP_NextBtn1 in place and hides the snow button that was last
		// shown.
		new Player ().Play ("tap MainMenu.OnClickMainPanelNextBtn;tap MainMenu.OnClickGameModeNextBtn;tap MainMenu.onclickSeasonDay;show;"
			+ "tap MainMenu.onclickSeasonnight;show;tap MainMenu.onclickSeasonRain;show;tap MainMenu.onclickSeasonSnow;show;"
			+ "tap MainMenu.OnClickSeasonsPanelBackBtn;show")
			.Seen (0, "SeasonPanel SP_NextBtn2forday", "SP_NextBtn1 SP_NextBtn2fornight SP_NextBtn2forrain SP_NextBtn2forsnow")
			.Seen (1, "SP_NextBtn2fornight", "SP_NextBtn2forday SP_NextBtn2forrain SP_NextBtn2forsnow")
			.Seen (2, "SP_NextBtn2forrain", "SP_NextBtn2forday SP_NextBtn2fornight SP_NextBtn2forsnow")
			.Seen (3, "SP_NextBtn2forsnow", "SP_NextBtn2forday SP_NextBtn2fornight SP_NextBtn2forrain")
			.Seen (4, "GameMode SP_NextBtn1", "SeasonPanel SP_NextBtn2forsnow");
	}

	[Fact]
	public void LoadingShowsTheBarAndAnAdThenLoadsTheTrack () {
		// Show 0 is taken 0.05 into the wait, while the load runs, and show 1 a second later.
		var p = new Player ().Play ("tap LoadingScreen.ClickAsync 3;wait 0.05;show;wait 1;show");
		p.Seen (0, "loadingImage", "car");
		// The printed bar value must start with "0." but not be exactly 0, so it is a fraction at
		// that moment.
		Assert.StartsWith ("loadingBar value 0.", p.Line (0, "loadingBar"));
		Assert.NotEqual ("loadingBar value 0", p.Line (0, "loadingBar"));
		Assert.Equal (1, p.Count ("interstitial shown"));
		// The first line of each show is its scene header, so the second show must be in scene 3.
		Assert.StartsWith ("scene 3,", p.Shows[1][0]);
	}

	[Fact]
	public void BestScoresAndTrophiesShowUntilDeleteAll () {
		// Each argument is written to the prefs file as a key=value line before the run. The
		// expected trophy total is 120 + 200 + 150 = 470, and the value under key 2 follows "Time
		// Trial" in the timetrial text.
		var p = new Player ("TotalScoreDaylap=120", "TotalScoreNightlap=200", "TotalScoreSnowlap=150", "2=best")
			.Play ("show;tap MainMenu.onclickdeleteall;show");
		Assert.Equal (new[] { "scoreday1 \"120\"", "scorenight1 \"200\"", "scoreSnow \"150\"", "TotalTrophies \" 470\"", "timetrial \"Time Trial best\"" },
			new[] { p.Line (0, "scoreday1"), p.Line (0, "scorenight1"), p.Line (0, "scoreSnow"), p.Line (0, "TotalTrophies"), p.Line (0, "timetrial") });
		// After delete all, every score reads 0, the total reads " 0", and the time trial text
		// keeps only its prefix.
		Assert.Equal (new[] { "scoreday1 \"0\"", "scorenight1 \"0\"", "scoreSnow \"0\"", "TotalTrophies \" 0\"", "timetrial \"Time Trial \"" },
			new[] { p.Line (1, "scoreday1"), p.Line (1, "scorenight1"), p.Line (1, "scoreSnow"), p.Line (1, "TotalTrophies"), p.Line (1, "timetrial") });
	}

	[Fact]
	public void SoundMutesAndMusicPausesAllAudio () {
		// There is one show after each tap: sound off, sound on, music off, music on.
		var p = new Player ().Play ("tap MainMenu.onclickSoundbtn;show;tap MainMenu.onclickSoundbtn;show;"
			+ "tap MoodyMusicDontDestroy.SetMusicOff;show;tap MoodyMusicDontDestroy.SetMusicOn;show");
		p.Seen (0, "SoundbtnOff", "SoundbtnOn");
		// Line returns the whole matching line, so audioa must carry "muted" in show 0 and stand
		// bare in show 1.
		Assert.Equal ("audioa muted", p.Line (0, "audioa"));
		p.Seen (1, "SoundbtnOn audioa", "SoundbtnOff");
		Assert.Equal ("audioa", p.Line (1, "audioa"));
		p.Seen (2, "soundOffBtn", "soundOnBtn");
		// Show 2's header, its first line, must end with the paused flag.
		Assert.EndsWith ("audio paused", p.Shows[2][0]);
		p.Seen (3, "soundOnBtn", "soundOffBtn");
		Assert.DoesNotContain ("paused", p.Shows[3][0]);
	}

	[Fact]
	public void MusicOffIsHonouredAtTheNextStart () {
		// Both Play calls run on the same prefs file, so music turned off in the first run must
		// still be off at the start of the second. Shows and output hold only the latest run.
		var p = new Player ().Play ("tap MoodyMusicDontDestroy.SetMusicOff").Play ("show");
		p.Seen (0, "soundOffBtn", "soundOnBtn");
		Assert.EndsWith ("audio paused", p.Shows[0][0]);
		// Turning music back on and starting again must flip the buttons back.
		p.Play ("tap MoodyMusicDontDestroy.SetMusicOn").Play ("show").Seen (0, "soundOnBtn", "soundOffBtn");
	}

	[Fact]
	public void OneMusicObjectLivesAcrossScenes () {
		// The run loads track 1 and goes home, with one show in each scene. Count spans the whole
		// output, so two music lines over the two shows rules out a second copy in either.
		var p = new Player ().Play ("tap LoadingScreen.ClickAsync 1;wait 1;show;tap PausePanel.Onclickhomebtn;wait 0.1;show");
		Assert.StartsWith ("scene 1,", p.Shows[0][0]);
		Assert.Equal (2, p.Count ("MoodyMusicDontDestroy"));
	}

	[Fact]
	public void SettingsButtonOpensAndClosesTheOptionsWithTweens () {
		// The first click starts opening the settings, and 0.5 seconds later the tween is mid-way.
		// The second click lands while the button is disabled, and the grid ends open at 10. The
		// third click closes it again within 1.1 seconds. The last two shows come from the
		// BtnAnimation and Setting taps.
		var p = new Player ().Play ("show;click buttonSetting;wait 0.5;show;click buttonSetting;wait 0.6;show;click buttonSetting;wait 1.1;show;"
			+ "tap BtnAnimation.onclikSetting;show;tap BtnAnimation.onclikSetting;tap Setting.Onclicksettingbtn;show");
		// In the closed state the grid spacing is -43 and the options are stacked in orders 9, 8
		// and 7.
		Assert.Equal ("grid spacing -43", p.Line (0, "grid"));
		Assert.Equal (new[] { "option1 order 9", "option2 order 8", "option3 order 7" }, new[] { p.Line (0, "option1"), p.Line (0, "option2"), p.Line (0, "option3") });
		// The third word of the grid line is the spacing. It is parsed with the invariant culture
		// so the decimal point reads the same in any locale.
		Assert.InRange (float.Parse (p.Line (1, "grid").Split (' ')[2], CultureInfo.InvariantCulture), -40, 0);
		// Mid-tween, the button's z rotation must print between 100 and 199.99 with x and y at
		// zero, and the button is marked disabled.
		Assert.Matches ("^buttonSetting turned \\(0.00, 0.00, 1[0-9][0-9]\\.[0-9]+\\) disabled$", p.Line (1, "buttonSetting"));
		Assert.Equal ("grid spacing 10", p.Line (2, "grid"));
		Assert.DoesNotContain ("disabled", p.Line (2, "buttonSetting"));
		Assert.Equal ("grid spacing -43", p.Line (3, "grid"));
		// One onclikSetting tap brings in Spanel1. A second tap plus the Setting button swaps it
		// for Spanel2.
		p.Seen (4, "Spanel1 ani", "Spanel2").Seen (5, "Spanel2", "Spanel1");
		// The ani objects print "still" in the first show and "animating" after the taps that
		// bring in their panels.
		Assert.Equal ("ani still", p.Line (0, "ani"));
		Assert.Equal ("ani animating", p.Line (4, "ani"));
		Assert.Equal ("ani2 animating", p.Line (5, "ani2"));
		Assert.Equal ("anim animating", p.Line (5, "anim"));
	}

	[Fact]
	public void EscapeOpensTheExitPanelOnlyOnTheMainPanelAndYesQuits () {
		// Escape on the garage panel must not open the exit panel. On the main panel it does, and
		// No closes it. Escape then Yes ends the game.
		var p = new Player ().Play ("tap MainMenu.OnClickGarageBtn;key Escape;show;tap MainMenu.OnClickGarageBackBtn;key Escape;show;"
			+ "tap MainMenu.OnclickNobtn;show;key Escape;tap MainMenu.Onclickyesbtn;show");
		p.Seen (0, "GaragePanel", "exitpanel");
		p.Seen (1, "exitpanel", "car1").Seen (2, "car1 MainPanel", "exitpanel");
		// Two StartApp ad lines are expected over the run.
		Assert.Equal (2, p.Count ("StartApp ad shown"));
		// The script has four show commands but only three shows come out, so nothing is printed
		// after Yes.
		Assert.Equal (3, p.Shows.Length);
	}

	[Fact]
	public void MoreGamesOpensTheStoreAndShareHandsOnTheLink () {
		// No shows are needed; the checks search the raw output for the store line, the share
		// title and the two-line share body.
		var p = new Player ().Play ("tap MainMenu.OnclickMorebtn;tap MainMenu.OnClickShareBtn");
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=ExampleStudio\n", p.output);
		Assert.Contains ("share Lets Play!\n", p.output);
		Assert.Contains ("download from:\nhttps://play.google.com/store/apps/details?id=com.examplestudio.car.racing.driftking\n", p.output);
	}

	[Fact]
	public void MonsterTurnsOnAndOff () {
		// Each changeMonsterOn tap flips the monster: listed after the first tap and gone after
		// the second.
		new Player ().Play ("tap touchToStart.changeMonsterOn;show;tap touchToStart.changeMonsterOn;show")
			.Seen (0, "monster").Seen (1, "", "monster");
	}

	[Fact]
	public void TheCarTurnsAndTheCameraCirclesIt () {
		// Over one second, car1's rotation changes and its y rotation starts with 3. The camera's
		// position and rotation also change, while its height stays at 2.00 and its first rotation
		// component stays the same.
		var p = new Player ().Play ("show;wait 1;show");
		Assert.NotEqual (p.Line (0, "car1"), p.Line (1, "car1"));
		Assert.StartsWith ("car1 turned (0.00, 3", p.Line (1, "car1"));
		Assert.NotEqual (p.Line (0, "Main Camera"), p.Line (1, "Main Camera"));
		Assert.Matches ("^Main Camera at \\(-1\\.[0-9]+, 2\\.00, -5\\.[0-9]+\\) turned \\(18\\.43, 1[0-9]\\.", p.Line (1, "Main Camera"));
	}
}
