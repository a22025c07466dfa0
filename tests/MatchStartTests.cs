/*
 * Drives the game through typed taps, waits and back presses, starting from quick matches, a
 * challenge or story mode. Each test then checks the game and match states, saved prefs, time
 * scale and on-screen labels. Tests start either from MatchTest helpers that set up a match or
 * from Launch followed by menu taps, so each one depends on the screen coordinates and on the
 * order in which screens appear. Shows accepts any label containing the text, while
 * Assert.Contains on Labels needs a label that matches in full.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MatchStartTests : MatchTest
{
	static bool Shows(string text)
	{
		return Labels.Exists(label => label.Contains(text));
	}

	/// <summary>
	/// Opener rows sit 27 apart from y 157, so row 3 becomes "tap 300 238".
	/// </summary>
	static string OpenerRow(int row)
	{
		return "tap 300 " + (157 + 27 * row);
	}

	[Fact]
	public void WonTossChoiceLeadsToTeamSheetOpenersAndThePitch()
	{
		StartQuickMatch(BattingBowling, 3, WonToss);
		Assert.Equal(INGAME_STATES.BASIC, Match.currentState);
		Run("tap 850 612", "tap 850 612");
		Assert.True(Shows("You won the toss"));
		Run("tap 365 380", "tap 850 612");
		Assert.True(Shows("INDIA WON THE TOSS & CHOSE TO BAT"));
		// The choice to bat is saved as 1 in QisPlayerBatting, and the lost-toss test expects 0
		// there.
		Assert.Equal(1, PlayerPrefs.GetInt("QisPlayerBatting"));
		Run("tap 850 612");
		Assert.Equal(GAME_STATE.START_BATSMAN_SELECT_SCREEN, GameStates.currentState);
		// Row 1 is the non-striker, so it can't be made striker; rows 3 and 0 are taken in turn.
		Run(OpenerRow(1), OpenerRow(3), OpenerRow(0));
		Assert.Equal(3, GameManager.SharedInstance.BatsManIndex);
		Assert.Equal(0, GameManager.SharedInstance.RunnerIndex);
		Run("tap 850 612");
		Assert.Equal(INGAME_STATES.BATSMAN_ENTERING_GROUND, Match.currentState);
		Run("tap 850 612", "tap 850 612");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(INGAME_STATES.SHOW_PITCH, Match.currentState);
	}

	[Fact]
	public void LostTossGoesOnWithTheOpponentsChoiceToTheBowlerPick()
	{
		StartQuickMatch(BattingBowling, 3, LostTossOpponentBats);
		Run("tap 850 612", "tap 850 612");
		Assert.True(Shows("You lose the toss"));
		Assert.True(Shows("YOU ARE BOWLING"));
		// After the lost toss, the screens move on to batsman selection by themselves during the
		// wait, with no tap.
		Run("wait 4");
		Assert.Equal(GAME_STATE.START_BATSMAN_SELECT_SCREEN, GameStates.currentState);
		Assert.Equal(0, PlayerPrefs.GetInt("QisPlayerBatting"));
		Run("wait 1.5", "tap 850 612");
		Assert.Equal(GAME_STATE.BOWLER_SELECT_SCREEN, GameStates.currentState);
		Run("tap 300 211", "tap 850 612");
		// The tap at y 211 is row 2 (157 + 27 × 2). The expected bowler is the third player, in
		// team order, whose bowling type is not NONE.
		Assert.Equal(GameManager.SharedInstance.PlayerTeam.FindAll(player => player.BowlerBowlingType != BOWLER_TYPE.NONE)[2].PlayerId, GameManager.SharedInstance.BowlerIndex);
		Assert.Equal(INGAME_STATES.SHOW_PITCH, Match.currentState);
	}

	[Fact]
	public void SingleRoleMatchShowsItsTargetInsteadOfTheToss()
	{
		StartQuickMatch(Batting, 5);
		Run("tap 850 612");
		Assert.Equal(INGAME_STATES.TARGET_SCREEN, Match.currentState);
		// Easy draws 7.4 to 9.5 runs an over.
		int target = int.Parse(Regex.Match(string.Join("|", Labels), @"(\d+) RUNS from 30 BALLS").Groups[1].Value);
		// Five overs at 7.4 to 9.5 runs an over give 37 to 47.5, so the whole-number target parsed
		// from the label lies in 37 to 47.
		Assert.InRange(target, 37, 47);
		Run("tap 850 612");
		Assert.Equal(GAME_STATE.START_BATSMAN_SELECT_SCREEN, GameStates.currentState);
		Assert.True(Shows("NON STRIKER"));
	}

	[Fact]
	public void PauseResumesShowsTheScoreboardsAndQuitsToTheMainMenu()
	{
		BowlFirstBall();
		// Play does not pause on the back key, nor does the press stay for the pause menu.
		Run("back", "tap 40 40");
		Assert.Equal(GAME_STATE.BK_PAUSE_MENU, GameStates.currentState);
		Assert.Contains("GAME PAUSED", Labels);
		// Pausing stops game time (timeScale 0), and the resume tap at 480 262 sets it back to 1.
		Assert.Equal(0f, Time.timeScale);
		Run("tap 480 262");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(1f, Time.timeScale);

		Run("tap 40 40", "tap 480 333");
		Assert.Contains("Batting Score Board", Labels);
		Run("tap 670 41");
		Assert.Contains("Bowling Score Board", Labels);
		Run("back");
		Assert.Equal(GAME_STATE.BK_PAUSE_MENU, GameStates.currentState);

		Run("back");
		Assert.Contains("Do you want to return to main menu?", Labels);
		Run("tap 453 416", "tap 480 403", "tap 452 344");
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
		Assert.Equal("MainMenu", Engine.CurrentScene);
		// Leaving the match this way stores 1 under QisShowGameSaveDataPopup.
		Assert.Equal(1, PlayerPrefs.GetInt("QisShowGameSaveDataPopup"));
	}

	[Fact]
	public void RestartInAChallengeChargesItsFeeAgainOrAsksForCoins()
	{
		Launch();
		// Agree, Challenges, Batting, the first challenge, then on to the first ball.
		Run("tap 750 470", "tap 632 366", "tap 266 309", "tap 850 612");
		// Starting the challenge leaves 1750 coins. The restart from the pause menu takes 250 more
		// (1750 to 1500) and returns play to the BASIC state.
		Assert.Equal(1750, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Run("tap 850 612", "tap 850 612", "tap 850 612", "tap 40 40", "tap 480 333");
		Assert.Equal(1500, PlayerPrefs.GetInt("TotalCoinsEarned"));
		Assert.Equal(INGAME_STATES.BASIC, Match.currentState);

		Run("tap 850 612", "tap 850 612", "tap 40 40");
		// Coins are set to 200, below the 250 charged above, so the restart opens the
		// insufficient-coins popup and leaves the 200 as it was.
		PlayerPrefs.SetInt("TotalCoinsEarned", 200);
		Run("tap 480 333");
		Assert.Equal(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP, GameStates.currentState);
		Assert.Equal(200, PlayerPrefs.GetInt("TotalCoinsEarned"));
	}

	[Fact]
	public void StoryObjectivesShowAtTheFirstBallAndInTheInfoOverlay()
	{
		Launch();
		// Agree, Story, the first story and its match.
		Run("tap 750 470", "tap 424 366", "tap 850 612", "tap 850 612");
		Run("tap 850 612", "tap 850 612", "tap 850 612");
		// The same objective is shown in two wordings, each as a whole label.
		Assert.Contains("Required 30 Runs in 30 Balls", Labels);
		Assert.Contains("Required 30 from 30 balls", Labels);

		// The same tap at 922 37 both opens the info overlay and closes it again.
		Run("tap 922 37");
		Assert.Equal(GAME_STATE.BK_INGAME_INFO, GameStates.currentState);
		Assert.Contains("Minimum 4's Required = 2 & Minimum 6's Required = 2", Labels);
		Run("tap 922 37");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Run("tap 685 150");
		Assert.DoesNotContain("Objective 1", Labels);
	}

	[Fact]
	public void AnOverEndingOnAWicketPicksTheNextBowlerAfterTheNewBatsman()
	{
		BowlFirstBall();
		Player_Details firstBowler = BowlerScript.SharedInstance.BowlerObject;
		// Five balls taken by the keeper, then a sixth that hits the stumps, make one full over
		// that ends on a wicket.
		for (int ball = 0; ball < 5; ball++)
		{
			Bowl();
			Run("touch Ground", "touch Wk_Body", "wait 3", "tap 850 612", "wait 0.5");
		}
		Bowl();
		Run("touch Stumps", "wait 3", "tap 850 612", "tap 850 612");
		Assert.Equal(GAME_STATE.PRE_INNING_OVER_CHANGE, GameStates.currentState);
		// The first bowler has bowled his one over: "NA", and a tap on him changes nothing.
		Assert.Contains("NA", Labels);
		Run("tap 300 157", "tap 850 612", "wait 0.1");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.NotSame(firstBowler, BowlerScript.SharedInstance.BowlerObject);

		// A wicket within the over brings in the batsman and play goes straight on.
		Bowl();
		Run("touch Stumps", "wait 3", "tap 850 612", "tap 850 612");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		// Two wickets in all: the one that ended the first over and this one.
		Assert.Equal(2, Match.WicketCount);
	}
}

