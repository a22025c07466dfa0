using UnityEngine;

/// <summary>
/// The match scenes' fielding side and the ball: bowler, keeper, fielders, ball, pitch marker and
/// stumps. The pitch lies along z as MatchBatsmen has it: the striker's crease at z = -10, the
/// bowler's end at z = +10 (1 unit a metre). InGamecontroller.stumps is the stumps prefab,
/// Resources.Load("Prefabs/Stumps_Batsman"), of which the scene holds "Stumps_Batsman(Clone)".
/// </summary>
public static class MatchActors
{
	const int FielderCount = 9;

	public static void Build()
	{
		GameObject cursor = Place("Ball_Cursor", new Vector3(0f, 0f, -3f), null);
		cursor.tag = "Ball_Cursor";
		cursor.AddComponent<BallCursor>();
		Place("Ball_Cursor_Marker", cursor.transform.position, cursor).AddComponent<Renderer>();
		new GameObject("TapControl").AddComponent<TapControl>();

		GameObject keeper = Place("WicketKeeper", new Vector3(0f, 0f, -16f), null);
		keeper.AddComponent<Animation>();
		keeper.AddComponent<WicketKeeper>();
		Transform gloves = Place("WicketKeeper_Gloves", new Vector3(0f, 1f, -15.5f), keeper).transform;

		GameObject stumps = Resources.Load("Prefabs/Stumps_Batsman") as GameObject;
		if (stumps.GetComponent<Stumps>() == null)
		{
			stumps.transform.position = new Vector3(0f, 0f, -11.2f);
			stumps.AddComponent<Animation>();
			stumps.AddComponent<Stumps>();
		}
		Object.Instantiate(stumps);

		GameObject bowler = Place("Bowler", new Vector3(0.8f, 0f, 25f), null);
		bowler.transform.rotation = Quaternion.LookRotation(Vector3.back);
		bowler.tag = "Fielder_Body";
		bowler.AddComponent<Animation>();
		bowler.AddComponent<CharacterController>();
		BowlerScript bowlerScript = bowler.AddComponent<BowlerScript>();
		bowlerScript.BallReleasePosition = Place("BallReleasePosition", new Vector3(0.8f, 2.2f, 24.5f), bowler).transform;
		bowler.AddComponent<Fielder>().Bowler = bowler.transform;

		for (int i = 0; i < FielderCount; i++)
		{
			GameObject fielder = new GameObject("Fielder " + (i + 1));
			fielder.tag = "Fielder_Body";
			fielder.AddComponent<CharacterController>();
			fielder.AddComponent<Fielder>();
		}
		// Ten layouts for a left-hander, then the same ten mirrored for a right-hander, each with a
		// spot for every fielder.
		for (int type = 0; type < 20; type++)
		{
			GameObject layout = new GameObject("Fielding - Type" + (type + 1));
			float side = type < 10 ? -1f : 1f;
			for (int i = 0; i < FielderCount; i++)
			{
				double angle = (i * 40 + (type % 10) * 7) * System.Math.PI / 180;
				float radius = 20f + 15f * ((i + type) % 4);
				Place("Spot " + (i + 1), new Vector3(side * (float)System.Math.Sin(angle) * radius, 0f, (float)System.Math.Cos(angle) * radius), layout);
			}
		}

		GameObject ball = Place("Ball", bowlerScript.BallReleasePosition.position, null);
		ball.AddComponent<Renderer>();
		// Kinematic in the bowler's hand, as BallScript.resetBallVariables leaves it.
		ball.AddComponent<Rigidbody>().isKinematic = true;
		BallScript ballScript = ball.AddComponent<BallScript>();
		BallIndicatorScript indicator = ball.AddComponent<BallIndicatorScript>();
		ballScript.ballShadow = Place("Ball_Shadow", new Vector3(0f, 0.01f, 0f), null).transform;
		ballScript.ballShadow.gameObject.AddComponent<Renderer>();
		ballScript.Accuracy_Ball = Place("Accuracy_Ball", new Vector3(0f, 0f, -29.46f), null).transform;
		ballScript.PitchCollider = Place("Pitch", Vector3.zero, null).transform;
		ballScript.PitchCollider.gameObject.AddComponent<Collider>();
		ballScript.WicketKeeperGlovesPosition = gloves;
		Place("FireBallHitPoint", new Vector3(0f, 0.5f, -11.2f), null);
		// In SHOT_ACCURACY order, along the ball's path to the bat.
		ballScript.shotAccuracyTypes = Markers(new string[] { "Early", "Perfect", "Late" }, new float[] { -7f, -9f, -10.5f });
		// In BALL_LENGTH_TYPES order, from the batsman's crease up the pitch.
		indicator.BallLengthTypes = Markers(new string[] { "Full Toss", "Yorker", "Full Length", "Good Length", "Bouncer" }, new float[] { -9.5f, -8.5f, -6f, -3f, 2f });

		CameraManager cameras = new GameObject("CameraManager").AddComponent<CameraManager>();
		GameObject particleCamera = Place("NewEffectsParticleCamera", Vector3.zero, cameras.gameObject);
		cameras.NewEffectsParticleCamera = particleCamera.AddComponent<Camera>();
		cameras.NewEffectsParticleCamera.enabled = false;
		cameras.StadiumCameras = new Transform[4];
		for (int i = 0; i < 4; i++)
		{
			cameras.StadiumCameras[i] = Place("Stadium Camera " + (i + 1), new Vector3(i % 2 == 0 ? -60f : 60f, 15f, i < 2 ? -60f : 60f), cameras.gameObject).transform;
		}

		new GameObject("Banners").AddComponent<Banners>();
	}

	static GameObject Place(string name, Vector3 position, GameObject parent)
	{
		GameObject placed = new GameObject(name);
		placed.transform.position = position;
		if (parent != null)
		{
			placed.transform.parent = parent.transform;
		}
		return placed;
	}

	static Transform[] Markers(string[] names, float[] lengths)
	{
		Transform[] markers = new Transform[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			markers[i] = Place(names[i], new Vector3(0f, 0f, lengths[i]), null).transform;
		}
		return markers;
	}
}
