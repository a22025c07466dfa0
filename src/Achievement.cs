using UnityEngine;

/// <summary>
/// Batting and bowling achievements.
/// </summary>
public class Achievement : MonoBehaviour
{
	private static Achievement _instance = null;

	public static Achievement SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(Achievement)) as Achievement;
			return _instance;
		}
	}

	public void UnLock(ACHIEVEMENTS achievement) { }
	public bool isUnLock(ACHIEVEMENTS achievement) { return false; }
}
