using UnityEngine;
using Xunit;

/// <summary>
/// The end of an innings and of a match: the innings break, the result screens of a quick match,
/// a story and a challenge, the coins and unlocks they give, and the achievements saved.
/// </summary>
public class ResultTests : MatchTest
{
	const string Next = "tap 850 612";

	/// <summary>
	/// Whole overs of dot balls taken by the keeper. In a quick match the bowler preselected for
	/// each new over is taken.
	/// </summary>
	void BowlMaidens(int overs, bool pickBowler)
	{
		for (int ball = 1; ball <= overs * 6; ball++)
		{
			Bowl();
			Run("touch Ground", "touch Wk_Body", "wait 3", Next, "wait 0.5", "tap 500 100", "wait 0.1");
			if (pickBowler && ball % 6 == 0 && ball < overs * 6)
			{
				Run(Next, "wait 0.1");
			}
		}
	}

	/// <summary>
	/// The computer bowls, the ball pitches, the swiped shot meets it and it reaches the rope, along the
	/// ground for four or in the air for six. Next after the umpire's signal brings the next ball.
	/// </summary>
	void Hit(params int[] boundaries)
	{
		for (int ball = 0; ball < boundaries.Length; ball++)
		{
			if (ball > 0)
			{
				Run(Next, "wait 0.5");
			}
			Run("tap 500 400", "wait 1.3", "touch Ground", "swipe 480 400 500 200", "wait 0.2", "touch Bat");
			if (boundaries[ball] == 4)
			{
				Run("touch Ground");
			}
			Run("touch StadiumBoundary", "wait 4");
		}
	}

	/// <summary>
	/// Agree, then the main menu's entry and the first item of its list, up to the first ball
	/// with the objectives popup closed.
	/// </summary>
	void StartFirst(string mode, string list)
	{
		Launch();
		Run("tap 750 470", mode, list, Next, Next, Next, Next, "tap 685 150", "wait 0.1");
	}

	static int Coins
	{
		get { return PlayerPrefs.GetInt("TotalCoinsEarned"); }
	}

	[Fact]
	public void InningsEndShowsTheBestAndTheChaseThenTheSidesSwap()
	{
		StartQuickMatch(BattingBowling, 3, LostTossOpponentBats);
		Run(Next, Next, "wait 5.5", Next, Next, Next, "wait 0.1");
		BowlMaidens(3, true);
		Assert.Equal(GAME_STATE.INNINGS_END, GameStates.currentState);
		Assert.Contains("END OF INNINGS", Labels);
		// The openers, who faced the overs in turn, and the first bowler, who gave nothing away.
		Assert.Equal(new string[] { "S Ahmd(c)", "0", "12", "A Shezud", "0", "6" }, Labels.GetRange(Labels.IndexOf("S Ahmd(c)"), 6));
		Assert.Equal(new string[] { "S Dhuvan", "0", "0" }, Labels.GetRange(Labels.IndexOf("S Dhuvan"), 3));
		Assert.Contains("INDIA Need 1 Runs to Win", Labels);

		Run(Next);
		Assert.Equal(GAME_STATE.START_BATSMAN_SELECT_SCREEN, GameStates.currentState);
		Assert.True(Match.isPlayerBatting);
		Assert.Equal(1, PlayerPrefs.GetInt("QisPlayerBatting"));
		Assert.Equal(1, Match.TargetRuns);
		Assert.Equal(0, Match.NoOfOversDone);

		// The first ball of the chase goes for four: the match is won with all ten wickets.
		Run(Next, Next, Next, Next, "wait 0.1");
		Hit(4);
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.Contains("INDIA Won By 10 Wickets", Labels);
		Assert.Equal(2300, Coins);
		Run(Next);
		Assert.Equal(4, PlayerPrefs.GetInt("Total_Runs"));
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
	}

	[Fact]
	public void QuickMatchWonOnOversGivesTheWinCoinsAndAchievementsThenTheMenuWorks()
	{
		BowlFirstBall();
		BowlMaidens(3, true);
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.Contains("MATCH SUMMARY", Labels);
		Assert.Contains("INDIA Won By " + (Match.TargetRuns - 1) + " Runs", Labels);
		Assert.Equal(2150, Coins);
		// Three maiden overs in a row.
		Assert.Equal(1, PlayerPrefs.GetInt("MAIDEN OVER"));
		Assert.Equal(1, PlayerPrefs.GetInt("DOUBLE MAIDEN"));
		Assert.Equal(1, PlayerPrefs.GetInt("TRIPLE MAIDEN"));

		Run(Next);
		Assert.Equal(GAME_STATE.BK_MAIN_MENU, GameStates.currentState);
		Assert.Equal("MainMenu", Engine.CurrentScene);
		Assert.Contains("2150", Labels);
		Run("tap 840 270");
		Assert.Equal(GAME_STATE.SELECT_TEAM, GameStates.currentState);
	}

	[Fact]
	public void QuickMatchTiedWhileBowlingPaysNoWinCoins()
	{
		BowlFirstBall();
		Assert.Equal(25, Match.TargetRuns);
		// An over of fours, then maidens: the opponent ends one short of the target.
		for (int ball = 0; ball < 6; ball++)
		{
			Bowl();
			Run("touch AccuracyZone", "touch Ground", "touch Bat", "wait 3", "touch Ground", "touch StadiumBoundary", "wait 4", Next, "wait 0.5");
		}
		Run("tap 500 100", Next, "wait 0.1");
		BowlMaidens(2, true);
		Assert.Contains("Match Tied", Labels);
		Assert.Equal(2000, Coins);
	}

	[Fact]
	public void StoryWonWithItsObjectivesIsClaimedAndUnlocksTheNextStory()
	{
		StartFirst("tap 424 366", Next);
		// 2 fours and 2 sixes meet the second objective, 32 runs the first.
		Hit(4, 4, 6, 6, 6, 6);
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.Contains("CONGRATULATIONS, YOU JUST WON THE GAME", Labels);
		// Three sixes in a row earn no achievement outside a quick match.
		Assert.Equal(0, PlayerPrefs.GetInt("POWER HITTER"));
		Run("tap 457 440");
		Assert.Equal(2500, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("StoryCount_1"));
		Assert.Equal(GAME_STATE.BK_STORY_SELECTION, GameStates.currentState);
		Assert.False(GameManager.SharedInstance.StoryMatch_Lock[1].activeSelf);
	}

	[Fact]
	public void StoryLostGoesBackToTheStoriesWithNothingGiven()
	{
		StartFirst("tap 424 366", Next);
		// Bowled, and the second chance given up.
		Run("tap 500 400", "wait 1.3", "touch Stumps", "wait 3", "tap 487 329");
		Assert.Contains("YOU LOST", Labels);
		Run("tap 457 425");
		Assert.Equal(GAME_STATE.BK_STORY_SELECTION, GameStates.currentState);
		Assert.Equal("MainMenu", Engine.CurrentScene);
		Assert.Equal(2000, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("StoryCount_1"));
	}

	[Fact]
	public void BattingChallengeWonIsClaimedAndUnlocksTheNextChallenge()
	{
		StartFirst("tap 632 366", "tap 266 309");
		Assert.Equal(1750, Coins);
		// Past the 30 target with 2 fours and 2 sixes.
		Hit(4, 4, 6, 6, 6, 6);
		Assert.Contains("CONGRATULATIONS, YOU JUST WON THE GAME", Labels);
		Run("tap 457 440");
		Assert.Equal(2250, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("Batting_Challenges_Count_1"));
		Assert.Equal(GAME_STATE.BK_CHALLENGES_BATTING, GameStates.currentState);
	}

	[Fact]
	public void BowlingChallengeEndingOnItsOversIsWon()
	{
		StartFirst("tap 632 366", "tap 673 309");
		Assert.Contains("Target : " + Match.TargetRuns, Labels);
		BowlMaidens(3, false);
		Assert.Contains("CONGRATULATIONS, YOU JUST WON THE GAME", Labels);
		Run("tap 457 440");
		Assert.Equal(2250, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("Bowling_Challenges_Count_1"));
		Assert.Equal(GAME_STATE.BK_CHALLENGES_BOWLING, GameStates.currentState);
	}
}
