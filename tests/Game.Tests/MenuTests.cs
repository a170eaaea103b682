/*
 * Checks the settings toggles and their persistence, the credits scroll and the friends gallery.
 * Each screen is entered by clicking the centre of a main-menu button: 378 364 Settings, 528 544
 * Credit, 698 184 Achievement.
 */
namespace Game.Tests;

public class MenuTests
{
	[Fact]
	public void SettingsToggleSoundAndMusicAndKeepThemAfterRestart()
	{
		using var run = new GameRun();
		// After both toggles, steps[5] shows two SettingsOFF_BTN, and SoundKey and MusicKey are
		// each stored as 1.
		var steps = run.Play("wait 5", "click 378 364", "click 527 239", "click 527 379", "screen", "click 127 640");
		Assert.Contains("SETTINGS_STATE score=0 hearts=0 frog=(0, 0, 0) sounds: ButtonClickSound", steps[2]);
		Assert.Equal(2, steps[5].Split("Button SettingsOFF_BTN").Length - 1);
		Assert.Contains(" MAIN_MENU_STATE ", steps[6]);
		var prefs = File.ReadAllText(Path.Combine(run.Folder, "PlayerPrefs.txt"));
		Assert.Contains("SoundKey\ti\t1", prefs);
		Assert.Contains("MusicKey\ti\t1", prefs);

		// A second Play reuses the same folder, so the stored settings load. No IngameSound plays
		// at start and no ButtonClickSound plays on entering settings. Clicking 527 379 again
		// brings IngameSound back.
		steps = run.Play("wait 5", "click 378 364", "click 527 379", "key Escape");
		Assert.DoesNotContain("IngameSound", steps[0]);
		Assert.EndsWith("SETTINGS_STATE score=0 hearts=0 frog=(0, 0, 0) sounds: \n", steps[2]);
		Assert.EndsWith("sounds: IngameSound\n", steps[3]);
		Assert.Contains(" MAIN_MENU_STATE ", steps[4]);
	}

	[Fact]
	public void CreditsScrollUntilHeldAndBackReturns()
	{
		using var run = new GameRun();
		// The credits label moves from y 477 to 476 across the held second, and clicking 150 630
		// then leaves for the menu.
		var steps = run.Play("wait 5", "click 528 544", "wait 1", "screen", "press 10 10", "wait 1", "release", "screen", "click 150 630", "wait 2", "click 528 544", "key Escape");
		Assert.Contains("  Label Textures/TEX_CREDITS 350 477 698 2700\n", steps[4]);
		Assert.Contains("  Label Textures/TEX_CREDITS 350 476 698 2700\n", steps[8]);
		Assert.Contains(" MAIN_MENU_STATE ", steps[9]);
		Assert.Contains(" CREDITS_STATE ", steps[11]);
		Assert.Contains(" MAIN_MENU_STATE ", steps[12]);
	}

	[Fact]
	public void GalleryShowsUnlockedFriendsJumpsToTheirPageAndScrollsByDrag()
	{
		using var run = new GameRun("achievedanimal1=6\n");
		var steps = run.Play("wait 5", "click 698 184", "screen", "drag 400 400 -100 0", "screen", "click 700 650", "wait 2", "click 698 184", "key Escape");
		Assert.Equal(25, steps[3].Split("Texture Textures/CharacterIcon/").Length - 1);
		Assert.Equal(6, steps[3].Split("Texture Textures/TickIcon").Length - 1);
		Assert.Equal(19, steps[3].Split("Texture Textures/Lock").Length - 1);
		Assert.Contains("  Texture Textures/CharacterIcon/Rabbit -711 295 192 217\n", steps[3]);
		// A drag of -100 in x moves the Rabbit icon from -711 to -911.
		Assert.Contains("  Texture Textures/CharacterIcon/Rabbit -911 295 192 217\n", steps[5]);
		Assert.Contains(" MAIN_MENU_STATE ", steps[6]);
		Assert.Contains(" ACHIEVEMENT_STATE ", steps[8]);
		Assert.Contains(" MAIN_MENU_STATE ", steps[9]);
		File.WriteAllText(Path.Combine(run.Folder, "PlayerPrefs.txt"), "achievedanimal1=22\n");
		// Rewriting the prefs to 22 and reopening the gallery shows Zebra at x 317 on the first
		// screen.
		Assert.Contains("  Texture Textures/CharacterIcon/Zebra 317 295 192 217\n", run.Play("wait 5", "click 698 184", "screen")[3]);
	}
}
