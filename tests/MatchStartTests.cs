using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MatchStartTests : MatchTest
{
	static bool Shows(string text)
	{
		return Labels.Exists(label => label.Contains(text));
	}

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
		Run("wait 4");
		Assert.Equal(GAME_STATE.START_BATSMAN_SELECT_SCREEN, GameStates.currentState);
		Assert.Equal(0, PlayerPrefs.GetInt("QisPlayerBatting"));
		Run("wait 1.5", "tap 850 612");
		Assert.Equal(GAME_STATE.BOWLER_SELECT_SCREEN, GameStates.currentState);
		Run("tap 300 211", "tap 850 612");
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
		Assert.InRange(target, 37, 47);
		Run("tap 850 612");
		Assert.Equal(GAME_STATE.START_BATSMAN_SELECT_SCREEN, GameStates.currentState);
		Assert.True(Shows("NON STRIKER"));
	}
}
