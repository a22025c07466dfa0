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
		new GameObject("InGamecontroller").AddComponent<InGamecontroller>();
	}
}
