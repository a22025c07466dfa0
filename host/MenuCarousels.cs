using UnityEngine;

/// <summary>
/// The MainMenu scene's selection carousels: the team carousels and the story and challenge boards.
/// They and the objects the GameManager refers to are built under the GameManager's object, so
/// they survive the scene loads with it (a GameManager coming with a reloaded MainMenu destroys
/// itself, and what was built under it goes too).
/// </summary>
public static class MenuCarousels
{
	static readonly string[] Teams = { "INDIA", "PAKISTAN", "SOUTH AFRICA", "SRI LANKA", "NEW ZEALAND", "ENGLAND", "AUSTRALIA", "BANGLADESH" };

	public static void Build(GameManager manager)
	{
		GameObject root = manager.gameObject;
		Transform[] playerTeams = Cards(Child(root, "PlayerTeamSelect"), Teams);
		playerTeams[0].parent.gameObject.AddComponent<SwipeScrollableObjects4>().obj = playerTeams;
		Transform[] opponentTeams = Cards(Child(root, "OpponentTeamSelect"), Teams);
		opponentTeams[0].parent.gameObject.AddComponent<SwipeScrollableObjects5>().obj = opponentTeams;
		// The team names show on the selection popups, which the team screen shows and hides.
		manager.PlayerSelectionPopUp = Hidden(root, "PlayerSelectionPopUp");
		manager.OpponentSelectionPopUp = Hidden(root, "OpponentSelectionPopUp");
		manager.PlayerTeamName = Child(manager.PlayerSelectionPopUp, "PlayerTeamName");
		manager.PlayerTeamName.AddComponent<TextMesh>();
		manager.OpponentTeamName = Child(manager.OpponentSelectionPopUp, "OpponentTeamName");
		manager.OpponentTeamName.AddComponent<TextMesh>();

		// The story cards are named "0".."15"; EnableStar, on the board's row, hides the stars of
		// "1".."15" when the row first shows.
		GameObject storyBoard = Child(root, "StoryBoard");
		manager.StoryMatch_Lock = Board<SwipeScrollableObjects1>(storyBoard, "", 16, storyBoard.AddComponent<SwipeControl2>());
		storyBoard.transform.GetChild(0).gameObject.AddComponent<EnableStar>();
		// The two challenge boards share one swipe control.
		SwipeControl3 challengeSwipe = Child(root, "Challenges").AddComponent<SwipeControl3>();
		manager.BattingChallenges_Lock = Board<SwipeScrollableObjects2>(Child(challengeSwipe.gameObject, "Challenge_Batting"), "Batting Challenge ", 10, challengeSwipe);
		manager.BowlingChallenges_Lock = Board<SwipeScrollableObjects3>(Child(challengeSwipe.gameObject, "Challenge_Bowling"), "Bowling Challenge ", 5, challengeSwipe);
		manager.SelectionBG_Story = Hidden(root, "SelectionBG_Story");
		manager.SelectionBG_BatChallenge = Hidden(root, "SelectionBG_BatChallenge");
		manager.SelectionBG_BallChallenge = Hidden(root, "SelectionBG_BallChallenge");
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject Hidden(GameObject parent, string name)
	{
		GameObject child = Child(parent, name);
		child.SetActive(false);
		return child;
	}

	/// <summary>
	/// The carousel's child 0, hidden until its screen shows it (its scroller sets itself going
	/// then), holding a card per name.
	/// </summary>
	static Transform[] Cards(GameObject carousel, string[] names)
	{
		GameObject row = Hidden(carousel, "Cards");
		Transform[] cards = new Transform[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			cards[i] = Child(row, names[i]).transform;
		}
		return cards;
	}

	/// <summary>
	/// A story or challenge board: its row of cards, each with a Lock holding titleStar1..3, and
	/// the locks, one more than the cards as the lock checks run one past the last card.
	/// </summary>
	static GameObject[] Board<T>(GameObject board, string cardName, int cards, SwipeControl5 swipe) where T : SwipeScrollableObjects1
	{
		string[] names = new string[cards];
		for (int i = 0; i < cards; i++)
		{
			names[i] = cardName + i;
		}
		Transform[] row = Cards(board, names);
		T scroller = row[0].parent.gameObject.AddComponent<T>();
		scroller.obj = row;
		scroller.swipeCtrl = swipe;
		GameObject[] locks = new GameObject[cards + 1];
		for (int i = 0; i <= cards; i++)
		{
			locks[i] = Child(i < cards ? row[i].gameObject : scroller.gameObject, "Lock");
			for (int star = 1; star <= 3; star++)
			{
				Child(locks[i], "titleStar" + star);
			}
		}
		return locks;
	}
}
