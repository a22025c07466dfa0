using UnityEngine;

/// <summary>
/// Builds the MainMenu scene: the objects and components that the menu code finds, with blank
/// placeholders in the inspector fields it reads. Store, Achievement and InAppIntegration sit on the
/// GameManager's object, so they last with it through the matches.
/// </summary>
public static class MainMenuScene
{
	public static void Build()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		new GameObject("Sound").AddComponent<MySound>();
		new GameObject("BRIT OVAL");
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		manager.gameObject.AddComponent<Store>();
		manager.gameObject.AddComponent<Achievement>();
		manager.gameObject.AddComponent<InAppIntegration>();
		MenuCarousels.Build(manager);
	}
}
