using UnityEngine;

/// <summary>
/// The match scenes' batsmen: the striker at the batting end (with his two kits, the player's and
/// the opponent's, for InGamecontroller's playerBatsMan_RH and OpponentBatsMan_RH), the runner at
/// the bowler's end and the slow-motion replay.
/// </summary>
public static class MatchBatsmen
{
	public static void Build()
	{
		GameObject batsman = new GameObject("Batsman");
		batsman.transform.position = new Vector3(1.2f, 0f, -10f);
		Child("PlayerBatsMan_RH", batsman);
		Child("OpponentBatsMan_RH", batsman);
		GameObject model = Child("BatsMan_Animation", batsman);
		GameObject bat = Child("BatPosition", batsman);
		bat.transform.position = new Vector3(0.6f, 0.5f, -9.2f);
		BatsmanScript script = batsman.AddComponent<BatsmanScript>();
		script.animation_Child = model.AddComponent<Animation>();
		script.pos = bat;

		GameObject runner = new GameObject("Runner");
		runner.transform.position = new Vector3(-1.2f, 0f, 10f);
		runner.AddComponent<Collider>();
		runner.AddComponent<CharacterController>();
		runner.AddComponent<Runner>();

		new GameObject("Batsman_SlowMotion").AddComponent<Batsman_Slow_Animation>();
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		child.transform.position = parent.transform.position;
		child.transform.parent = parent.transform;
		return child;
	}
}
