using UnityEngine;

/// <summary>
/// Moves the pitch marker with the touch while the player places his delivery. The bowling view
/// looks from behind the bowler down the pitch (toward -z), so a drag up the screen moves the marker
/// toward the batsman and a drag to the right moves it to the camera's right (-x).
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

	// Set while a touch that began on the pitch is held; pausing or leaving clears it.
	public bool checkTap;
	// Pitch units the marker moves per screen pixel of drag.
	public float dragSpeed = 0.05f;

	private Vector3 lastTouchPosition;

	public void UpdateTap()
	{
		if (Input.GetMouseButtonDown(0))
		{
			checkTap = true;
			lastTouchPosition = Input.mousePosition;
		}
		else if (checkTap && Input.GetMouseButton(0))
		{
			Vector3 drag = Input.mousePosition - lastTouchPosition;
			lastTouchPosition = Input.mousePosition;
			BallCursor.SharedInstance.transform.position += new Vector3(-drag.x, 0f, -drag.y) * dragSpeed;
		}
		else
		{
			checkTap = false;
		}
	}
}
