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

	[Fact]
	public void EveryCoinPackAsksUnpaidAndLeavesTheCoins()
	{
		Launch();
		Run(Agree, OpenStore);
		foreach (int x in new int[] { 132, 305, 480, 655, 830 })
		{
			Run("tap " + x + " 463");
			Assert.Contains("Purchase Not Success.", Labels);
			Run(Ok);
			Assert.DoesNotContain("Purchase Not Success.", Labels);
		}
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Run("tap 100 612");
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
	}

	[Fact]
	public void PaidPackAddsItsCoinsAndAnUnreachableStoreShowsTheNetworkPopup()
	{
		Launch();
		Run(Agree, OpenStore);
		BillingService.AnswerNext(PurchaseAnswer.Paid);
		Run("tap 830 463");
		Assert.Contains("Purchased Successfull.", Labels);
		Assert.Equal(52000, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Run(Ok);
		BillingService.AnswerNext(PurchaseAnswer.NotReachable);
		Run("tap 132 463");
		Assert.Contains("Network Not reachable. \nTry after sometime", Labels);
		Run("tap 470 383");
		Assert.DoesNotContain("Network Not reachable. \nTry after sometime", Labels);
		Assert.Equal(52000, PlayerPrefs.GetInt("TotalCoinsEarned"));
	}
}
