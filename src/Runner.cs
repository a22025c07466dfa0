using UnityEngine;

/// <summary>
/// The non-striking runner.
/// </summary>
public class Runner : MonoBehaviour
{
	private static Runner _instance = null;

	public static Runner SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(Runner)) as Runner;
			return _instance;
		}
	}

	public void StartRunner() { }
}
