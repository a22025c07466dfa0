using Billing;
using UnityEngine;

/// <summary>
/// In-app purchases: asks the store service for a product and reports its answer through the
/// GameManager's store popups. A paid coin pack adds its coins, as the store's pack cards show
/// them, to TotalCoinsEarned. A paid level unlock unlocks the level whose unlock popup is open and
/// returns to its list; that popup shows no store popups, so nothing else is reported for it.
/// </summary>
public class InAppIntegration : MonoBehaviour
{
	private static InAppIntegration _instance = null;

	public static InAppIntegration SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(InAppIntegration)) as InAppIntegration;
			return _instance;
		}
	}

	/// <summary>
	/// Coins of each pack, by GameManager.InApp_CoinsPack_Index.
	/// </summary>
	int[] CoinsPacks = new int[] { 5000, 8000, 15000, 25000, 50000 };

	public void PurchaseInAppProduct(string productId)
	{
		GameManager manager = GameManager.SharedInstance;
		PurchaseAnswer answer = BillingService.Purchase(productId);
		if (productId == Constants.IN_APP_PRODUCT_ID_6)
		{
			if (answer == PurchaseAnswer.Paid)
			{
				UnLockLevel(manager);
			}
			return;
		}
		switch (answer)
		{
		case PurchaseAnswer.Paid:
			PlayerPrefs.SetInt("TotalCoinsEarned", PlayerPrefs.GetInt("TotalCoinsEarned") + CoinsPacks[manager.InApp_CoinsPack_Index]);
			manager.store_popup_success = true;
			break;
		case PurchaseAnswer.NotPaid:
			manager.store_popup_Not_Succesfull = true;
			break;
		case PurchaseAnswer.NotReachable:
			manager.isNetworkCheck = true;
			break;
		}
	}

	void UnLockLevel(GameManager manager)
	{
		switch (GameStates.currentState)
		{
		case GAME_STATE.BK_UNLOCK_LEVEL_POPUP:
			PlayerPrefs.SetInt("StoryCount_" + manager.StoryCount, 1);
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_SELECTION);
			break;
		case GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE:
			PlayerPrefs.SetInt("Batting_Challenges_Count_" + manager.Batting_Challenges_Count, 1);
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BATTING);
			break;
		case GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BOWLING_CHALLENGE:
			PlayerPrefs.SetInt("Bowling_Challenges_Count_" + manager.Bowling_Challenges_Count, 1);
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BOWLING);
			break;
		}
	}
}
