using System.Text.RegularExpressions;

namespace Game.Tests;

public class MissionTests
{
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
		Assert.Contains("  Texture Textures/CharacterIcon/Rabbit 52 530 156 179\n  Texture Textures/Unlocked 47 514 168 167\n", screen);
		Assert.Contains("achievementrecord\ti\t1", File.ReadAllText(Path.Combine(run.Folder, "PlayerPrefs.txt")));

		Assert.Contains(" NEXT_CHARACTER_ACHIEVEMENT_STATE ", run.Send("click 845 595"));
		run.Send("wait 2");
		Assert.Contains(" INGAME_STATE ", run.Send("click 845 595"));
		run.Send("wait 1");
		Assert.Single(run.Find("Dog"));
		run.Tap(Assert.Single(run.Find("Rabbit")));
		Assert.DoesNotContain("TickIcon", run.Send("screen"));
		Assert.Contains("INGAME", run.TapAll("Carrot"));
		run.Tap(run.Find("Dog")[0]);
		Assert.Contains("INGAME", run.TapAll("Bone"));
		Assert.Contains(" CHARACTER_ACHIEVED_STATE ", run.Send("wait 5"));
		Assert.Contains("achievementrecord\ti\t2", File.ReadAllText(Path.Combine(run.Folder, "PlayerPrefs.txt")));
	}

	[Fact]
	public void TheTwentyFifthFriendBringsTheWinScreenWhoseButtonsWork()
	{
		foreach (var (button, state) in new[] { ("click 292 706", "NEXT_CHARACTER_ACHIEVEMENT_STATE"), ("click 712 706", "MAIN_MENU_STATE") })
		{
			using var run = new GameRun("ForceIntroValue1=1\nscore=10\nbuykey=1\nachievementrecord=24\nAchievementKey\ts\tTiger(Clone)\n");
			Begin(run);
			var lion = Assert.Single(run.Find("Lion"));
			Assert.Equal(25, Regex.Matches(run.Send("board"), @"\(Clone\) \S+ 0 ").Count);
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
}
