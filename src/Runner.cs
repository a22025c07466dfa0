using UnityEngine;

/// <summary>
/// The non-striking batsman at the bowler's end. BatsmanScript moves him when the batsmen run.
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

	// His place at the bowler's end, where every ball starts.
	[HideInInspector]
	public Vector3 creasePosition;

	void Awake()
	{
		creasePosition = transform.position;
	}

	public void StartRunner()
	{
		transform.position = creasePosition;
	}
}
