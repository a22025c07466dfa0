/*
 * Drives the quick match team and option screens with taps and swipes. TeamShown reads the names
 * from scene TextMesh objects, and the choices are read back from Q-prefixed PlayerPrefs once Next
 * is tapped. TapIntoMatch splits the loading tap into pointer down and up with single frames
 * between, so script errors are checked before the scene changes. One more frame then lets the new
 * scene become current. The tests cover the rule that the teams must differ, the arrows at the
 * ends of the list, and the choices kept after a match.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// A menu test that ends where a tap loads a match scene.
/// </summary>
public abstract class MenuTest : GameTest
{
	/// <summary>
	/// A tap that loads a match scene: no script error up to the load, which comes the frame after
	/// the tap. The match scene is checked no further here.
	/// </summary>
	protected static void TapIntoMatch(float x, float y)
	{
		// Press and release come a frame apart, like a real tap.
		Engine.PointerDown(x, y);
		Launcher.Frames(1);
		Engine.PointerUp(x, y);
		Launcher.Frames(1);
		// This runs before the final frame, where the load happens, so it covers only errors on
		// the menu side.
		Assert.Empty(Engine.Errors);
		Launcher.Frames(1);
	}
}

public class QuickMatchSetupTests : MenuTest
{
	const string PlayerPrevious = "tap 87 205", PlayerNext = "tap 873 205", OpponentPrevious = "tap 87 395", Next = "tap 850 612", Back = "tap 100 612";

	static string TeamShown(string name)
	{
		// GameObject.Find finds only active objects, so the name label must be active on the team
		// screen.
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	void OpenTeams()
	{
		Launch();
		Run("tap 753 471", "tap 842 270");
		Assert.Equal(GAME_STATE.SELECT_TEAM, GameStates.currentState);
	}

	[Fact]
	public void TeamsFollowTheArrowsAndTheSwipeAndMustDiffer()
	{
		OpenTeams();
		// Both teams start as INDIA, so Next shows the message, and the tap at 478 384 dismisses
		// it.
		Assert.Equal("INDIA", TeamShown("PlayerTeamName"));
		Run(Next);
		Assert.Contains("Player Team and Opponent Team should be different.", Labels);
		Run("tap 478 384");
		Assert.DoesNotContain("Player Team and Opponent Team should be different.", Labels);
		Assert.Equal(GAME_STATE.SELECT_TEAM, GameStates.currentState);

		// This mix of arrows and a swipe leaves the player team on SOUTH AFRICA, saved as index 2.
		// One opponent step back gives PAKISTAN, index 1.
		Run(PlayerPrevious, "swipe 300 300 600 300", PlayerPrevious, PlayerNext, OpponentPrevious);
		Assert.Equal("SOUTH AFRICA", TeamShown("PlayerTeamName"));
		Assert.Equal("PAKISTAN", TeamShown("OpponentTeamName"));
		Run(Next);
		Assert.Equal(GAME_STATE.OTHER_SELECTION, GameStates.currentState);
		Assert.Equal(2, PlayerPrefs.GetInt("QplayerTeamIndex"));
		Assert.Equal(1, PlayerPrefs.GetInt("QopponentTeamIndex"));
	}

	[Fact]
	public void AfterASwipeTheArrowsStayOnTheFirstAndLastTeams()
	{
		OpenTeams();
		// After a swipe the next arrow still leaves INDIA, the first team. Eight swipes the other
		// way and then the previous arrow stop on BANGLADESH, index 7.
		Run(PlayerPrevious, "swipe 700 250 200 250", PlayerNext);
		Assert.Equal("INDIA", TeamShown("PlayerTeamName"));
		for (int swipe = 0; swipe < 8; swipe++)
		{
			Run("swipe 200 250 700 250");
		}
		Run(PlayerPrevious);
		Assert.Equal("BANGLADESH", TeamShown("PlayerTeamName"));
		Run(Next);
		Assert.Equal(GAME_STATE.OTHER_SELECTION, GameStates.currentState);
		Assert.Equal(7, PlayerPrefs.GetInt("QplayerTeamIndex"));
	}

	[Fact]
	public void OptionsAreWrittenAndTheRewardShownBeforeTheMatchLoads()
	{
		OpenTeams();
		// Going back to the menu keeps the opponent choice, so on returning Next alone passes the
		// team check.
		Run(OpponentPrevious, Next, Back);
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
		Run("tap 842 270", Next);
		Assert.Equal(GAME_STATE.OTHER_SELECTION, GameStates.currentState);

		// Eden Garden, hard, 5 overs, tap control, back camera, bat and bowl.
		Run("tap 480 211", "tap 132 449", "tap 347 401", "tap 480 398", "tap 656 449", "tap 828 448", Next);
		// Next writes every option before the reward popup opens, so the options can be read while
		// it shows.
		Assert.Equal(GAME_STATE.BK_WIN_AMOUNT_POPUP, GameStates.currentState);
		Assert.Contains("You will be rewarded with 500     coins after winning this match", Labels);
		Assert.Equal(1, PlayerPrefs.GetInt("QGroundIndex"));
		Assert.Equal(2, PlayerPrefs.GetInt("DifficultyIndex"));
		Assert.Equal(5, PlayerPrefs.GetInt("QTotalOversToPlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("QisBattingBowling"));
		Assert.Equal(1, GameManager.SharedInstance.controlCount);
		Assert.Equal(1, GameManager.SharedInstance.cameraCount);

		// The Q in DataPrefix matches the prefix of the keys above.
		TapIntoMatch(468, 411);
		Assert.Equal("QuickPlayMode", Engine.CurrentScene);
		Assert.Equal("Q", PlayerPrefs.GetString("DataPrefix"));
		Assert.NotNull(InGamecontroller.SharedInstance);
	}

	[Fact]
	public void TeamsStillFollowAfterReturningFromAMatch()
	{
		OpenTeams();
		// Stepping the opponent back makes the teams differ. The two Nexts then take the default
		// options.
		Run(OpponentPrevious, Next, Next);
		TapIntoMatch(468, 411);
		// On to the first ball, then back to the menu by the pause menu's quit question.
		Run(Next, Next, Next, Next, Next, Next, "tap 40 40", "back", "tap 453 416", "tap 480 403", "tap 452 344");
		Assert.Equal("MainMenu", Engine.CurrentScene);
		// After the match the arrows still step the player team: one step back from INDIA gives
		// PAKISTAN.
		Run("tap 842 270", PlayerPrevious);
		Assert.Equal(GAME_STATE.SELECT_TEAM, GameStates.currentState);
		Assert.Equal("PAKISTAN", TeamShown("PlayerTeamName"));
	}
}
