/*
 * Plays missions in a running game. Tapping a friend brings out its food, and eating all of it
 * completes the mission, saves achievementrecord and leads on to the next friend, up to the win
 * screen. Half the tests keep one live process through Send, Find and Tap, so each check sees the
 * state left by the last. Seeding ForceIntroValue1=1 skips the tutorial that the last test runs on
 * fresh prefs.
 */
using System.Text.RegularExpressions;

namespace Game.Tests;

public class MissionTests
{
	/// <summary>
	/// Enters through Play_BTN's centre 378 184, then 845 595 into the game.
	/// </summary>
	static readonly string[] ToGame = { "wait 5", "click 378 184", "wait 2", "click 845 595", "wait 2.2" };

	static void Begin(GameRun run)
	{
		foreach (var command in ToGame)
			run.Send(command);
	}

	[Fact]
	public void FeedingTheRightFriendCompletesEachMissionAndAWrongOneOnlyResetsTheCount()
	{
		using var run = new GameRun("ForceIntroValue1=1\nscore=10\nbuykey=1\n");
		Begin(run);
		// Tap includes a one-second wait, so the four carrots are on the board when Find runs.
		var rabbit = Assert.Single(run.Find("Rabbit"));
		run.Tap(rabbit);
		Assert.Equal(4, run.Find("Carrot").Count);
		var screen = run.Send("screen");
		Assert.Contains("  Texture Textures/CharacterIcon/Rabbit ", screen);
		Assert.Contains("  Texture Textures/FoodIcon/Carrot ", screen);
		Assert.Contains("  Label Textures/TickIcon 905 0 38 38\n  Texture Textures/FONTS1/1 905 128 35 30\n", screen);
		Assert.Contains("INGAME", run.TapAll("Carrot"));
		run.Send("wait 5");
		screen = run.Send("screen");
		Assert.Contains(" CHARACTER_ACHIEVED_STATE ", screen);
		Assert.Matches("Label Textures/LBL_(GREAT|AWESOME|WONDERFUL|AMAZING) ", screen);
		Assert.Contains("  Texture Textures/CharacterIcon/Rabbit 41 372 156 179\n  Texture Textures/Unlocked 36 356 168 167\n", screen);
		Assert.Contains("achievementrecord\ti\t1", File.ReadAllText(Path.Combine(run.Folder, "PlayerPrefs.txt")));

		// 845 595 leads to the next friend, and two seconds later it leads back into the game,
		// where a single Dog is found.
		Assert.Contains(" NEXT_CHARACTER_ACHIEVEMENT_STATE ", run.Send("click 845 595"));
		run.Send("wait 2");
		Assert.Contains(" INGAME_STATE ", run.Send("click 845 595"));
		run.Send("wait 1");
		Assert.Single(run.Find("Dog"));
		// Tapping the finished Rabbit and eating carrots clears the TickIcon, yet the Dog and its
		// bones still complete the second mission.
		run.Tap(Assert.Single(run.Find("Rabbit")));
		Assert.DoesNotContain("TickIcon", run.Send("screen"));
		Assert.Contains("INGAME", run.TapAll("Carrot"));
		run.Tap(run.Find("Dog")[0]);
		Assert.Contains("INGAME", run.TapAll("Bone"));
		Assert.Contains(" CHARACTER_ACHIEVED_STATE ", run.Send("wait 5"));
		Assert.Contains("achievementrecord\ti\t2", File.ReadAllText(Path.Combine(run.Folder, "PlayerPrefs.txt")));
		Assert.Contains(" NEXT_CHARACTER_ACHIEVEMENT_STATE ", run.Send("click 845 595"));
		Assert.Contains(" CHARACTER_ACHIEVED_STATE ", run.Send("key Escape"));
	}

	[Fact]
	public void TheTwentyFifthFriendBringsTheWinScreenWhoseButtonsWork()
	{
		// 292 706 and 712 706 are the centres of Restart_BTN 180 660 224 92 and Menu_BTN 600 660
		// 224 92.
		foreach (var (button, state) in new[] { ("click 292 706", "NEXT_CHARACTER_ACHIEVEMENT_STATE"), ("click 712 706", "MAIN_MENU_STATE") })
		{
			// Seeded with 24 missions recorded, the run starts on a single Lion.
			using var run = new GameRun("ForceIntroValue1=1\nscore=10\nbuykey=1\nachievementrecord=24\nAchievementKey\ts\tTiger(Clone)\n");
			Begin(run);
			var lion = Assert.Single(run.Find("Lion"));
			Assert.Equal(25, Regex.Matches(run.Send("board"), @"\(Clone\) \S+ 0 ").Count);
			// wait 0 fetches the current status. The loop taps up to three rounds of cheese, the
			// Lion and meat, stopping once CHARACTER_ACHIEVED shows.
			for (int hop = 0; hop < 3 && !run.Send("wait 0").Contains("CHARACTER_ACHIEVED"); hop++)
			{
				run.TapAll("Cheese");
				run.Tap(lion);
				run.TapAll("Meat");
			}
			run.Send("wait 5");
			Assert.Contains(" WIN_SCREEN_STATE ", run.Send("click 845 595"));
			Assert.Contains("  Texture Textures/TEX_WIN_SCREEN 0 0 1024 768\n  Button Restart_BTN 180 660 224 92\n  Button Menu_BTN 600 660 224 92\n", run.Send("wait 1") + run.Send("screen"));
			Assert.Contains(state, run.Send(button));
		}
	}

	[Fact]
	public void AHeartAppearsFromFiftyIsCountedShownAndKeptAndARetryStartsOnAnEmptyBoard()
	{
		using var run = new GameRun("ForceIntroValue1=1\nscore=49\nbuykey=1\n");
		// steps[5] and steps[8] are the boards before and after the first hop. steps[10] is the
		// wait after the hop to 1.1 0.8, and steps[15] the wait 15. steps[20] is the board after
		// retrying with 328 609.
		var steps = run.Play("wait 5", "click 378 184", "wait 2", "click 845 595", "board", "tap 1.1 0", "wait 1", "board",
			"tap 1.1 0.8", "wait 1", "screen", "tap -1.1 0.8", "wait 1", "board", "wait 15", "click 328 609", "wait 2",
			"click 845 595", "wait 1", "board");
		Assert.DoesNotContain("Diamond(Clone)", steps[5]);
		Assert.Contains("  Diamond(Clone) 1.1 0.02 0.9\n", steps[8]);
		Assert.Contains(" hearts=1 ", steps[10]);
		Assert.Matches("  Texture Textures/Heart \\S+ 110 50 50\n  Texture Textures/FONTS/1 \\S+ 120 30 30\n", steps[11]);
		Assert.Contains("  Carrot(Clone) ", steps[14]);
		Assert.Contains(" GAMEOVER_STATE ", steps[15]);
		Assert.Contains(" INGAME_STATE score=0 ", steps[20]);
		Assert.DoesNotMatch("Rabbit|Carrot", steps[20]);
		// A new Play on the same folder still reports hearts=1, so the heart was stored.
		Assert.Contains(" hearts=1 ", run.Play("wait 5")[^1]);
	}

	[Fact]
	public void AStarAppearsOnTheThirdMission()
	{
		using var run = new GameRun("ForceIntroValue1=1\nscore=10\nbuykey=1\nachievementrecord=2\nAchievementKey\ts\tDog(Clone)\n");
		var steps = run.Play("wait 5", "click 378 184", "wait 2", "click 845 595", "wait 1.5", "board", "wait 1", "board");
		Assert.DoesNotContain("Star(Clone)", steps[6]);
		Assert.Contains("  Star(Clone) ", steps[8]);
		Assert.Contains("  Cat(Clone) ", steps[8]);
	}

	[Fact]
	public void AMushroomGivesTheBubbleThatBurstsInsteadOfTheFrog()
	{
		using var run = new GameRun("ForceIntroValue1=1\nscore=120\nbuykey=1\n");
		// steps[8] is the board 5.2 seconds in, and steps[10] the wait after tapping -1.1 -1.6.
		// steps[12] is the board a second later, and steps[15] the wait after tapping -2.2 -1.6.
		var steps = run.Play("wait 5", "click 378 184", "wait 2", "click 845 595", "wait 4.8", "board", "wait 0.4", "board",
			"tap -1.1 -1.6", "wait 1", "wait 1", "board", "wait 5", "tap -2.2 -1.6", "wait 1", "board");
		Assert.DoesNotContain("Mushroom(Clone)", steps[6]);
		Assert.Contains("  Mushroom(Clone) -1.1 0.02 -1.4\n", steps[8]);
		Assert.Contains(" sounds: Arrow(Clone) Mushroom(Clone) PlayerPart7 PlayerPart0\n", steps[10]);
		Assert.Contains("  PlayerPart7 -1.1 0 -1.4\n", steps[12]);
		// The hop raises the seeded score from 120 to 123 and puts the frog at the tapped point.
		// PlayerPart8 stands there, with no PlayerPart4 on the board.
		Assert.Contains(" INGAME_STATE score=123 hearts=0 frog=(-2.2, 0, -1.6) sounds: PlayerPart8\n", steps[15]);
		Assert.Contains("  PlayerPart8 -2.2 0 -1.6\n", steps[16]);
		Assert.DoesNotContain("PlayerPart4", steps[16]);
	}

	[Fact]
	public void TheFirstRescueRunsTheTutorialOnce()
	{
		using var run = new GameRun();
		run.Send("wait 5");
		run.Send("click 378 184");
		run.Send("wait 2");
		Assert.Contains(" FORCE_INTRO_STATE ", run.Send("click 845 595"));
		run.Send("wait 0.5");
		Assert.Contains("  Label IntroStyle 245 100 300 200 \"Tap On Any Tile To Move\"\n", run.Send("screen"));
		Assert.Single(run.Find("WoodIntro"));
		// Each Tap waits one second. The message about locked friends appears only after the
		// fourth tile, -1.1 0.8.
		foreach (var tile in new[] { (0f, 0.8f), (0f, 1.6f), (-1.1f, 1.6f) })
			run.Tap(tile);
		Assert.DoesNotContain("Your friends are locked", run.Send("screen"));
		run.Tap((-1.1f, 0.8f));
		Assert.Contains("\"Your friends are locked under a Tile.\"", run.Send("screen"));
		run.Send("wait 4.2");
		Assert.Contains("  Label IntroStyle 555 350 300 200 \"Tap Here\"\n", run.Send("screen"));
		Assert.Equal(new[] { (1.1f, -0.8f) }, run.Find("Rabbit"));
		// ArrowGUI sits 0.5 above its target in z: the Rabbit at 1.1 -0.8 has its arrow at 1.1
		// -0.3.
		Assert.Equal(new[] { (1.1f, -0.3f) }, run.Find("ArrowGUI"));
		run.Tap((1.1f, -0.8f));
		Assert.Contains("  Label IntroStyle 415 350 300 200 \"Tap Here\"\n", run.Send("screen"));
		Assert.Equal(new[] { (0f, -0.3f) }, run.Find("ArrowGUI"));
		run.Tap((0f, -0.8f));
		Assert.Contains("\"Collect the Food Blobs\"", run.Send("screen"));
		for (int food = 1; food <= 5; food++)
		{
			var arrow = Assert.Single(run.Find("ArrowGUI"));
			var carrots = run.Find("Carrot");
			Assert.Equal(6 - food, carrots.Count);
			// Here the arrow sits 0.4 above its carrot in z, and each round taps the one carrot
			// under it. The count falls by one each time: 5 on food 1 down to 1 on food 5.
			run.Tap(Assert.Single(carrots, carrot => Math.Abs(carrot.X - arrow.X) < 0.01 && Math.Abs(carrot.Z + 0.4 - arrow.Z) < 0.01));
		}
		Assert.Contains("\"Great..!!\"", run.Send("screen"));
		Assert.Contains(" CHARACTER_ACHIEVED_STATE ", run.Send("wait 2"));
		// The tutorial stores ForceIntroValue1 as 1, the same value the other tests seed to skip
		// it.
		Assert.Contains("ForceIntroValue1\ti\t1", File.ReadAllText(Path.Combine(run.Folder, "PlayerPrefs.txt")));
		run.Send("wait 2");
		run.Send("click 845 595");
		run.Send("wait 2");
		Assert.Contains(" INGAME_STATE ", run.Send("click 845 595"));
	}
}
