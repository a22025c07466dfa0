using UnityEngine;

/// <summary>
/// Moves the match camera (Camera.main) for each CAMERA_TYPES: the steady bowling view it starts
/// in, following the ball, facing the umpire for his decision, or the stadium camera nearest the
/// ball. Also holds the camera that renders the boundary effects.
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
	public CAMERA_TYPES currentCameraType = CAMERA_TYPES.STEADY;
	public Transform[] StadiumCameras;
	public Vector3 followOffset = new Vector3(0f, 6f, 12f);
	public Vector3 umpireOffset = new Vector3(0f, 2f, -6f);
	public float followSpeed = 3f;

	private Vector3 steadyPosition;
	private Quaternion steadyRotation;

	void Start()
	{
		steadyPosition = Camera.main.transform.position;
		steadyRotation = Camera.main.transform.rotation;
	}

	public void setCurrentCameraTypeTo(CAMERA_TYPES type)
	{
		currentCameraType = type;
		Transform view = Camera.main.transform;
		switch (type)
		{
		case CAMERA_TYPES.STEADY:
			view.position = steadyPosition;
			view.rotation = steadyRotation;
			break;
		case CAMERA_TYPES.SHOW_UMPIRE_DECISION:
			view.position = Umpire.SharedInstance.transform.position + umpireOffset;
			view.LookAt(Umpire.SharedInstance.transform);
			break;
		case CAMERA_TYPES.SWITCH_TO_NEAREST_STADIUM_CAMERA:
			float nearest = Mathf.Infinity;
			foreach (Transform stadiumCamera in StadiumCameras)
			{
				float distance = Vector3.Distance(stadiumCamera.position, BallScript.SharedInstance.transform.position);
				if (distance < nearest)
				{
					nearest = distance;
					view.position = stadiumCamera.position;
				}
			}
			break;
		}
	}

	void LateUpdate()
	{
		Transform view = Camera.main.transform;
		Transform ball = BallScript.SharedInstance.transform;
		if (currentCameraType == CAMERA_TYPES.SMOOTH_FOLLOW_BALL)
		{
			view.position = Vector3.Lerp(view.position, ball.position + followOffset, followSpeed * Time.deltaTime);
			view.LookAt(ball);
		}
		else if (currentCameraType == CAMERA_TYPES.SWITCH_TO_NEAREST_STADIUM_CAMERA)
		{
			view.LookAt(ball);
		}
	}
}
