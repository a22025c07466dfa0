using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Power-ups bought in the store. Each is kept in PlayerPrefs under its GameManager.StoreProducts
/// name (1 unlocked, 0 locked). The batting and bowling lists hold the unlocked powers that the
/// match HUD shows as buttons; the HUD removes a power from its list when it is used, then locks it.
/// </summary>
public class Store : MonoBehaviour
{
	private static Store _instance = null;

	public static Store SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(Store)) as Store;
			return _instance;
		}
	}

	public List<STORE> StoreBattingUnLockList = new List<STORE>();
	public List<STORE> StoreBowlingUnLockList = new List<STORE>();

	void Awake()
	{
		for (STORE power = STORE.SPRING_BAT; power <= STORE.BALL_MAD_UMPIRE; power++)
		{
			if (isUnLock(power))
			{
				addToList(power);
			}
		}
	}

	/// <summary>
	/// The in-match powers: the first three batting, the last three bowling. JUMP_TO_SEMIFINAL is
	/// used on the tournament screens, not in a match.
	/// </summary>
	void addToList(STORE power)
	{
		List<STORE> list = power < STORE.JUMP_TO_SEMIFINAL ? StoreBattingUnLockList : StoreBowlingUnLockList;
		if (power != STORE.JUMP_TO_SEMIFINAL && !list.Contains(power))
		{
			list.Add(power);
		}
	}

	public void UnLock(STORE power)
	{
		PlayerPrefs.SetInt(GameManager.SharedInstance.StoreProducts[(int)power], 1);
		addToList(power);
	}

	public void Lock(STORE power)
	{
		PlayerPrefs.SetInt(GameManager.SharedInstance.StoreProducts[(int)power], 0);
	}

	public bool isUnLock(STORE power)
	{
		return PlayerPrefs.GetInt(GameManager.SharedInstance.StoreProducts[(int)power]) == 1;
	}
}
