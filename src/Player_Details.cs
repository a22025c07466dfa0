/*
 * Holds one player's batting and bowling figures, plus comparison methods that sort players by
 * runs or wickets in descending order.
 */
using UnityEngine;

public class Player_Details
{
    public bool isAvailable = true;
    public BATSMAN_TYPE batsManType;
    public string BatsmanTypeLabel = string.Empty;
    public int PlayerId, BatsmanRuns, Centuries, Half_Centuries, Fours, Sixes, BallsPlayed;
    public string Run_Rate = string.Empty;
    public bool isOut;

    public string Name;
    public string outStatus;

    public float BatsmanStrikeRate;
    public BOWLER_HAND_TYPE BowlerHandType;
    public bool isRightHanded_Batsman = true;

    public BOWLER_TYPE BowlerBowlingType;
    public string BowlerBowlingTypeLabel = string.Empty;
    public bool isBowlerAvailable = true;
    public int Wickets, Maidens, BowlerExtras, BowlerRuns, goodBallsThrown;
    public float Overs, Bowler_average, OverCount;


    public Player_Details()
    {
        BowlerBowlingType = BOWLER_TYPE.NONE;
    }
    /// <summary>
    /// Comparing player2 to player1 reverses the order, so List.Sort puts the top scorer first.
    /// With runs of 50 and 30, this computes 30.CompareTo(50), which is negative, so the 50 sorts
    /// first.
    /// </summary>
    public static int CompareByRuns(Player_Details player1, Player_Details player2)
    {
        return player2.BatsmanRuns.CompareTo(player1.BatsmanRuns);
    }

    public static int CompareByWickets(Player_Details player1, Player_Details player2)
    {
        return player2.Wickets.CompareTo(player1.Wickets);
    }

}
