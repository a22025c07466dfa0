using UnityEngine;
using Xunit;

/// <summary>
/// The player bats in a quick match (or a batting challenge): the computer bowls, the shot is
/// played by a swipe or a shot button, the ball is sent off the bat, runs and dismissals.
/// </summary>
public class BattingTests : MatchTest
{
	const string Next = "tap 850 612", RunToggle = "tap 896 349", Loft = "tap 889 504";

	// A seed for StartBatting with which the first lofted hit draws the slow-motion replay.
	const int SlowMotion = 2;

	static BatsmanScript Batsman
	{
		get { return BatsmanScript.SharedInstance; }
	}

	/// <summary>
	/// A 3-over batting match up to the pitch: ground view, target, openers, walk in, the
	/// computer's bowler and the batting tutorial.
	/// </summary>
	void StartBatting(int seed = 0)
	{
		StartQuickMatch(Batting, 3, seed);
		Run(Next, Next, Next, Next, Next, Next);
	}

	/// <summary>
	/// Taps the pitch; the computer bowls and the ball is on its way.
	/// </summary>
	void Bowl()
	{
		Run("wait 0.1", "tap 500 400", "wait 1.3");
		Assert.Equal(INGAME_STATES.READY_TO_PLAY, Match.currentState);
	}

	/// <summary>
	/// The ball pitches, a swipe up the screen, then the ball meets the bat once the swing has
	/// come through.
	/// </summary>
	void Hit()
	{
		Run("touch Ground", "swipe 480 400 500 200", "wait 0.2", "touch Bat");
	}

	[Fact]
	public void TheComputerBowlsOnlyOnATapOnThePitch()
	{
		StartBatting();
		Run("wait 2");
		Assert.Equal(INGAME_STATES.SHOW_PITCH, Match.currentState);
	}

	[Fact]
	public void SwipedShotOffTheBatRunsAlongTheGroundForFour()
	{
		StartBatting();
		Bowl();
		Hit();
		Assert.Equal(BATSMAN_STATES.STRAIGHT_DRIVE, Batsman.currentState);
		Assert.True(BallScript.SharedInstance.isHitToBat);
		Run("touch Ground", "touch StadiumBoundary", "wait 1");
		Assert.Equal(4, Match.CurrentMatchRuns);
		Assert.Equal(1, Batsman.BatsmanObject.Fours);
		Assert.Equal(4, Batsman.BatsmanObject.BatsmanRuns);
	}

	[Fact]
	public void RunTakenThenCancelledChangesStrikeForTheNextBall()
	{
		StartBatting();
		Player_Details hitter = Batsman.BatsmanObject, partner = Batsman.RunnerObject;
		Bowl();
		Hit();
		// Along the ground, a run, then the second given up: the batsmen turn back to the far end.
		Run("touch Ground", RunToggle, "wait 2", RunToggle, "wait 0.3");
		Assert.Equal(BATSMAN_STATES.IDLE_STAND, Batsman.currentState);
		Assert.True(Batsman.insideCrease);
		Assert.Equal(1, Match.CurrentMatchRuns);
		Assert.Equal(1, hitter.BatsmanRuns);
		// The keeper takes the throw; the next ball is faced by the partner.
		Run("touch WK_catchPos", "wait 1.5", Next, "wait 0.1", "tap 500 400", "wait 0.1");
		Assert.Same(partner, Batsman.BatsmanObject);
		Assert.Same(hitter, Batsman.RunnerObject);
		Assert.Equal(0, Batsman.RunningRuns);
		Assert.False(Match.takeRunDecision);
	}

	[Fact]
	public void SixClearsTheRopeInTheAirWhileTheRunBeingTakenDoesNotCount()
	{
		StartBatting();
		Bowl();
		Hit();
		// The ball lands past the rope before the umpire's call.
		Run(RunToggle, "wait 0.4", "touch StadiumBoundary", "touch Ground", "wait 2");
		Assert.Equal(6, Match.CurrentMatchRuns);
		Assert.Equal(6, Batsman.BatsmanObject.BatsmanRuns);
		Assert.Equal(1, Batsman.BatsmanObject.Sixes);
		// The batsmen stop at the end they were running to.
		Assert.Equal(BATSMAN_STATES.IDLE_STAND, Batsman.currentState);
		Assert.True(Batsman.insideCrease);
		Assert.Equal(0, Batsman.RunningRuns);
	}

	[Theory]
	[InlineData(false, "Run out")]
	[InlineData(true, null)]
	public void KeeperRunsOutABatsmanShortOfHisGroundUnlessTheBallWentOverTheRope(bool overTheRope, string outStatus)
	{
		StartBatting();
		Bowl();
		Hit();
		Run(RunToggle, "wait 0.4");
		if (overTheRope)
		{
			Run("touch StadiumBoundary");
		}
		Run("touch WK_catchPos", "wait 0.5");
		Assert.Equal(outStatus, Batsman.BatsmanObject.outStatus);
	}

	[Fact]
	public void MissedBallBowlsTheBatsmanWhoLeavesForTheNextOne()
	{
		StartBatting();
		string opener = Batsman.BatsmanObject.Name;
		Bowl();
		Run("touch Stumps", "wait 2.5");
		Assert.Equal(INGAME_STATES.BATSMAN_EXIT_GROUND, Match.currentState);
		Assert.Equal(new string[] { opener, "Bowled out", "Runs", "0", "Balls", "1", "4s", "0", "6s", "0" }, Labels.GetRange(0, 10));
		Run(Next);
		Assert.Equal(GAME_STATE.BATSMAN_SELECT_SCREEN, GameStates.currentState);
		Run(Next);
		Assert.Equal(GameManager.SharedInstance.PlayerTeam[2], Batsman.BatsmanObject);
		Assert.False(Batsman.isBatsManOut);
		Assert.Contains(Batsman.BatsmanObject.Name, Labels);
	}

	[Fact]
	public void ShotInTheAirThatAFielderReachesIsCaughtAndTheNextBatsmanComesIn()
	{
		StartBatting();
		Bowl();
		Run(Loft);
		Hit();
		Run("wait 8");
		Assert.Equal(INGAME_STATES.BATSMAN_EXIT_GROUND, Match.currentState);
		Assert.Contains("Caught", Labels);
		Assert.Equal(1, Match.WicketCount);
		Assert.Equal(1, BowlerScript.SharedInstance.BowlerObject.Wickets);
		Run(Next, Next);
		Assert.Equal(GameManager.SharedInstance.PlayerTeam[2], Batsman.BatsmanObject);
		Assert.Contains("0-1", Labels);
	}

	[Fact]
	public void LoftToggleLiftsTheShotIntoASlowMotionReplayWithNoRunToTake()
	{
		StartBatting(SlowMotion);
		Bowl();
		Run(Loft);
		Assert.True(Match.isLaftShot);
		Hit();
		Assert.True(Batsman.shotDirection.y > 0f);
		Assert.True(Match.takeRunDecision);
		// The game's time stands still while the replay plays, with no pause and no run toggle.
		Assert.True(Batsman_Slow_Animation.is_BatsmanSlow_Animation_Playing);
		Assert.Equal(0f, Time.timeScale);
		Assert.DoesNotContain(Engine.LastDrawn, record => record.text.StartsWith("Bk_Btn_Pause") || record.text.StartsWith("Bk_Btn_Ingame_TakeRun"));
		Run("wait 3");
		Assert.False(Batsman_Slow_Animation.batsManSlow.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Contains(Engine.LastDrawn, record => record.text.StartsWith("Bk_Btn_Pause"));
	}

	[Fact]
	public void TapControlShotButtonsPlayTheShotToTheirSide()
	{
		// Quick Play as StartQuickMatch does it, with the tap control chosen.
		Launch();
		Run("tap 750 470", "tap 840 270", "tap 87 395", Next, "tap 264 401", "tap 787 400", "tap 480 398", Next, "tap 468 411");
		Run(Next, Next, Next, Next, Next, Next);
		Bowl();
		Assert.True(Batsman.isShotButtonVisible);
		Assert.Contains(Engine.LastDrawn, record => record.text == "BTN_INGAME_LEFT_ARROW_NORMAL");
		Run("touch Ground", "tap 165 305", "wait 0.2", "touch Bat");
		Assert.False(Batsman.isShotButtonVisible);
		// The front camera faces the batsman: the left of the screen is his right.
		Assert.True(Batsman.shotDirection.x > 0f);
		Assert.True(BallScript.SharedInstance.isHitToBat);
	}

	/// <summary>
	/// The first batting challenge up to its pitch: ground view, walk in, tutorial, objectives.
	/// </summary>
	void StartBattingChallenge()
	{
		Launch();
		Run("tap 753 471", "tap 632 366", "tap 266 310", Next);
		Run(Next, Next, Next, "tap 685 150");
	}

	void BowledInChallenge()
	{
		Bowl();
		Run("touch Stumps", "wait 3");
	}

	[Fact]
	public void OutInABattingChallengeOffersTwoFreeTriesThenOneForCoins()
	{
		StartBattingChallenge();
		for (int tries = 0; tries < 3; tries++)
		{
			BowledInChallenge();
			Assert.Equal(GAME_STATE.BK_STORY_RETAIN_PLAYER_POPUP, GameStates.currentState);
			Assert.Contains("TRY AGAIN", Labels);
			Run("tap 487 404");
			Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
			Assert.False(Batsman.isBatsManOut);
		}
		Assert.Equal(1500, PlayerPrefs.GetInt("TotalCoinsEarned"));
		BowledInChallenge();
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
	}

	[Theory]
	[InlineData(0, "tap 487 329")]
	[InlineData(2, "tap 487 404;tap 600 440")]
	public void TryAgainGivenUpOrShortOfCoinsGoesToTheResult(int freeTries, string taps)
	{
		StartBattingChallenge();
		for (int tries = 0; tries < freeTries; tries++)
		{
			BowledInChallenge();
			Run("tap 487 404");
		}
		BowledInChallenge();
		PlayerPrefs.SetInt("TotalCoinsEarned", 100);
		Run(taps.Split(';'));
		Assert.Equal(GAME_STATE.GAME_DECISION, GameStates.currentState);
		Assert.Contains("YOU LOST", Labels);
		// The next match's popup starts without the insufficient-coins notice.
		Assert.False(GameManager.SharedInstance.isCoinsLess);
	}

	[Fact]
	public void YesOnShortOfCoinsForATryOpensTheStoreWhoseBackReturnsToTheTry()
	{
		StartBattingChallenge();
		PlayerPrefs.SetInt("TotalCoinsEarned", 100);
		for (int tries = 0; tries < 3; tries++)
		{
			BowledInChallenge();
			Run("tap 487 404");
		}
		Run("tap 320 440");
		Assert.Equal(GAME_STATE.STORE, GameStates.currentState);
		Run("back");
		Assert.Equal(GAME_STATE.BK_STORY_RETAIN_PLAYER_POPUP, GameStates.currentState);
		Assert.Contains("TRY AGAIN", Labels);
	}
}
