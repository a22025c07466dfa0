using UnityEngine;

/// <summary>
/// Builds the match scenes (QuickPlayMode, StoryMode, ChallengeMode, InGame, FunGame): the objects
/// and components that the match code finds, with blank placeholders in the fields it reads.
/// </summary>
public static class MatchScene
{
	public static void Build()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Animation>();
		new GameObject("Sound").AddComponent<MySound>();
		MatchActors.Build();
		MatchBatsmen.Build();

		// The umpire's signals are clips in UMPIRE_DECISION order.
		GameObject umpireObject = new GameObject("Umpire");
		umpireObject.AddComponent<Animation>();
		Umpire umpire = umpireObject.AddComponent<Umpire>();
		umpire.animationClip = new AnimationClip[System.Enum.GetValues(typeof(UMPIRE_DECISION)).Length];
		for (int i = 0; i < umpire.animationClip.Length; i++)
		{
			umpire.animationClip[i] = Resources.Load("AnimationClips/Umpire_" + (UMPIRE_DECISION)i) as AnimationClip;
		}
		umpire.IdlePosition = new GameObject("Umpire Position").transform;
		umpire.idleAnimationSpeed = 1f;

		new GameObject("Effects").AddComponent<Effects>();
		EffectHandler effectHandler = new GameObject("EffectHandler").AddComponent<EffectHandler>();
		effectHandler.glowRight = Part("glowRight");
		effectHandler.glowLeft = Part("glowLeft");
		effectHandler.EffectType = Part("EffectType");
		effectHandler.EffectType.AddComponent<Animation>();
		effectHandler.Yellow_Patch = Part("Yellow_Patch");
		effectHandler.BlurEffect = Part("BlurEffect");
		effectHandler.effectCamera = new GameObject("Effect Camera").AddComponent<Camera>();
		effectHandler.effectCamera.enabled = false;

		// Store and Achievement come with the GameManager, which lasts from the main menu.
		new GameObject("Tutorial").AddComponent<Tutorial>();

		InGamecontroller controller = new GameObject("InGamecontroller").AddComponent<InGamecontroller>();
		controller.playerBatsMan_RH = GameObject.Find("PlayerBatsMan_RH").transform;
		controller.OpponentBatsMan_RH = GameObject.Find("OpponentBatsMan_RH").transform;
		controller.playerMaterial = Kit("Player");
		controller.playerPropsMaterial = Kit("PlayerProps");
		controller.PlayerhelmetPropsMaterial = Kit("PlayerHelmet");
		controller.opponentMaterial = Kit("Opponent");
		controller.opponentPropsMaterial = Kit("OpponentProps");
		controller.OpponenthelmatePropsmaterial = Kit("OpponentHelmet");
		controller.fielderMaterial = Kit("Fielder");
		controller.FielderPropsMaterial = Kit("FielderProps");
		controller.WicketkeeperHelmateMaterial = Kit("WicketkeeperHelmet");
		controller.RunnerMaterial = Kit("Runner");
		controller.RunnerPropsMaterial = Kit("RunnerProps");
		controller.RunnerHelmateMaterial = Kit("RunnerHelmet");
		controller.stumps = (Resources.Load("Prefabs/Stumps_Batsman") as GameObject).transform;
		controller.Ball_Trail = new GameObject("Ball_Trail");
		controller._newFireWorksEffect = new GameObject("FireWorksEffect");
	}

	/// <summary>
	/// A part of the 3D effect: an object with a renderer.
	/// </summary>
	static GameObject Part(string name)
	{
		GameObject part = new GameObject(name);
		part.AddComponent<Renderer>();
		return part;
	}

	static Material Kit(string name)
	{
		return Resources.Load("Materials/" + name) as Material;
	}
}
