/*
 * Opens Help from the main menu, where 698 364 is the centre of Help_BTN 570 300 256 128. Checks
 * its windows in order, the scenes they put on the board, the replay button, and leaving by cross
 * or Escape or pausing with away. steps[k] is what the k-th command printed.
 */
namespace Game.Tests;

public class HelpTests
{
	/// <summary>
	/// Moves help on one window. Click 150 640 moves it back one, which is why steps[10] shows
	/// ThisIsYou_LBL again.
	/// </summary>
	const string Forward = "click 850 640";

	[Fact]
	public void HelpWalksItsWindowsRunsTheirScenesAndReplays()
	{
		using var run = new GameRun();
		// The screens at 4, 7 and 10 show the first window, the second, then the first again. 17
		// and 18 are the fourth window's screen and board. 24 follows the wait 32 and holds 25
		// textures named -.
		var steps = run.Play("wait 5", "click 698 364", "wait 4.5", "screen",
			Forward, "wait 4.5", "screen", "click 150 640", "wait 4.5", "screen",
			Forward, "wait 4.5", Forward, "wait 4.5", Forward, "wait 4.5", "screen", "board",
			Forward, "wait 4.5", "screen", Forward, "wait 32", "screen",
			Forward, "wait 6.8", "board", "screen", Forward, "wait 0.7", "board", "wait 1", "board", "wait 16", "screen",
			Forward, "wait 3.5", "screen", Forward, "wait 4.5", "screen", "click 382 591", "wait 1", "screen");
		Assert.Contains(" INTRO_STATE ", steps[2]);
		Assert.Contains("  Label ThisIsYou_LBL 325 170 377 67\n  Label Froogy_LBL 225 500 592 128\n", steps[4]);
		Assert.Contains("  Label ThisIsYourLand_LBL 140 195 756 129\n", steps[7]);
		Assert.Contains("  Label ThisIsYou_LBL 325 170 377 67\n", steps[10]);
		Assert.Contains("  Label ThisIsEvil_LBL 450 320 482 88\n", steps[17]);
		Assert.Contains("  WitchGUI ", steps[18]);
		Assert.Contains("  Label WitchText1_LBL 465 150 475 150\n", steps[21]);
		Assert.Contains("  Label FindAllFriends_LBL 160 225 714 67\n", steps[24]);
		Assert.Equal(25, steps[24].Split("  Texture - ").Length - 1);
		Assert.Contains("  DummyPlayer 1.1 0 -0.8\n", steps[27]);
		Assert.Contains("  Collected1(Clone) 1.1 0.25 -0.8\n", steps[27]);
		Assert.Contains("  CharacterPoof(Clone) 1.1 0.25 0\n", steps[27]);
		Assert.DoesNotContain("CarrotGUI", steps[27]);
		Assert.Contains("  Label FeedThemToUnlock_LBL 85 500 864 128\n", steps[28]);
		Assert.Contains("  Irons2(Clone) 1.1 0.5 0.2\n", steps[31]);
		Assert.Contains("  DummyPlayerPart4 1.1 0 -0.8\n", steps[33]);
		Assert.Contains("  Label IfYouDie_LBL 355 200 324 67\n", steps[35]);
		Assert.Contains(" INTRO_STATE ", steps[35]);
		Assert.Contains("  Label Unless_LBL 355 220 323 85\n", steps[38]);
		// 382 591, clicked next, is the centre of Reply_BTN 270 545 224 92. After it, steps[44]
		// shows the first window's frame and label again.
		Assert.Contains("  Button Reply_BTN 270 545 224 92\n  Button Menu_BTN 570 545 224 92\n", steps[41]);
		Assert.Contains("  Texture Textures/TEX_INTRO_FRAME2 0 0 1024 768\n  Label ThisIsYou_LBL ", steps[44]);
		Assert.Contains(" INTRO_STATE ", steps[44]);
	}

	[Fact]
	public void CrossOrEscapeLeaveAndAwayPausesTheTutorial()
	{
		using var run = new GameRun();
		var steps = run.Play("wait 5", "click 698 364", "wait 4", Forward, "click 960 40", "wait 2", "click 698 364",
			"wait 1", "away", "wait 2", "screen", "wait 2", "screen", "click 510 494", "wait 4", "screen", "key Escape");
		// Makes twelve commands: two that open Help, then five pairs of wait 4.2 and Forward. In
		// left, index 17 is the Escape sent while away, and 19 is the board after it.
		var window8 = new[] { "wait 5", "click 698 364" }.Concat(Enumerable.Repeat(new[] { "wait 4.2", Forward }, 5).SelectMany(pair => pair));
		var left = run.Play(window8.Concat(new[] { "wait 6.2", Forward, "wait 1.5", "away", "key Escape", "wait 3", "board", "screen" }).ToArray());
		Assert.Contains(" MAIN_MENU_STATE ", steps[5]);
		Assert.Contains(" INTRO_STATE ", steps[7]);
		Assert.Contains("  Label GamePaused_LBL 250 250 542 71\n  Button Resume_BTN 382 430 256 128\n", steps[11]);
		// The output before the status line must match across the two seconds between steps[11]
		// and steps[13], so nothing on screen changes while away. 510 494 is then the centre of
		// Resume_BTN 382 430 256 128.
		Assert.Equal(steps[11][..steps[11].IndexOf("t=")], steps[13][..steps[13].IndexOf("t=")]);
		Assert.Contains("  Label ThisIsYou_LBL 325 170 377 67\n", steps[16]);
		Assert.DoesNotContain("GamePaused_LBL", steps[16]);
		Assert.Contains(" MAIN_MENU_STATE ", steps[17]);
		Assert.Contains(" MAIN_MENU_STATE ", left[17]);
		Assert.DoesNotMatch("RabbitGUI|BlueTile|CarrotGUI", left[19]);
		Assert.Contains("  Button Help_BTN 570 300 256 128\n", left[20]);
	}
}
