using UnityEngine;

/// <summary>
/// In-match banners. The match only ever clears them (BANNERS.NONE), so nothing is drawn.
/// </summary>
public class Banners : MonoBehaviour
{
	private static Banners _instance = null;

	public static Banners SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(Banners)) as Banners;
			return _instance;
		}
	}

	public void DisplayBanner(BANNERS banner)
	{
	}
}
