/*
 * Drives the coin store and the unlock popups with taps. BillingService.AnswerNext sets how the
 * next purchase request is answered. Unanswered purchases report failure. Coins come from
 * TotalCoinsEarned, and unlocks from the StoryCount and Challenges_Count keys.
 */
using Billing;
using UnityEngine;
using Xunit;

/// <summary>
/// The coin store and its purchases through the billing stand-in.
/// </summary>
public class StoreTests : GameTest
{
	const string Agree = "tap 753 471";
	const string OpenStore = "tap 842 455";
	const string Ok = "tap 463 362";
	const string Back = "tap 100 612";
	// On the story or challenge board: raise the card to the second level, then Next.
	const string SecondLevel = "tap 100 300", Next = "tap 850 612";
	// The unlock popup's buttons.
	const string ClearPreviousLevel = "tap 498 242", Buy = "tap 498 329", UnlockWithCoins = "tap 498 412";

	[Fact]
	public void EveryCoinPackAsksUnpaidAndLeavesTheCoins()
	{
		Launch();
		Run(Agree, OpenStore);
		// These are the x positions of the five packs in one row.
		foreach (int x in new int[] { 132, 305, 480, 655, 830 })
		{
			Run("tap " + x + " 463");
			Assert.Contains("Purchase Not Success.", Labels);
			Run(Ok);
			Assert.DoesNotContain("Purchase Not Success.", Labels);
		}
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Run(Back);
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
	}

	[Fact]
	public void PaidPackAddsItsCoinsAndAnUnreachableStoreShowsTheNetworkPopup()
	{
		Launch();
		Run(Agree, OpenStore);
		// The pack at 830 adds 50000, taking 2000 to 52000.
		BillingService.AnswerNext(PurchaseAnswer.Paid);
		Run("tap 830 463");
		Assert.Contains("Purchased Successfull.", Labels);
		Assert.Equal(52000, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Run(Ok);
		// NotReachable shows the network popup and leaves the balance unchanged.
		BillingService.AnswerNext(PurchaseAnswer.NotReachable);
		Run("tap 132 463");
		Assert.Contains("Network Not reachable. \nTry after sometime", Labels);
		Run("tap 470 383");
		Assert.DoesNotContain("Network Not reachable. \nTry after sometime", Labels);
		Assert.Equal(52000, PlayerPrefs.GetInt("TotalCoinsEarned"));
	}

	[Fact]
	public void LockedStoryUnlocksForFiveThousandCoinsButNotThroughAnUnpaidBuy()
	{
		Launch();
		// Clearing the previous level returns to the story board with nothing unlocked.
		Run(Agree, "tap 424 366", SecondLevel, Next, ClearPreviousLevel);
		Assert.Equal(GAME_STATE.BK_STORY_SELECTION, GameStates.currentState);
		// Unlocking with coins costs 5000. With 2000 the insufficient-coins popup opens. Neither
		// the tap at 452 344 nor Back closes it; only the tap at 453 416 does.
		Run(SecondLevel, Next, UnlockWithCoins);
		Assert.Equal(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP, GameStates.currentState);
		Run("tap 452 344", Back);
		Assert.Equal(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP, GameStates.currentState);
		Run("tap 453 416");
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);

		// With 7000 coins, an unanswered Buy unlocks nothing. The coin unlock then takes 5000 and
		// leaves 2000.
		PlayerPrefs.SetInt("TotalCoinsEarned", 7000);
		Run("tap 424 366", SecondLevel, Next, Buy);
		Assert.Equal(GAME_STATE.BK_UNLOCK_LEVEL_POPUP, GameStates.currentState);
		Assert.Equal(0, PlayerPrefs.GetInt("StoryCount_1"));
		Run(UnlockWithCoins);
		Assert.Equal(GAME_STATE.BK_STORY_SELECTION, GameStates.currentState);
		Assert.Equal(1, PlayerPrefs.GetInt("StoryCount_1"));
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalCoinsEarned"));
	}

	[Fact]
	public void PaidBuyUnlocksTheChallengeWhosePopupIsOpen()
	{
		Launch();
		Run(Agree, "tap 632 366", "tap 673 310", SecondLevel, Next);
		Assert.Equal(GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BOWLING_CHALLENGE, GameStates.currentState);
		// The paid answer unlocks only the bowling challenge whose popup is open, and takes no
		// coins.
		BillingService.AnswerNext(PurchaseAnswer.Paid);
		Run(Buy);
		Assert.Equal(GAME_STATE.BK_CHALLENGES_BOWLING, GameStates.currentState);
		Assert.Equal(1, PlayerPrefs.GetInt("Bowling_Challenges_Count_1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Batting_Challenges_Count_1"));
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalCoinsEarned"));
	}
}
