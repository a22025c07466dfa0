using UnityEngine;

/// <summary>
/// Swipe control of the challenge boards.
/// </summary>
public class SwipeControl3 : MonoBehaviour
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

	public void ResetValues() { }
}
