/*
 * Draws the two batsman-choice screens of a cricket match with immediate-mode gui calls, and moves
 * the game on once the batsmen are set. BatsmanSelectScreen chooses a new batsman mid-innings, and
 * StartBatsmanSelectScreen chooses the opening striker and non-striker. Both read PlayerPrefs to
 * tell whether the human side is batting and which mode string is stored under "DataPrefix". When
 * the opponent bats, or the stored mode is "S" or "C", the indices are set in code; otherwise the
 * user taps rows. Both write the shared fields BatsManIndex, RunnerIndex, the plate y positions
 * and selectBatsman, call BatsmanScript.setBatsManDetailsObject, then stop coroutines and set
 * InGamecontroller and GameStates, either at once or through setGameStateAfter.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Runs on every gui pass while this screen is shown, so each branch either finishes on its
	/// first pass or guards its one-time work with selectBatsman, which the Next button sets back
	/// to true for the next visit. After an automatic pick BatsManIndex holds a PlayerId, but after
	/// a tap it holds a row index; either way the plate y is computed from it as y + index * 27.
	/// </summary>
	private void  BatsmanSelectScreen ()
	{
		// Clears the gui back-key flag on every pass of this screen.
		gui.isBackKeyPressed = false;
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_bg);
		

		
		// A stored 0 under this prefixed key takes the opponent-batting path; any other value
		// falls to the path that lists the player's own team.
		if (PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 0) {
			
			// The mode string is read under the literal key "DataPrefix", while the batting flag
			// above uses the DataPrefix field as a key prefix. In these modes no list is drawn and
			// the pick happens in a single pass.
			if (PlayerPrefs.GetString ("DataPrefix") == "S" || PlayerPrefs.GetString ("DataPrefix") == "C") { // In case of single player mode
				if (Player_Available == null) {
					Player_Available = new ArrayList ();
				}
				
	
				// Collects only opponents still marked isAvailable, in team order; the list is
				// built fresh, used once and set to null below, so nothing carries over between
				// passes.
				for (int i = 0; i < OpponentTeam.Count; i ++) {
					if (OpponentTeam [i].isAvailable  ) {
						Player_Available.Add (OpponentTeam [i]);
					}
				}
				Debug.Log("In HERE 3");
				// Random.Range with int bounds excludes the upper bound, so with 5 available
				// players this yields 0 to 4; with none available, indexing the empty list on the
				// next line throws.
				BatsManIndex = UnityEngine.Random.Range (0, Player_Available.Count);				
				// The random position in the filtered list is replaced by that player's PlayerId,
				// so BatsManIndex ends up as an id, not a list position.
				BatsManIndex = ((Player_Details)Player_Available [BatsManIndex]).PlayerId;
				// The plate sits 2 pixels below a row's top edge here, whereas a row tap places it
				// at y + i * 27 with no offset; for example, PlayerId 3 gives y + 83.
				BatsMan_Selected_plate_y = y + BatsManIndex * 27 + 2;
				selectBatsman = false;

				Player_Available.Clear ();
				Player_Available = null;
				
				// selectBatsman ends true even though it was cleared just above, so the next visit
				// to this screen picks afresh; setBatsManDetailsObject is called only after
				// BatsManIndex has been set.
				selectBatsman = true;
				BatsmanScript.SharedInstance.setBatsManDetailsObject ();
                stopAllCoroutine = false;
                // Stops every coroutine on this GameManager, with stopAllCoroutine cleared first,
                // before switching state directly.
                StopAllCoroutines();
                // In GAME_DECISION no state change is made, so while the screen stays up this
                // branch repeats its random pick on each pass.
                if (GameStates.currentState != GAME_STATE.GAME_DECISION) { 
                    InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
                    GameStates.SetCurrent_State_TO((OverChange) ? GAME_STATE.PRE_INNING_OVER_CHANGE : GAME_STATE.INGAME);
                }
			} else {
				
				
				
				//Drawing Team Names and bg
				if (Screen.width == 2048) {
					gui.DrawTexture (18, 78, 752, 34, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_send01 + opponentTeamIndex);
					gui.DrawTexture (138, 82, 53, 27, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_ball01 + opponentTeamIndex);
				} else {
					gui.DrawTexture (18, 78, 752, 34, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_send01 + opponentTeamIndex);
					gui.DrawTexture (138, 82, 53, 27, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_ball01 + opponentTeamIndex);
				}
				gui.DrawTexture (18, 112, 752, 31, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
				gui.DrawTexture (6, 0, 321, 640, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
				gui.DrawTexture (668, 0, 294, 629, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
				gui.Label (210, 75, 300, 40, "" + TeamNames [opponentTeamIndex], 28, Color.white, TextAnchor.MiddleLeft);

				// Outside "S" and "C" the opponent's batsman is still chosen at random, but only
				// once per visit, because selectBatsman is cleared inside; the list stays on
				// screen until the delayed state change.
				if (selectBatsman) {
					if (Player_Available == null) {
						Player_Available = new ArrayList ();
					}
					

					for (int i = 0; i < OpponentTeam.Count; i ++) {
						if (OpponentTeam [i].isAvailable  ) {
							Player_Available.Add (OpponentTeam [i]);
						}
					}
					
					BatsManIndex = UnityEngine.Random.Range (0, Player_Available.Count);
					
					BatsManIndex = ((Player_Details)Player_Available [BatsManIndex]).PlayerId;
					BatsmanScript.SharedInstance.setBatsManDetailsObject ();
					BatsMan_Selected_plate_y = y + BatsManIndex * 27 + 2;

					// Instead of switching at once, the move to INGAME, or to
					// PRE_INNING_OVER_CHANGE when OverChange is set, is handed to
					// setGameStateAfter with a 4f delay, so the scorecard stays drawn meanwhile.
					setGameStateAfter ((OverChange) ? GAME_STATE.PRE_INNING_OVER_CHANGE : GAME_STATE.INGAME, 4f);
					selectBatsman = false;
					Player_Available.Clear ();
					Player_Available = null;
					
				}

				// Draws one 27-pixel row per opponent starting at y, so row 2 sits at y + 54.
				// Dismissed players show how they were out, their runs and (balls); players
				// neither out nor available show "Not out"; available players show only their
				// name.
				for (int i = 0; i < OpponentTeam.Count; i ++) {
					gui.DrawTexture (214, y + i * 27, 165, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batter01 + opponentTeamIndex);
					
					gui.Label (228, y - 3 + i * 27, 300, 45, OpponentTeam [i].Name, 20, Color.white);
					
					if (OpponentTeam [i].isOut) {
						gui.DrawTexture (380, y + i * 27, 309, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
						gui.DrawTexture (624, y + i * 27, 126, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_not_out01 + opponentTeamIndex);
						gui.Label (395, y + i * 27, 200, 45, "" + OpponentTeam [i].outStatus, 20, Color.white);
						gui.Label (647, y + i * 27, 250, 45, "" + OpponentTeam [i].BatsmanRuns, 20, Color.white);
						gui.Label (708, y + i * 27, 250, 45, "(" + OpponentTeam [i].BallsPlayed + ")", 20, Color.white);
					} else if (!OpponentTeam [i].isAvailable) {
						gui.DrawTexture (380, y + i * 27, 309, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_notout_tab);
						gui.DrawTexture (624, y + i * 27, 126, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_not_out01 + opponentTeamIndex);
						gui.Label (395, y + i * 27, 300, 45, "Not out", 18, Color.white);
						gui.Label (647, y + i * 27, 250, 45, "" + OpponentTeam [i].BatsmanRuns, 20, Color.white);
						gui.Label (708, y + i * 27, 250, 45, "(" + OpponentTeam [i].BallsPlayed + ")", 20, Color.white);
					}
				}

				//draw selection pallet
				gui.DrawTexture (212, BatsMan_Selected_plate_y, 165, 28, IMAGE_TYPE.Bk_Tex_Transparency);
				gui.DrawTexture (214, 448, 536, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_bottom_score_tab);
				gui.Label (265, 436, 100, 50, "EXTRAS", 18, Color.white, TextAnchor.MiddleLeft);
				// Extras are balls bowled minus good balls, so 14 bowled with 12 good shows 2.
				gui.Label (360, 436, 100, 50, "" + (InGamecontroller.SharedInstance.NoOfBallsThrown - InGamecontroller.SharedInstance.goodBallCnt), 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (440, 436, 100, 50, "OVERS", 18, Color.white, TextAnchor.MiddleLeft);
				// Overs are shown as completed overs, a dot, then goodBallCnt, so 3 overs and 4
				// good balls reads "3.4".
				gui.Label (525, 436, 100, 50, "" + InGamecontroller.SharedInstance.NoOfOversDone + "." + InGamecontroller.SharedInstance.goodBallCnt, 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (615, 436, 100, 50, "TOTAL", 18, Color.white, TextAnchor.MiddleLeft);
				// Total is runs, a dash, then wickets, for example "87-3".
				gui.Label (683, 436, 100, 50, "" + InGamecontroller.SharedInstance.CurrentMatchRuns + "-" + InGamecontroller.SharedInstance.WicketCount, 18, Color.white, TextAnchor.MiddleLeft);
			}
		} else {
			// When the player's team bats, the highlight starts on the first available player in
			// list order, and the user can move it by tapping rows.
			if (selectBatsman) {
				if (Player_Available == null) {
					Player_Available = new ArrayList ();
				}
				
				for (int i = 0; i < PlayerTeam.Count; i ++) {
					if (PlayerTeam [i].isAvailable   ) {
						Player_Available.Add (PlayerTeam [i]);
					}
				}
				// Index 0 is the first available player because the list keeps PlayerTeam order;
				// the list must hold at least one player, or this indexing throws.
				BatsManIndex = ((Player_Details)Player_Available [0]).PlayerId; 
				// Uses the same +2 offset as the automatic picks above.
				BatsMan_Selected_plate_y = y + BatsManIndex * 27 + 2;
			
				selectBatsman = false;
				Player_Available.Clear ();
				Player_Available = null;
				
				
						
			}


			if (Screen.width == 2048) {
				gui.DrawTexture (18, 78, 752, 34, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_send01 + playerTeamIndex);
				gui.DrawTexture (138, 82, 53, 27, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_ball01 + playerTeamIndex);
			} else {
				gui.DrawTexture (18, 78, 752, 34, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_send01 + playerTeamIndex);
				gui.DrawTexture (138, 82, 53, 27, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_ball01 + playerTeamIndex);
			}
			gui.DrawTexture (18, 112, 752, 31, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
			gui.DrawTexture (6, 0, 321, 640, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
			gui.DrawTexture (668, 0, 294, 629, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
			gui.Label (210, 75, 400, 40, "" + TeamNames [playerTeamIndex], 28, Color.white, TextAnchor.MiddleLeft);
			
			
			for (int i = 0; i < PlayerTeam.Count; i ++) {
				gui.DrawTexture (214, y + i * 27, 165, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batter01 + playerTeamIndex);
				
				gui.Label (228, y - 3 + i * 27, 300, 45, PlayerTeam [i].Name, 20, Color.white);
				
				if (PlayerTeam [i].isOut) {
					gui.DrawTexture (380, y + i * 27, 309, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
					gui.DrawTexture (624, y + i * 27, 126, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_not_out01 + playerTeamIndex);
					gui.Label (395, y + i * 27, 200, 45, "" + PlayerTeam [i].outStatus, 20, Color.white);
					gui.Label (647, y + i * 27, 250, 45, "" + PlayerTeam [i].BatsmanRuns, 20, Color.white);
					// Unlike the opponent listing, balls played appear here without brackets.
					gui.Label (708, y + i * 27, 250, 45, "" + PlayerTeam [i].BallsPlayed, 20, Color.white);
				} else if (!PlayerTeam [i].isAvailable) {
					gui.DrawTexture (380, y + i * 27, 309, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_notout_tab);
					gui.DrawTexture (624, y + i * 27, 126, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_not_out01 + playerTeamIndex);
					gui.Label (395, y + i * 27, 300, 45, "Not out", 18, Color.white);
					gui.Label (647, y + i * 27, 250, 45, "" + PlayerTeam [i].BatsmanRuns, 20, Color.white);
					gui.Label (708, y + i * 27, 250, 45, "" + PlayerTeam [i].BallsPlayed, 20, Color.white);
				}
				// Only available players get an invisible button spanning the row; a tap stores
				// the row index i, not a PlayerId, and moves the plate to that row's top edge.
				if (PlayerTeam [i].isAvailable  ) {
					if (gui.Button (135, y + i * 27, 725, 35, "", GUIStyle.none)) {
						BatsMan_Selected_plate_y = y + i * 27;
						BatsManIndex = i;
					}
				}
			}
			
			
			//draw selection pallet
			gui.DrawTexture (212, BatsMan_Selected_plate_y, 165, 28, IMAGE_TYPE.Bk_Tex_Transparency);
			gui.DrawTexture (214, 448, 536, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_bottom_score_tab);
			gui.Label (265, 436, 100, 50, "EXTRAS", 18, Color.white, TextAnchor.MiddleLeft);
			gui.Label (360, 436, 100, 50, "" + (InGamecontroller.SharedInstance.NoOfBallsThrown - InGamecontroller.SharedInstance.goodBallCnt), 18, Color.white, TextAnchor.MiddleLeft);
			gui.Label (440, 436, 100, 50, "OVERS", 18, Color.white, TextAnchor.MiddleLeft);
			gui.Label (525, 436, 100, 50, "" + InGamecontroller.SharedInstance.NoOfOversDone + "." + InGamecontroller.SharedInstance.goodBallCnt, 18, Color.white, TextAnchor.MiddleLeft);
			gui.Label (615, 436, 100, 50, "TOTAL", 18, Color.white, TextAnchor.MiddleLeft);
			gui.Label (683, 436, 100, 50, "" + InGamecontroller.SharedInstance.CurrentMatchRuns + "-" + InGamecontroller.SharedInstance.WicketCount, 18, Color.white, TextAnchor.MiddleLeft);
		
		}
		
		
		
		gui.DrawTexture (0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
		
		// Two buttons share one rectangle, an invisible one and one drawn with the Next image; a
		// press on either one runs this block.
		if (gui.Button (750, 586, 212, 52, "", GUIStyle.none) || gui.Button (750, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal, false , null, "")) {
			selectBatsman = true;
			// Batsman details are refreshed here only when the player bats; the opponent paths
			// already called setBatsManDetailsObject when they picked.
			if(PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 1){
				BatsmanScript.SharedInstance.setBatsManDetailsObject ();
			}
            stopAllCoroutine = false;
            StopAllCoroutines();
            // Goes to SHOW_PITCH and then to INGAME, or to PRE_INNING_OVER_CHANGE when OverChange
            // is set, whichever path drew the screen.
            InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
            GameStates.SetCurrent_State_TO((OverChange) ? GAME_STATE.PRE_INNING_OVER_CHANGE : GAME_STATE.INGAME);
		}
	}
	
	/// <summary>
	/// Sets up the opening pair, with BatsManIndex as striker and RunnerIndex as non-striker. Under
	/// "S" or "C" it fixes indices 8 and 7 and enters play in one pass; otherwise it shows a list
	/// in which the opponent gets rows 0 and 1 automatically and the player picks both by tapping.
	/// </summary>
	private void  StartBatsmanSelectScreen ()
	{
		gui.isBackKeyPressed = false;
		
		
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
		
		// The "S" and "C" branches do the same steps: striker 8, non-striker 7, then
		// BATSMAN_ENTERING_GROUND and INGAME, without drawing any list.
		if (PlayerPrefs.GetString ("DataPrefix") == "S") // In case of single player mode
			{
				stopAllCoroutine = false;
				StopAllCoroutines ();
				BatsManIndex = 8;						
				RunnerIndex = 7;
				BatsmanScript.SharedInstance.setBatsManDetailsObject ();
				
				InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_ENTERING_GROUND);
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);

			} else if (PlayerPrefs.GetString ("DataPrefix") == "C") {

			stopAllCoroutine = false;
			StopAllCoroutines ();
			BatsManIndex = 8;						
			RunnerIndex = 7;
			BatsmanScript.SharedInstance.setBatsManDetailsObject ();
			
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_ENTERING_GROUND);
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);

		} 
		
		else {
			
			// Reached only when the stored mode is neither "S" nor "C".
			gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_bg);
			
			if (PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 0) {

				
				if (Screen.width == 2048) {
					gui.DrawTexture (18, 78, 752, 34, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_send01 + opponentTeamIndex);
					gui.DrawTexture (138, 82, 53, 27, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_ball01 + opponentTeamIndex);
				} else {
					gui.DrawTexture (18, 78, 752, 34, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_send01 + opponentTeamIndex);
					gui.DrawTexture (138, 82, 53, 27, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_ball01 + opponentTeamIndex);
				}
				gui.DrawTexture (18, 112, 752, 31, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
				gui.DrawTexture (6, 0, 321, 640, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
				gui.DrawTexture (668, 0, 294, 629, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
				gui.Label (210, 75, 300, 40, "" + TeamNames [opponentTeamIndex], 28, Color.white, TextAnchor.MiddleLeft);



				// Rows 0 and 1 become striker and non-striker once per visit. Here the plates sit
				// exactly on the row tops, so if y were 150 they would land at 150 and 177.
				if (selectBatsman) {
					BatsManIndex = 0;
					RunnerIndex = 1;
					
					BatsmanScript.SharedInstance.setBatsManDetailsObject ();
					
					BatsMan_Selected_plate_y = y + BatsManIndex * 27;
					Runner_Selected_plate_y = y + RunnerIndex * 27;
					// The move to INGAME is handed to setGameStateAfter with 1.2f, leaving the
					// list briefly visible; selectBatsman is cleared so the pick is not repeated
					// while waiting.
					setGameStateAfter (GAME_STATE.INGAME, 1.2f);
					selectBatsman = false;
				}
				
				// The striker and non-striker tabs are drawn at the fixed plate positions on every
				// loop pass, not per row, so they overlay whichever rows the indices point at.
				for (int i = 0; i < OpponentTeam.Count; i ++) {
					gui.DrawTexture (214, y + i * 27, 165, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batter01 + opponentTeamIndex);		
				
					gui.DrawTexture (380, BatsMan_Selected_plate_y, 309, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_notout_tab);
					gui.DrawTexture (624, BatsMan_Selected_plate_y, 126, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_not_out01 + opponentTeamIndex);	
					
					gui.DrawTexture (380, Runner_Selected_plate_y, 309, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_notout_tab);
					gui.DrawTexture (624, Runner_Selected_plate_y, 126, 28,IMAGE_TYPE.Bk_Tex_PlayerSelection_not_out01 + opponentTeamIndex);

					
					gui.Label (228, y - 3 + i * 27, 300, 45, OpponentTeam [i].Name, 20, Color.white);
				}

				gui.DrawTexture (214, 448, 536, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_bottom_score_tab);
				gui.Label (265, 436, 100, 50, "EXTRAS", 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (360, 436, 100, 50, "" + (InGamecontroller.SharedInstance.NoOfBallsThrown - InGamecontroller.SharedInstance.goodBallCnt), 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (440, 436, 100, 50, "OVERS", 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (525, 436, 100, 50, "" + InGamecontroller.SharedInstance.NoOfOversDone + "." + InGamecontroller.SharedInstance.goodBallCnt, 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (615, 436, 100, 50, "TOTAL", 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (683, 436, 100, 50, "" + InGamecontroller.SharedInstance.CurrentMatchRuns + "-" + InGamecontroller.SharedInstance.WicketCount, 18, Color.white, TextAnchor.MiddleLeft);

				// The labels are drawn after the tabs, so they appear on top of them.
				gui.Label (380, BatsMan_Selected_plate_y, 115, 30, "STRIKER", 18, Color.white,TextAnchor.MiddleCenter);
				gui.Label (380, Runner_Selected_plate_y, 150, 30, "NON STRIKER", 18, Color.white,TextAnchor.MiddleCenter);
			} else {
				if (PlayerPrefs.GetString ("DataPrefix") == "S") { // In case of single player mode
					BatsManIndex = 8;						
					RunnerIndex = 7;
					
					if(PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 1){
						BatsmanScript.SharedInstance.setBatsManDetailsObject ();
					}
				
					stopAllCoroutine = false;
					StopAllCoroutines ();
					
					InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_ENTERING_GROUND);
					GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
					
					
				}else
					if (PlayerPrefs.GetString ("DataPrefix") == "C" && isPlayerBatting) {
						BatsManIndex = 8;						
						RunnerIndex = 7;
						
						if(PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 1){
							BatsmanScript.SharedInstance.setBatsManDetailsObject ();
						}
						
						stopAllCoroutine = false;
						StopAllCoroutines ();
						
						InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_ENTERING_GROUND);
						GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
						
						
					} 
				else {
			

				// Defaults the player's opening pair to rows 0 and 1 on the first pass; the taps
				// below can change them.
				if (selectBatsman) {
					BatsManIndex = 0;
					RunnerIndex = 1;
			
					
					
					BatsMan_Selected_plate_y = y + BatsManIndex * 27;
					Runner_Selected_plate_y = y + RunnerIndex * 27;
			
					selectBatsman = false;
				}



				if (Screen.width == 2048) {
					gui.DrawTexture (18, 78, 752, 34, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_send01 + playerTeamIndex);
					gui.DrawTexture (138, 82, 53, 27, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_ball01 + playerTeamIndex);
				} else {
					gui.DrawTexture (18, 78, 752, 34, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_send01 + playerTeamIndex);
					gui.DrawTexture (138, 82, 53, 27, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_ball01 + playerTeamIndex);
				}
				gui.DrawTexture (18, 112, 752, 31, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
				gui.DrawTexture (6, 0, 321, 640, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
				gui.DrawTexture (668, 0, 294, 629, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
				gui.Label (210, 75, 400, 40, "" + TeamNames [playerTeamIndex], 28, Color.white, TextAnchor.MiddleLeft);
			
				for (int i = 0; i < PlayerTeam.Count; i ++) {
					
					gui.DrawTexture (214, y + i * 27, 165, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batter01 + playerTeamIndex);
					
					gui.DrawTexture (380, BatsMan_Selected_plate_y, 309, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_notout_tab);
					gui.DrawTexture (624, BatsMan_Selected_plate_y, 126, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_not_out01 + playerTeamIndex);	
					
					gui.DrawTexture (380, Runner_Selected_plate_y, 309, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_notout_tab);
					gui.DrawTexture (624, Runner_Selected_plate_y, 126, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_not_out01 + playerTeamIndex);
					
					
					
					gui.Label (228, y - 3 + i * 27, 300, 45, PlayerTeam [i].Name, 20, Color.white);
					
					// Taps alternate roles through selectOpener. While it is true, a tap on an
					// available row other than the non-striker sets the striker and clears the
					// flag; otherwise, a tap on an available row other than the striker sets the
					// non-striker and raises the flag. For example, with striker 0, non-striker 1
					// and the flag true, tapping row 4 makes 4 the striker, then tapping row 2
					// makes 2 the non-striker.
					if (selectOpener && PlayerTeam [i].isAvailable && i != RunnerIndex && gui.Button (135, y + i * 27, 725, 35, "", GUIStyle.none)) {
						BatsMan_Selected_plate_y = y + i * 27;
						BatsManIndex = i;
						selectOpener = false;
					} else
						if (PlayerTeam [i].isAvailable && BatsManIndex != i && gui.Button (135, y + i * 27, 725, 35, "", GUIStyle.none)) {
							// A tap on the striker's own row is refused by the BatsManIndex check,
							// so a tap cannot give one player both roles.
							Runner_Selected_plate_y = y + i * 27;
							RunnerIndex = i;
							selectOpener = true;
						}
					
				}
				
				gui.DrawTexture (214, 448, 536, 28, IMAGE_TYPE.Bk_Tex_PlayerSelection_bottom_score_tab);
				gui.Label (265, 436, 100, 50, "EXTRAS", 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (360, 436, 100, 50, "" + (InGamecontroller.SharedInstance.NoOfBallsThrown - InGamecontroller.SharedInstance.goodBallCnt), 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (440, 436, 100, 50, "OVERS", 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (525, 436, 100, 50, "" + InGamecontroller.SharedInstance.NoOfOversDone + "." + InGamecontroller.SharedInstance.goodBallCnt, 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (615, 436, 100, 50, "TOTAL", 18, Color.white, TextAnchor.MiddleLeft);
				gui.Label (683, 436, 100, 50, "" + InGamecontroller.SharedInstance.CurrentMatchRuns + "-" + InGamecontroller.SharedInstance.WicketCount, 18, Color.white, TextAnchor.MiddleLeft);
			
				gui.Label (380, BatsMan_Selected_plate_y, 115, 30, "STRIKER", 18, Color.white,TextAnchor.MiddleCenter);
				gui.Label (380, Runner_Selected_plate_y, 150, 30, "NON STRIKER", 18, Color.white,TextAnchor.MiddleCenter);
			}
			}
			
			
			gui.DrawTexture (0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
			// Works the same two-button way as the Next button on the other screen: it re-arms
			// selectBatsman for the next visit and refreshes batsman details only when the player
			// bats.
			if (gui.Button (750, 586, 212, 52, "", GUIStyle.none) || gui.Button (750, 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal, false , null, "")) {
				
				selectBatsman=true;
				if(PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") == 1){
					BatsmanScript.SharedInstance.setBatsManDetailsObject ();
				}
				
				stopAllCoroutine = false;
				StopAllCoroutines ();
				
				// Unlike the mid-innings screen, play resumes at BATSMAN_ENTERING_GROUND and
				// always goes to INGAME, with no over-change check.
				InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_ENTERING_GROUND);
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
				
				
				
			}
		}
	}
}
