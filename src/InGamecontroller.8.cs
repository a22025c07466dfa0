using UnityEngine;

public partial class InGamecontroller : MonoBehaviour
{
	public void setCurrentInGameStateTo(INGAME_STATES state)
	{
		currentState = state;
	}

	public void UpdateState()
	{
		if (_currentState != null) _currentState();
	}
}
