/*
 * Sorts three Player_Details with each comparer and expects the highest value first. Wickets are
 * runs / 10, so runs 20, 50 and 0 give 2, 5 and 0 wickets.
 */
using System.Collections.Generic;
using Xunit;

public class ScoreboardTests
{
	[Fact]
	public void BattersSortByRunsAndBowlersByWicketsHighestFirst()
	{
		List<Player_Details> players = new List<Player_Details>();
		foreach (int runs in new int[] { 20, 50, 0 })
		{
			Player_Details player = new Player_Details();
			player.BatsmanRuns = runs;
			player.Wickets = runs / 10;
			players.Add(player);
		}
		players.Sort(Player_Details.CompareByRuns);
		Assert.Equal(new int[] { 50, 20, 0 }, players.ConvertAll(p => p.BatsmanRuns).ToArray());
		// After the runs sort the list is 50, 20, 0, so reversing it puts it in ascending order.
		// The wicket sort must then turn it right round rather than leave it as it is.
		players.Reverse();
		players.Sort(Player_Details.CompareByWickets);
		Assert.Equal(new int[] { 5, 2, 0 }, players.ConvertAll(p => p.Wickets).ToArray());
	}
}
