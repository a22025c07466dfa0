using UnityEngine;

/// <summary>
/// Swipe control of the story board (a SwipeControl5 that the screens find and reset).
/// </summary>
public class SwipeControl2 : SwipeControl5
{
	private static SwipeControl2 _instance = null;

	public static SwipeControl2 SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(SwipeControl2)) as SwipeControl2;
			return _instance;
		}
	}
}
