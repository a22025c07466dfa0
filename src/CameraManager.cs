using UnityEngine;

/// <summary>
/// The match cameras.
/// </summary>
public class CameraManager : MonoBehaviour
{
	private static CameraManager _instance = null;

	public static CameraManager SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(CameraManager)) as CameraManager;
			return _instance;
		}
	}

	public Camera NewEffectsParticleCamera;

	public void setCurrentCameraTypeTo(CAMERA_TYPES type) { }
}
