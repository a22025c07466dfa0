using System;
using System.Collections.Generic;

/// <summary>
/// The screen state machine: each GAME_STATE is registered with the GameManager method that
/// draws it, and GUIManager runs the current one every GUI pass.
/// </summary>
public static class GameStates
{
	public static GAME_STATE currentState = GAME_STATE.NONE;
	public static GAME_STATE previousState = GAME_STATE.NONE;

	private static Dictionary<GAME_STATE, Action> states = new Dictionary<GAME_STATE, Action>();

	public static void RegisterStates(GAME_STATE state, Action handler)
	{
		states[state] = handler;
	}

	/// <summary>
	/// Switches screens; previousState keeps the last other screen, for the Back buttons.
	/// </summary>
	public static void SetCurrent_State_TO(GAME_STATE state)
	{
		if (state != currentState)
		{
			previousState = currentState;
		}
		currentState = state;
	}

	public static void UpdateState()
	{
		Action handler;
		if (states.TryGetValue(currentState, out handler))
		{
			handler();
		}
	}
}
