using UnityEngine;

/// <summary>
/// Added by GameManager to itself: reads the back key and draws the current GAME_STATE's screen
/// each GUI pass.
/// </summary>
public class GUIManager : MonoBehaviour
{
	void Update()
	{
		// A press holds for its own frame only, so a screen that ignores it leaves none for the next.
		gui.isBackKeyPressed = Input.GetKeyDown(KeyCode.Escape);
		if (gui.isBackKeyPressed)
		{
			gui.backKeycount++;
		}
	}

	void OnGUI()
	{
		gui.setGUIScale();
		GameStates.UpdateState();
	}
}
