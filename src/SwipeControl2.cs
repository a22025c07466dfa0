using UnityEngine;

/// <summary>
/// Swipe control of the story board.
/// </summary>
public class SwipeControl2 : MonoBehaviour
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

	public void ResetValues() { }
}
