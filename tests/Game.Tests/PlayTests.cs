/*
 * Drives the whole game through GameRun, which starts from the given PlayerPrefs text, replays a
 * script of waits, clicks at screen pixels, taps at world positions, key presses and dumps, and
 * returns one output string per step. Each test checks substrings of those strings. A run can be
 * reused: rewriting its PlayerPrefs.txt changes what the next Play starts from.
 */
namespace Game.Tests;

public class PlayTests
{
	/// <summary>
	/// Rescue hits the centre of the reported Rescue_BTN rectangle: 730+230/2=845 and 550+90/2=595.
	/// </summary>
	const string Play = "click 378 184", Rescue = "click 845 595";

	[Fact]
	public void MissionScreenShowsNextFriendAndStripAndEscapeReturns()
	{
		using var run = new GameRun("ForceIntroValue1=1\nbuykey=1\nachievementrecord=2\n");
		// Outputs sit one index past the command that made them, so steps[2] follows the Play
		// click and steps[4] the screen dump.
		var steps = run.Play("wait 5", Play, "wait 2", "screen", "key Escape");
		Assert.Contains(" INITIAL_MISSION_STATE ", steps[2]);
		Assert.Contains("  Texture Textures/FONTS/3 705 55 90 90\n", steps[4]);
		Assert.Contains("  Texture Textures/AnimalName/3Cat_Barney ", steps[4]);
		// Split(...).Length - 1 counts how often the substring occurs, so a missing texture gives
		// 0.
		Assert.Equal(26, steps[4].Split("Texture Textures/CharacterIcon/").Length - 1);
		Assert.Equal(2, steps[4].Split("Texture Textures/TickIcon").Length - 1);
		Assert.Equal(23, steps[4].Split("Texture Textures/Lock").Length - 1);
		Assert.Contains("  Button Rescue_BTN 730 550 230 90\n", steps[4]);
		Assert.Contains(" MAIN_MENU_STATE ", steps[5]);
	}

	[Fact]
	public void TapHopsTheFrogAndEachLandingScores()
	{
		using var run = new GameRun("ForceIntroValue1=1\n");
		var steps = run.Play("wait 5", Play, "wait 2", Rescue, "tap 1.1 0", "wait 1", "screen");
		Assert.Contains(" INGAME_STATE ", steps[4]);
		// Right after the tap the frog is mid-hop at x=0.51 with score 0; one second later it has
		// landed at x=1.1 and score is 1.
		Assert.Contains("score=0 hearts=0 frog=(0.51, 1, 0) sounds: PlayerPart1\n", steps[5]);
		Assert.Contains("score=1 hearts=0 frog=(1.1, 0, 0)", steps[6]);
		Assert.Contains("  Texture Textures/FONTS/1 74 720 32 37\n", steps[7]);
	}

	[Fact]
	public void WavesComeWithArrowAndLeavesEachAfterTheLastHasLeft()
	{
		using var run = new GameRun("ForceIntroValue1=1\nscore=49\nbuykey=1\n");
		// The alternating waits and board dumps sample the board at 1.8, 2.1, 3.6 and 6.6 seconds
		// after the tap.
		var steps = run.Play("wait 5", Play, "wait 2", Rescue, "tap -2.2 -1.6", "wait 1.8", "board", "wait 0.3", "board", "wait 1.5", "board", "wait 3", "board");
		Assert.DoesNotContain("Arrow(Clone)", steps[7]);
		Assert.Contains("  Leaves_R 3 0 0\n", steps[9]);
		Assert.Contains("  Arrow(Clone) 3 0.1 0\n", steps[9]);
		Assert.Contains("  Rocks(Clone) ", steps[9]);
		Assert.DoesNotContain("Leaves", steps[11]);
		Assert.DoesNotContain("Arrow(Clone)", steps[11]);
		Assert.Contains("  Leaves_L -3 0 0\n", steps[13]);
		Assert.Contains("  Arrow(Clone) -3 0.1 -1.6\n", steps[13]);
	}

	[Fact]
	public void LasersPlaceTwoEmittersALaneGrowARayAndPayFivePointsEach()
	{
		using var run = new GameRun("ForceIntroValue1=1\nscore=200\nbuykey=1\n");
		var steps = run.Play("wait 5", Play, "wait 2", Rescue, "wait 4.3", "board", "wait 2", "wait 5", "board");
		Assert.Equal(4, steps[6].Split("  Lasers(Clone) ").Length - 1);
		Assert.Contains("  LaserRay(Clone) 1.1 0.3 0\n", steps[6]);
		// Starting at 200, with four emitters on the board, the score reaches 220 and then 240.
		Assert.Contains(" score=220 ", steps[7]);
		Assert.Contains(" score=240 ", steps[9]);
		Assert.Equal(4, steps[9].Split("  Lasers(Clone) ").Length - 1);
	}

	[Fact]
	public void LevelsBringOtherObstaclesAndABird()
	{
		using var run = new GameRun("ForceIntroValue1=1\nscore=49\nbuykey=1\n");
		var steps = run.Play("wait 5", Play, "wait 2", Rescue, "tap 1.1 0", "wait 2.5", "board");
		Assert.Contains("  Rocks(Clone) ", steps[7]);
		// The next Play starts from score 300 instead of 49, with the other values unchanged.
		File.WriteAllText(Path.Combine(run.Folder, "PlayerPrefs.txt"), "ForceIntroValue1=1\nscore=300\nbuykey=1\n");
		steps = run.Play("wait 5", Play, "wait 2", Rescue, "board", "tap 1.1 0", "wait 1", "board");
		Assert.DoesNotContain("Bird(Clone)", steps[5]);
		Assert.Contains("score=301 ", steps[7]);
		Assert.Contains("  Bird(Clone) 5 1.5 2\n", steps[8]);
		File.WriteAllText(Path.Combine(run.Folder, "PlayerPrefs.txt"), "ForceIntroValue1=1\nscore=250\nbuykey=1\n");
		steps = run.Play("wait 5", Play, "wait 2", Rescue, "wait 6", "board");
		Assert.Equal(2, steps[6].Split("  WoodsPart1 ").Length - 1);
		Assert.DoesNotContain("WoodsPart0", steps[6]);
	}

	[Fact]
	public void WoodKillsFlatThenScoreTableKeepsTheBestThreeAcrossRuns()
	{
		using var run = new GameRun("ForceIntroValue1=1\nhighscore1=5\nhighscore2=3\nhighscore3=1\n");
		string[] dying = { "wait 5", Play, "wait 2", Rescue, "wait 1", "tap 1.1 0", "wait 1", "tap 1.1 0.8", "wait 3", "wait 6", "screen" };
		// Both runs share the dying script and differ only in the game-over click: 328 609 leads
		// to the mission screen, 666 611 to the main menu.
		var steps = run.Play(dying.Append("click 328 609").ToArray());
		Assert.Contains(" sounds: PlayerPart4\n", steps[9]);
		Assert.Contains(" GAMEOVER_STATE score=2 ", steps[10]);
		Assert.Contains("  Texture Textures/FONTS/2 595.5 135 49 53\n", steps[11]);
		// Highscores 5, 3, 1 and a run scoring 2 give a table of 5, 3, 2. The second run scores 2
		// again and the last row stays 2.
		Assert.Contains("  Texture Textures/FONTS/5 602.5 305 35 40\n", steps[11]);
		Assert.Contains("  Texture Textures/FONTS/3 602.5 405 35 40\n", steps[11]);
		Assert.Contains("  Texture Textures/FONTS/2 602.5 495 35 40\n", steps[11]);
		Assert.Contains(" INITIAL_MISSION_STATE score=0 ", steps[12]);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(string.Concat(steps), "Froggy Frog GameOver"));
		steps = run.Play(dying.Append("click 666 611").ToArray());
		Assert.Contains("  Texture Textures/FONTS/2 602.5 495 35 40\n", steps[11]);
		Assert.Contains(" MAIN_MENU_STATE ", steps[12]);
	}

	[Fact]
	public void LaserRayBurnsTheFrogOnItsLane()
	{
		using var run = new GameRun("ForceIntroValue1=1\nscore=200\nbuykey=1\n");
		// The tap lands on x=1.1, where the laser test sees a LaserRay, and the ten-second wait
		// ends in game over.
		var steps = run.Play("wait 5", Play, "wait 2", Rescue, "tap 1.1 0", "wait 10");
		Assert.Contains(" GAMEOVER_STATE ", steps[6]);
		Assert.Contains("FrogDieLaserSound", steps[6]);
	}

	[Fact]
	public void PauseFreezesPlayAndOffersResumeSettingsAndMainMenu()
	{
		using var run = new GameRun("ForceIntroValue1=1\nDiamondKey=3\n");
		var steps = run.Play("wait 5", Play, "wait 2", Rescue, "wait 1.5", "click 50 50", "wait 1", "screen",
			"click 510 364", "click 127 620", "click 510 204", "wait 1", "key Escape", "wait 1", "key Escape", "wait 1",
			"away", "wait 1", "click 510 514");
		// The click at 50 50 pauses. t stays 8.70 through the next wait and the settings round
		// trip.
		Assert.Contains("t=8.70 INGAME_STATE", steps[6]);
		Assert.Contains("t=8.70 INGAME_STATE", steps[7]);
		Assert.Contains("  Label GamePaused_LBL 250 40 542 71\n  Button Resume_BTN 382 140 256 128\n  Button Settings_BTN 382 300 256 128\n  Button MainMenu_BTN 382 450 256 128\n", steps[8]);
		Assert.Contains("t=8.70 SETTINGS_STATE", steps[9]);
		Assert.Contains("t=8.70 INGAME_STATE", steps[10]);
		// After Resume_BTN a wait advances t by a full second. Escape and "away" each stop it
		// (9.73 to 9.77, 10.77 to 10.80), and the second Escape resumes.
		Assert.Contains("t=9.73 INGAME_STATE", steps[12]);
		Assert.Contains("t=9.77 INGAME_STATE", steps[14]);
		Assert.Contains("t=10.77 INGAME_STATE", steps[16]);
		Assert.Contains("t=10.80 INGAME_STATE", steps[18]);
		Assert.Contains("t=10.83 MAIN_MENU_STATE score=", steps[19]);
		Assert.Contains("hearts=3 ", steps[19]);
		Assert.Contains("[analytics] session start", steps[19]);
	}
}
