using UnityEngine;
using Xunit;

/// <summary>
/// The player bowls in a quick match: a delivery from the tap on the pitch to the ball in flight,
/// what the ball then meets (typed as touch TAG), and the end of the over.
/// </summary>
public class BowlingTests : MatchTest
{
	const string Next = "tap 850 612", Pitch = "tap 500 100", Confirm = "tap 500 450", Needle = "tap 60 200", Yorker = "tap 870 420";

	[Fact]
	public void ADeliveryIsBowledAtTheDraggedMarkerAndCounted()
	{
		BowlFirstBall();
		float markerAcross = BallCursor.SharedInstance.transform.position.x;
		Run("swipe 500 100 460 100", Confirm);
		Assert.Equal(markerAcross + 2f, BallCursor.SharedInstance.transform.position.x, 2);
		Assert.Equal(INGAME_STATES.SET_BOWLING_SPEED, Match.currentState);
		Assert.Equal(BALL_LENGTH_TYPES.GOOD_LENGTH, BallIndicatorScript.SharedInstance.ballLenghtType);
		WaitForNeedle(false);
		Run(Needle);
		Assert.Equal(INGAME_STATES.SET_SPIN_DIR, Match.currentState);
		Assert.False(BallIndicatorScript.SharedInstance.isNoBall);
		Run(Yorker);
		Assert.Equal(INGAME_STATES.START_BOWLING, Match.currentState);
		Assert.Equal(0, Match.NoOfBallsThrown);
		Run("wait 1.5");
		Assert.Equal(INGAME_STATES.READY_TO_PLAY, Match.currentState);
		Assert.Equal(1, Match.NoOfBallsThrown);
		Assert.InRange(Vector3.Distance(BallCursor.SharedInstance.transform.position, BallScript.SharedInstance.transform.position), 0f, 3f);
	}

	[Fact]
	public void WithAutomaticBowlingTheDeliveryPickedPlacesTheMarker()
	{
		Launch();
		// Agree, Settings, Auto, Back; then a three-over bowling quick match.
		Run("tap 750 470", "tap 290 610", "tap 820 300", "tap 100 612");
		Run("tap 840 270", "tap 87 395", "tap 850 612", "tap 264 401", "tap 867 400", "tap 850 612", "tap 468 411");
		Run(Next, Next, "wait 1.5", Next, Next, Next, "wait 0.1", Pitch, Confirm);
		WaitForNeedle(false);
		// The yorker of the automatic buttons.
		Run(Needle, "tap 870 450");
		Assert.Equal(INGAME_STATES.START_BOWLING, Match.currentState);
		Assert.Equal(BALL_LENGTH_TYPES.YORKER, BallIndicatorScript.SharedInstance.ballLenghtType);
		Assert.InRange(BallCursor.SharedInstance.transform.position.z, -9.5f, -7.5f);
	}

	[Fact]
	public void TheBallOnTheStumpsBowlsTheBatsmanAndTheNextOneComesIn()
	{
		BowlFirstBall();
		Bowl();
		string batsman = BatsmanScript.SharedInstance.BatsmanObject.Name;
		Run("touch Stumps", "wait 3");
		Assert.Equal(UMPIRE_DECISION.OUT, Umpire.SharedInstance.currentDecision);
		Assert.Equal(INGAME_STATES.BATSMAN_EXIT_GROUND, Match.currentState);
		Assert.Contains("Bowled out", Labels);
		Assert.Equal(1, Match.WicketCount);
		Assert.Equal(1, BowlerScript.SharedInstance.BowlerObject.Wickets);
		Run(Next, "wait 5");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.NotEqual(batsman, BatsmanScript.SharedInstance.BatsmanObject.Name);
		Assert.Contains("0-1", Labels);
	}

	[Fact]
	public void ABallPastTheOffSideOfTheBatsmanIsAWideOfOneRun()
	{
		// After a ball the keeper took, so he is ready again for the next.
		BowlFirstBall();
		Bowl();
		Run("touch Ground", "touch Wk_Body", "wait 2", Next, "wait 0.5", Pitch, "swipe 500 100 440 100");
		Bowl();
		Run("touch Wide", "wait 1.5");
		Assert.Equal(UMPIRE_DECISION.WIDE, Umpire.SharedInstance.currentDecision);
		Run("wait 2");
		Assert.Equal(INGAME_STATES.BOWLER_RETURN_BACK, Match.currentState);
		Assert.Equal(1, Match.CurrentMatchRuns);
		Assert.Equal(1, BowlerScript.SharedInstance.BowlerObject.BowlerExtras);
		Assert.Equal(BALL_TYPE.WIDE_BALL, Match.BallsTypeList[1]);
	}

	[Fact]
	public void ALateNeedleIsANoBallAndTheFreeHitCannotBeBowled()
	{
		BowlFirstBall();
		Bowl(true);
		Assert.True(BallIndicatorScript.SharedInstance.isNoBall);
		Run("touch Ground", "touch Wk_Body", "wait 2");
		Assert.Equal(UMPIRE_DECISION.NO_BALL, Umpire.SharedInstance.currentDecision);
		Run("wait 4");
		Assert.True(Match.isFreeHit);
		Assert.Equal(INGAME_STATES.BOWLER_RETURN_BACK, Match.currentState);
		Assert.Equal(1, BowlerScript.SharedInstance.BowlerObject.BowlerExtras);

		// One extra run, and no ball of the over.
		Run(Next, "wait 0.5");
		Assert.Contains("1-0", Labels);
		Assert.Contains("OVERS  0.0", Labels);
		Run("tap 40 40", "tap 480 333");
		Assert.Equal("1", Labels[Labels.IndexOf("EXTRAS") + 1]);
		Run("back", "tap 480 262");
		Bowl();
		Run("touch Stumps", "wait 2");
		Assert.Equal(UMPIRE_DECISION.NODDING, Umpire.SharedInstance.currentDecision);
		Run("wait 2");
		Assert.Equal(INGAME_STATES.BOWLER_RETURN_BACK, Match.currentState);
		Assert.Equal(0, Match.WicketCount);
		Assert.Equal("Not out", BatsmanScript.SharedInstance.BatsmanObject.outStatus);

		// The free hit was one ball: the next one can bowl the batsman.
		Run(Next, "wait 0.5");
		Bowl();
		Assert.False(Match.isFreeHit);
	}

	[Fact]
	public void TheKeeperTakesAMissedBallForADotAndAHitIsRunOrGoesToTheBoundary()
	{
		BowlFirstBall();
		Bowl();
		Run("touch Ground", "touch Wk_Body", "wait 2");
		Assert.Equal(INGAME_STATES.BOWLER_RETURN_BACK, Match.currentState);
		Assert.Equal(0, Match.CurrentMatchRuns);

		// The batsmen run while a fielder goes for the ball and throws it to the keeper.
		Run(Next, "wait 0.5");
		Bowl();
		Run("touch AccuracyZone", "touch Ground", "touch Bat", "touch Fielder_DeadZone", "wait 8");
		Assert.Equal(INGAME_STATES.BOWLER_RETURN_BACK, Match.currentState);
		Assert.True(BallScript.SharedInstance.isBallAtWicketKeeper);
		Assert.Equal(1, Match.CurrentMatchRuns);

		// The computer swings as the ball reaches him. Over the rope on the full is six; after the
		// ball has grounded, four.
		Run(Next, "wait 0.5");
		Bowl();
		Run("touch AccuracyZone");
		Assert.NotEqual(BATSMAN_STATES.IDLE_STAND, BatsmanScript.SharedInstance.currentState);
		Run("touch Ground", "touch Bat", "touch StadiumBoundary", "wait 0.5");
		Assert.Equal(UMPIRE_DECISION.SIX, Umpire.SharedInstance.currentDecision);
		Assert.Contains(Engine.LastDrawn, drawn => drawn.text == "FHC_TEX_EFFECT_6_RUNS");
		Run("wait 2");
		Assert.Equal(INGAME_STATES.BOWLER_RETURN_BACK, Match.currentState);
		Assert.Equal(7, Match.CurrentMatchRuns);

		Run(Next, "wait 0.5");
		Bowl();
		Run("touch AccuracyZone", "touch Ground", "touch Bat", "touch Ground", "touch StadiumBoundary", "wait 0.5");
		Assert.Equal(UMPIRE_DECISION.FOUR, Umpire.SharedInstance.currentDecision);
		Run("wait 2");
		Assert.Equal(11, Match.CurrentMatchRuns);
		Run(Next);
		Assert.Contains("11-0", Labels);
	}
}
