using UnityEngine;

/// <summary>
/// Batting and bowling achievements, kept in PlayerPrefs under their GameManager.AchievementIcons
/// names (1 unlocked), which the achievements screen reads. ACHIEVEMENTS follows the order of
/// AchievementIds, the ids paired by index with those names.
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

	public void UnLock(ACHIEVEMENTS achievement)
	{
		PlayerPrefs.SetInt(GameManager.SharedInstance.AchievementIcons[(int)achievement], 1);
	}

	public bool isUnLock(ACHIEVEMENTS achievement)
	{
		return PlayerPrefs.GetInt(GameManager.SharedInstance.AchievementIcons[(int)achievement]) == 1;
	}
}
