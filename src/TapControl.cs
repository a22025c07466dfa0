using UnityEngine;

/// <summary>
/// Moves the pitch marker with the touch.
/// </summary>
public class TapControl : MonoBehaviour
{
	private static TapControl _instance = null;

	public static TapControl SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(TapControl)) as TapControl;
			return _instance;
		}
	}

	public bool checkTap;

	public void UpdateTap() { }
}
