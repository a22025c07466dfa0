using UnityEngine;

/// <summary>
/// The MainMenu scene's selection carousels: the team carousels and the story and challenge boards.
/// </summary>
public static class MenuCarousels
{
	public static void Build(GameManager manager)
	{
	}
}
