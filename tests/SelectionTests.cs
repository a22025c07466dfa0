/*
 * Opens the story and challenge boards from the main menu, where a locked level opens the unlock
 * popup. Each test loads a mode through TapIntoMatch and checks the S- or C-prefixed PlayerPrefs
 * that mode reads. Fees are read from TotalCoinsEarned, which starts at 2000 on a fresh save.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : MenuTest
{
	// A tap near the left edge of a board raises the card, near the right edge lowers it.
	const string LeftEdge = "tap 100 300", RightEdge = "tap 860 300", Next = "tap 850 612", Back = "tap 100 612", ClearPreviousLevel = "tap 498 242";

	void OpenMainMenu()
	{
		Launch();
		Run("tap 753 471");
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
	}

	[Fact]
	public void StoryLockedOpensUnlockAndTheFirstStoryLoadsStoryMode()
	{
		OpenMainMenu();
		// Raising the card selects the second story, which is locked on a fresh save, so Next
		// opens the unlock popup.
		Run("tap 424 366", LeftEdge, Next);
		Assert.Equal(GAME_STATE.BK_UNLOCK_LEVEL_POPUP, GameStates.currentState);
		// Clearing the previous level closes the popup. The swipe goes back to the first story,
		// which has no fee, so the balance stays 2000.
		Run(ClearPreviousLevel, "swipe 600 300 300 300", Next);
		Assert.Equal(GAME_STATE.BK_STORY, GameStates.currentState);
		Assert.Contains("MATCH # 1", Labels);
		Assert.Contains(GameManager.SharedInstance.StoryText[0], Labels);
		Assert.Equal(2000, PlayerPrefs.GetInt("TotalCoinsEarned"));

		TapIntoMatch(850, 612);
		Assert.Equal("StoryMode", Engine.CurrentScene);
		Assert.Equal("S", PlayerPrefs.GetString("DataPrefix"));
		Assert.Equal(0, PlayerPrefs.GetInt("SplayerTeamIndex"));
		Assert.Equal(1, PlayerPrefs.GetInt("SopponentTeamIndex"));
		Assert.Equal(5, PlayerPrefs.GetInt("STotalOversToPlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("SisBattingOnly"));
	}

	[Fact]
	public void StoryFeeTakenOnTheWayInIsGivenBackOnBack()
	{
		OpenMainMenu();
		// With StoryCount_1 at 1 the second story is open and charges a fee. 2000 - 250 = 1750,
		// and leaving and coming back in must not charge it twice.
		PlayerPrefs.SetInt("StoryCount_1", 1);
		Run("tap 424 366", LeftEdge, Next, Back, LeftEdge, Next);
		Assert.Contains("MATCH # 2", Labels);
		Assert.Equal(1750, PlayerPrefs.GetInt("TotalCoinsEarned"));
	}

	[Fact]
	public void StoryWithAFeeAboveTheBalanceOpensInsufficientCoins()
	{
		OpenMainMenu();
		PlayerPrefs.SetInt("StoryCount_1", 1);
		// 249 is one coin short of the fee, and the balance must stay untouched.
		PlayerPrefs.SetInt("TotalCoinsEarned", 249);
		Run("tap 424 366", LeftEdge, Next);
		Assert.Equal(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP, GameStates.currentState);
		Assert.Contains("Insufficient Coins to Play this Match\nPurchase Coins.", Labels);
		Assert.Equal(249, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Run("tap 453 416");
		// This popup button goes to the main menu.
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
	}

	[Theory]
	[InlineData(266, GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BATTING_CHALLENGE, 1)]
	[InlineData(673, GAME_STATE.BK_UNLOCK_LEVEL_POPUP_BOWLING_CHALLENGE, 0)]
	public void ChallengeLockedOpensUnlockAndTheFirstIsPaidAndLoadsChallengeMode(int board, GAME_STATE unlockPopup, int batting)
	{
		OpenMainMenu();
		Run("tap 632 366", "tap " + board + " 310", Back);
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
		Run("tap 632 366", "tap " + board + " 310", LeftEdge, Next);
		Assert.Equal(unlockPopup, GameStates.currentState);
		// RightEdge lowers the card to the first level. Its fee of 250 is taken once the scene
		// loads.
		Run(ClearPreviousLevel, RightEdge);

		TapIntoMatch(850, 612);
		Assert.Equal("ChallengeMode", Engine.CurrentScene);
		Assert.Equal(1750, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Assert.Equal("C", PlayerPrefs.GetString("DataPrefix"));
		Assert.Equal(0, PlayerPrefs.GetInt("CplayerTeamIndex"));
		// The opponent is drawn from indexes 1 to 6, so it is never the player's team 0.
		Assert.InRange(PlayerPrefs.GetInt("CopponentTeamIndex"), 1, 6);
		Assert.Equal(3, PlayerPrefs.GetInt("CTotalOversToPlay"));
		Assert.Equal(batting, PlayerPrefs.GetInt("CisBattingOnly"));
	}

	[Fact]
	public void ChallengeBoardsKeepTheirLengthThoughTheyShareOneSwipe()
	{
		OpenMainMenu();
		// Each board is opened and left before the batting board is opened again.
		Run("tap 632 366", "tap 266 310", Back, "tap 632 366", "tap 673 310", Back, "tap 632 366", "tap 266 310");
		for (int i = 0; i < 12; i++)
		{
			Run(LeftEdge);
		}
		// currentSelectedOption is static, so both boards share it. Twelve raises must still stop
		// at 9 on the batting board.
		Assert.Equal(9, SwipeScrollableObjects2.currentSelectedOption);
	}
}
