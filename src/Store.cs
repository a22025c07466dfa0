using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Power-ups bought in the store.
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

	public void UnLock(STORE power) { }
	public void Lock(STORE power) { }
	public bool isUnLock(STORE power) { return false; }
}
