/*
 * Plays the shared Die commands into the game, then checks what follows from the REDEEM_STATE or
 * PRE_PURCHASE_STATE reached after them: spending a heart, declining it, the buy confirmation,
 * pack purchases and game over. The child-process tests seed PlayerPrefs.txt as name=value lines
 * and read it back as tab-separated lines. Clicks aim at button centres: Restart_BTN 220 630 224
 * 92 gives 220+112 and 630+46, the 332 676 that is clicked.
 */
using System.Diagnostics;

namespace Game.Tests;

public class HeartTests
{
	// Into the game, two hops onto the lane of the first wood, and long enough for the soul to pass.
	static readonly string[] Die = { "wait 5", "click 378 184", "wait 2", "click 845 595", "wait 1", "tap 1.1 0", "wait 1", "tap 1.1 0.8", "wait 15" };

	/// <summary>
	/// Slicing from Die.Length drops the start-up step and the output of every Die command except
	/// the last. So steps[0] is what the final wait 15 printed, and steps[k] is what the k-th extra
	/// command printed.
	/// </summary>
	static string[] Play(GameRun run, params string[] commands) => run.Play(Die.Concat(commands).ToArray())[Die.Length..];

	static string Prefs(GameRun run) => File.ReadAllText(Path.Combine(run.Folder, "PlayerPrefs.txt"));

	[Fact]
	public void RedeemSpendsAHeartAndTheFrogRisesAndPlaysOn()
	{
		using var run = new GameRun("ForceIntroValue1=1\nDiamondKey=5\n");
		// steps[1] is the screen, steps[2] the click 348 700, steps[4] and steps[6] the two
		// boards, and steps[5] the wait 2 between them.
		var steps = Play(run, "screen", "click 348 700", "wait 0.5", "board", "wait 2", "board");
		Assert.Contains(" REDEEM_STATE score=2 hearts=5 ", steps[0]);
		Assert.Contains("  Texture Textures/FONTS/5 92.5 90 35 35\n", steps[1]);
		Assert.Contains("  Texture Textures/FONTS/2 235 290 30 35\n  Texture Textures/FONTS/5 265 290 30 35\n", steps[1]);
		Assert.Contains(" INGAME_STATE score=2 hearts=4 ", steps[2]);
		Assert.Contains("DiamondKey\ti\t4", Prefs(run));
		Assert.Contains("RedeemedOnce2\ti\t1", Prefs(run));
		Assert.Contains("  PlayerPart9 ", steps[4]);
		Assert.Contains("  PlayerPart0 ", steps[6]);
		Assert.Contains(" sounds: Arrow(Clone)", steps[5]);
	}

	[Fact]
	public void SpendingTheLastHeartIsStored()
	{
		using var run = new GameRun("ForceIntroValue1=1\nDiamondKey=1\nRedeemedOnce2=1\n");
		var steps = Play(run, "click 348 700");
		Assert.Contains(" REDEEM_STATE score=2 hearts=1 ", steps[0]);
		Assert.Contains(" INGAME_STATE score=2 hearts=0 ", steps[1]);
		Assert.Contains("RedeemKey5\ti\t1", Prefs(run));
	}

	[Fact]
	public void RedeemNoLeadsToBuyConfirmationWithFriendsElseGameOver()
	{
		// The first record string holds a newline, so it also seeds buykey=1. With record 2 and
		// buykey, the click leads to BUY_CONFIRMATION_STATE. With record 0 and no buykey, it leads
		// to GAMEOVER_STATE.
		foreach (var (record, state) in new[] { ("2\nbuykey=1", "BUY_CONFIRMATION_STATE"), ("0", "GAMEOVER_STATE") })
		{
			using var run = new GameRun("ForceIntroValue1=1\nDiamondKey=5\nachievementrecord=" + record + "\n");
			var steps = Play(run, "click 698 700");
			Assert.Contains(" REDEEM_STATE ", steps[0]);
			Assert.Contains(" " + state + " score=2 hearts=5 ", steps[1]);
			Assert.Contains("RedeemKey5\ti\t2", Prefs(run));
		}
	}

	[Fact]
	public void OutOfHeartsOffersPacksThatTheUnpaidBillingRefuses()
	{
		using var run = new GameRun("ForceIntroValue1=1\nRedeemKey5=1\nachievementrecord=3\nbuykey=1\n");
		// Each click hits the centre of a button the screens list. 712 676 is Buy_BTN 600 630 224
		// 92. The three 516 clicks are the three pack Buy_BTNs, for example 118+112=230. 792 645
		// is Restart_BTN 680 600 225 90.
		var steps = Play(run, "screen", "click 712 676", "screen", "click 230 516", "click 510 516", "click 790 516", "click 792 645", "wait 1");
		Assert.Contains(" PRE_PURCHASE_STATE ", steps[0]);
		Assert.Contains("  Label Ooops_LBL 110 250 800 120\n  Button Buy_BTN 600 630 224 92\n  Button Restart_BTN 220 630 224 92\n", steps[1]);
		Assert.Contains("  Button Buy_BTN 118 470 224 92\n  Button Buy_BTN 398 470 224 92\n  Button Buy_BTN 678 470 224 92\n  Button Restart_BTN 680 600 225 90\n", steps[3]);
		Assert.Contains(" PURCHASE_STATE score=2 hearts=0 ", steps[4]);
		Assert.Contains("[billing] purchase buy5hearts: billing unavailable\n", steps[4]);
		Assert.Contains("[billing] purchase 15_hearts: billing unavailable\n", steps[5]);
		Assert.Contains(" PURCHASE_STATE score=2 hearts=0 ", steps[6]);
		Assert.Contains("[billing] purchase 30_hearts.: billing unavailable\n", steps[6]);
		Assert.Contains(" BUY_CONFIRMATION_STATE score=2 hearts=0 ", steps[7]);
		Assert.Contains("[analytics] event: Froggy Frog Buy Cancled\n", steps[7]);
		Assert.Contains("DiamondKey\ti\t0", Prefs(run));
	}

	[Fact]
	public void OutOfHeartsCancelWithoutFriendsEndsTheGame()
	{
		using var run = new GameRun("ForceIntroValue1=1\nRedeemKey5=1\n");
		var steps = Play(run, "click 332 676");
		Assert.Contains(" PRE_PURCHASE_STATE ", steps[0]);
		Assert.Contains(" GAMEOVER_STATE ", steps[1]);
	}

	[Fact]
	public void BuyConfirmationRestartPlaysTheProgressThenGameOverAndBuyGoesToPurchase()
	{
		using var run = new GameRun("ForceIntroValue1=1\nRedeemKey5=1\nachievementrecord=3\nbuykey=1\n");
		// steps[1] is the click 332 676 and steps[2] the screen. steps[3] is the click 706 642 at
		// the centre of Restart_BTN 553.6 570 305.1 145.2, and steps[6] is the closing wait 4.
		var steps = Play(run, "click 332 676", "screen", "click 706 642", "wait 1", "screen", "wait 4");
		Assert.Contains(" BUY_CONFIRMATION_STATE ", steps[1]);
		Assert.Equal(3, steps[2].Split("  Texture Textures/AnimalIcon/").Length - 1);
		Assert.Contains("  Button BuyCancel_BTN 218.7 570 305.1 145.2\n  Button Restart_BTN 553.6 570 305.1 145.2\n", steps[2]);
		Assert.Contains("  Texture - 120 243 140 140\n", steps[5]);
		Assert.Contains(" GAMEOVER_STATE ", steps[6]);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(string.Concat(steps[1..]), "GameOverSound"));

		using var again = new GameRun("ForceIntroValue1=1\nRedeemKey5=1\nachievementrecord=3\nbuykey=1\n");
		// 371 642 is the centre of BuyCancel_BTN 218.7 570 305.1 145.2, which with no hearts leads
		// to PURCHASE_STATE.
		steps = Play(again, "click 332 676", "click 371 642");
		Assert.Contains(" PURCHASE_STATE ", steps[2]);
	}

	[Fact]
	public void BuyConfirmationBuyWithHeartsHeldGoesToRedeem()
	{
		using var run = new GameRun("ForceIntroValue1=1\nDiamondKey=5\nachievementrecord=2\nbuykey=1\n");
		var steps = Play(run, "click 698 700", "click 371 642");
		Assert.Contains(" BUY_CONFIRMATION_STATE ", steps[1]);
		Assert.Contains(" REDEEM_STATE ", steps[2]);
	}

	// The billing stand-in answers unpaid unless the test itself says otherwise, so this one runs
	// the start in this process.
	[Fact]
	public void APaidPackAddsItsHeartsAndSavesThem()
	{
		using var run = new GameRun("ForceIntroValue1=1\nRedeemKey5=1\n");
		GoogleIAB.answerPaidForTest();
		// GameRun's child runs with the folder as its working directory. Setting this process's
		// current directory to the same folder makes Program.Run use the same PlayerPrefs.txt.
		Directory.SetCurrentDirectory(run.Folder);
		var output = new StringWriter();
		// Program.Run reads every command from one newline-joined reader and writes to one
		// StringWriter, so the checks search the whole text rather than steps.
		Program.Run(new StringReader(string.Join("\n", Die.Concat(new[] { "click 712 676", "click 510 516" }))), output);
		Assert.Contains("[billing] purchase 15_hearts: paid\n", output.ToString());
		Assert.Contains(" PURCHASE_STATE score=2 hearts=15 ", output.ToString());
		Assert.Contains("DiamondKey\ti\t15", Prefs(run));
	}
}
