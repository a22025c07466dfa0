using UnityEngine;

/// <summary>
/// Builds the MainMenu scene: the objects and components that the menu code finds, with blank
/// placeholders in the inspector fields it reads.
/// </summary>
public static class MainMenuScene
{
	public static void Build()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		new GameObject("Sound").AddComponent<MySound>();
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		MenuCarousels.Build(manager);
	}
}
