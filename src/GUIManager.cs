using UnityEngine;

/// <summary>
/// Added by GameManager to itself: reads the back key and draws the current GAME_STATE's screen
/// each GUI pass.
/// </summary>
public class GUIManager : MonoBehaviour
{
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			gui.isBackKeyPressed = true;
			gui.backKeycount++;
		}
	}

	void OnGUI()
	{
		gui.setGUIScale();
		GameStates.UpdateState();
	}
}
