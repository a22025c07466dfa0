using UnityEngine;

/// <summary>
/// Swipe control shared by the batting and bowling challenge boards (a SwipeControl5 that the
/// screens find and reset).
/// </summary>
public class SwipeControl3 : SwipeControl5
{
	private static SwipeControl3 _instance = null;

	public static SwipeControl3 SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(SwipeControl3)) as SwipeControl3;
			return _instance;
		}
	}
}
