using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts a quick match as a player does: agree, Quick Play, two different teams, the overs and
/// the mode, then OK on the reward notice, which loads the match at its ground view.
/// </summary>
public abstract class MatchTest : GameTest
{
	protected const int Batting = 0, Bowling = 1, BattingBowling = 2;

	/// <summary>
	/// Seeds for StartQuickMatch that make the toss of a batting-and-bowling match won, or lost
	/// with the opponent choosing to bat or to bowl.
	/// </summary>
	protected const int WonToss = 3, LostTossOpponentBats = 2, LostTossOpponentBowls = 1;

	static readonly string[] ModeTaps = { "tap 787 400", "tap 867 400", "tap 828 448" };

	protected void StartQuickMatch(int mode, int overs, int seed = 0)
	{
		Launch();
		// Agree, Quick Play, the next opponent team, Next.
		Run("tap 750 470", "tap 840 270", "tap 87 395", "tap 850 612");
		int overIndex = System.Array.IndexOf(new int[] { 3, 5, 10, 20 }, overs);
		Run("tap " + (264 + 83 * (overIndex % 2)) + " " + (401 + 48 * (overIndex / 2)), ModeTaps[mode], "tap 850 612");
		Random.InitState(seed);
		Run("tap 468 411");
	}

	/// <summary>
	/// From the ground view of a bowling-only quick match to the first delivery, which waits for
	/// the pitch marker.
	/// </summary>
	protected void BowlFirstBall()
	{
		StartQuickMatch(Bowling, 3);
		Run("tap 850 612", "tap 850 612", "wait 1.5", "tap 850 612", "tap 850 612");
		Assert.DoesNotContain("OVERS  0.0", Labels);
		// Past the tutorial page the HUD shows the score, the overs and the target, once a frame,
		// and a tap on the pitch starts the delivery.
		Run("tap 850 612");
		Assert.Equal(INGAME_STATES.SHOW_PITCH, Match.currentState);
		Assert.Single(Labels, "OVERS  0.0");
		Assert.Contains("Target : " + Match.TargetRuns, Labels);
		Run("wait 0.1", "tap 500 100");
		Assert.Equal(INGAME_STATES.SET_BALL_CURSOR, Match.currentState);
	}

	/// <summary>
	/// Waits until the speed needle, which sweeps 0 to 1 and back every 2 s, stands at least (or at
	/// most) at the value when the tap stopping it lands.
	/// </summary>
	protected void WaitForNeedle(bool late)
	{
		float wait = 0f;
		while (late ? Mathf.PingPong(Time.time + wait + 0.02f, 1f) < 0.9f : Mathf.PingPong(Time.time + wait + 0.02f, 1f) > 0.5f)
		{
			wait += 0.02f;
		}
		Run("wait " + wait.ToString(CultureInfo.InvariantCulture));
	}

	/// <summary>
	/// One delivery of the player's: the marker where it is, the needle stopped short of a no-ball
	/// (or, late, past the no-ball line), a yorker; the ball is then in flight toward the marker.
	/// </summary>
	protected void Bowl(bool late = false)
	{
		Run("tap 500 100", "tap 500 450");
		WaitForNeedle(late);
		Run("tap 60 200", "tap 870 420", "wait 1.5");
		Assert.Equal(INGAME_STATES.READY_TO_PLAY, Match.currentState);
	}

	protected static InGamecontroller Match
	{
		get { return InGamecontroller.SharedInstance; }
	}
}
