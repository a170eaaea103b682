namespace Game.Tests;

public class LaunchTests
{
	[Fact]
	public void LaunchShowsSplashThenMenuWithItsButtonsTweenedIn()
	{
		using var run = new GameRun();
		var steps = run.Play("wait 2.5", "screen", "wait 3", "screen");
		Assert.Contains("[analytics] session start", steps[0]);
		Assert.Contains("[facebook] init", steps[0]);
		Assert.Contains("[billing] query inventory: buy5hearts, 15_hearts, 30_hearts.", steps[0]);
		Assert.Contains("[ads] banner created at BottomCenter", steps[0]);
		Assert.StartsWith("  Texture Textures/TEX_SPLASH_SCREEN 0 0 1024 768\nt=2.53 SPLASH_SCREEN_STATE", steps[2]);
		// At t=5.53 the menu buttons are at rest. Their centres are the clicks other tests use,
		// such as 378 184 for Play_BTN.
		Assert.Equal("  Button Play_BTN 250 120 256 128\n  Button Achievement_BTN 570 120 256 128\n"
			+ "  Button Settings_BTN 250 300 256 128\n  Button Help_BTN 570 300 256 128\n"
			+ "  Button Credit_BTN 400 480 256 128\nt=5.53 MAIN_MENU_STATE score=0 hearts=0 frog=(0, 0, 0) sounds: \n", steps[4]);
	}

	[Fact]
	public void EscapeOpensQuitDialogWhoseNoReturnsAndYesEnds()
	{
		using var run = new GameRun();
		var steps = run.Play("wait 4", "key Escape", "click 512 395", "key Escape", "click 512 295", "wait 1");
		Assert.Contains(" QUIT_STATE ", steps[2]);
		Assert.Contains(" MAIN_MENU_STATE ", steps[3]);
		Assert.Contains(" QUIT_STATE ", steps[4]);
		Assert.EndsWith("sounds: ButtonClickSound\nquit\n", steps[5]);
		// Once quit is printed the child ends, so the trailing wait 1 prints nothing. That leaves
		// six steps: start-up plus five commands.
		Assert.Equal(6, steps.Length);
	}

	[Fact]
	public void EscapeDuringSplashEndsProgram()
	{
		using var run = new GameRun();
		var steps = run.Play("wait 1", "key Escape", "wait 1");
		Assert.Contains(" SPLASH_SCREEN_STATE ", steps[2]);
		Assert.EndsWith("quit\n", steps[2]);
		Assert.Equal(3, steps.Length);
	}
}
