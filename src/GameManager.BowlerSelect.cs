/*
 * Draws the bowler-selection scorecard and settles which bowler is chosen. Whether the player's
 * team or the opponent bowls depends on the stored isPlayerBatting flag. The mode string stored
 * under the key "DataPrefix" decides whether the bowler is picked automatically or tapped by the
 * player. Every choice stores the chosen row's screen y in Bowler_Selected_plate_y and the
 * player's PlayerId in BowlerIndex, both fields shared across GameManager. Leaving the screen
 * always runs one sequence: re-arm selectBowler, call SetBowlerDetailsObject when the stored flag
 * is zero, clear stopAllCoroutine, stop this behaviour's coroutines, then switch to
 * GAME_STATE.INGAME and INGAME_STATES.SHOW_PITCH.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Linq;

public partial class GameManager : MonoBehaviour
{
    #region GUICode

	/// <summary>
	/// Picking and drawing happen in the same method, so each branch first settles a bowler and
	/// then draws the table. The automatic branches switch game state before they draw, so the rest
	/// of the same pass still draws the table once.
	/// </summary>
	void BowlerSelectScreen()
	{
		gui.isBackKeyPressed = false;
		// Positions throughout are in a 960 by 640 layout, the size of these two full-screen
		// layers; the player-selection panel is drawn over the common background.
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_bg);
		// A stored value of zero under DataPrefix+"isPlayerBatting" lists PlayerTeam's bowlers;
		// any other value lists OpponentTeam. The mode string is read under the literal key
		// "DataPrefix", not under the DataPrefix prefix used for the flag.
		if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)
		{
			// Mode "S": the bowler is chosen without input and the screen is left in the same
			// pass.
			if(PlayerPrefs.GetString("DataPrefix")=="S")
			{
				if(selectBowler)
				{
					// BowlerDetails holds every player with a bowling type in team order, the same
					// order in which rows are drawn below, so a player's position in it is its row
					// number. Player_Available holds the subset still allowed to bowl; both are
					// filled in the same loop so those positions line up.
					ArrayList BowlerDetails = new ArrayList();
					if(Player_Available==null)
					{
						Player_Available = new ArrayList();
					}
					for(int i =0;i < PlayerTeam.Count;i++)
					{
						if(((PlayerTeam[i].isBowlerAvailable)==true)&&((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
						{
							Player_Available.Add(PlayerTeam[i]);
						}

						if(((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
						{
							BowlerDetails.Add(PlayerTeam[i]);
						}
					}

					// Takes the eighth available bowler, or the last one when fewer are available.
					// BowlerIndex first holds a row position and is then overwritten with that
					// player's PlayerId.
					BowlerIndex = BowlerDetails.IndexOf(((Player_Details)Player_Available[Mathf.Min(7, Player_Available.Count - 1)]));
					// Example: five typed bowlers with rows 0, 2 and 4 available gives
					// Mathf.Min(7, 2) = 2, that third available player sits at row 4, and the
					// plate lands at y + 108. At least one available bowler is required, because
					// with none the index is -1.
					Bowler_Selected_plate_y = y + (BowlerIndex*27);
					BowlerIndex = ((Player_Details)BowlerDetails[BowlerIndex]).PlayerId;
					// The available list is emptied and dropped, so the null check above builds a
					// new one on the next pick instead of appending to old entries.
					Player_Available.Clear();
					Player_Available = null;
					BowlerDetails = null;

					// selectBowler ends this block true, so the pick runs again whenever this
					// branch is drawn with the mode still "S".
					selectBowler = false;

					selectBowler = true;
					if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)
					{
						// Runs after BowlerIndex has already been turned from a row position into
						// a PlayerId.
						BowlerScript.SharedInstance.SetBowlerDetailsObject();
					}
					// StopAllCoroutines halts every coroutine started on this GameManager before
					// the game state and the in-game sub-state are switched.
					stopAllCoroutine = false;
					StopAllCoroutines();
					GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
					InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
				}
                
				// Both screen-width cases draw the same five textures at the same positions, so a
				// layout change has to be made in both.
				if(Screen.width == 2048)
				{
					// The team texture is found by offsetting the enum by playerTeamIndex.
					// Per-team textures must stay consecutive in IMAGE_TYPE and in the same team
					// order as TeamNames.
					gui.DrawTexture (18f, 78f, 752f, 34f, IMAGE_TYPE.Bk_Tex_PlayerSelection_team_name_flag_India+playerTeamIndex);
					gui.DrawTexture(138f, 82f, 53f, 27f, IMAGE_TYPE.Bk_Tex_PlayerSelection_Flag_IND+playerTeamIndex);
					gui.DrawTexture(18f, 112f, 752f, 31f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
					gui.DrawTexture(6f, 0f, 321f, 640f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
					gui.DrawTexture(668f, 0f, 294f, 629f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
				}
				else
				{
					gui.DrawTexture (18f, 78f, 752f, 34f, IMAGE_TYPE.Bk_Tex_PlayerSelection_team_name_flag_India+playerTeamIndex);
					gui.DrawTexture(138f, 82f, 53f, 27f, IMAGE_TYPE.Bk_Tex_PlayerSelection_Flag_IND+playerTeamIndex);
					gui.DrawTexture(18f, 112f, 752f, 31f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
					gui.DrawTexture(6f, 0f, 321f, 640f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
					gui.DrawTexture(668f, 0f, 294f, 629f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);

				}
				// TeamNames is indexed with the same playerTeamIndex that offsets the team
				// textures, so both must use one team order.
				gui.Label(210,75,400,40,string.Empty+TeamNames[playerTeamIndex],28,Color.white, TextAnchor.MiddleLeft);

				gui.Label(448,102, 100,50,"Overs",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(513,102, 100,50,"MDNS",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(578,102, 100,50,"Runs",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(643,102, 100,50,"WKTS",18,Color.black, TextAnchor.MiddleCenter);

				// count numbers only the drawn rows, so players without a bowling type leave no
				// gap. Row n sits at y + 27n, and each 28-high tab overlaps the next by one unit;
				// the third drawn row, count 2, is at y + 54.
				int count=0;
				for(int i =0;i < PlayerTeam.Count;i++)
				{
					if(((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
					{
						gui.DrawTexture(214f, y + (count*27), 165f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_name_tab_India+playerTeamIndex);
						gui.DrawTexture(380f, y + (count*27), 371f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
						
						gui.Label (228, (y-3) + (count*27),300,45,PlayerTeam[i].Name,20,Color.white);
						gui.Label (488, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].OverCount,20,Color.white);
						gui.Label (558, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].Maidens,20,Color.white);
						gui.Label (621, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].BowlerRuns,20,Color.white);
						gui.Label (685, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].Wickets,20,Color.white);
						// For an unavailable bowler the stats tab is redrawn after the figures and
						// "NA" is placed over it.
						if((PlayerTeam[i].isBowlerAvailable==false) || ((PlayerTeam[i].BowlerBowlingType) ==BOWLER_TYPE.NONE))
						{
							gui.DrawTexture (380f, y + (count*27), 371f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
							gui.Label(392,y + (count*27),195,60,"NA",16,Color.white);
						}
						count++;
					}
				}
				// The automatic modes mark the chosen row with a "Selected" label at
				// Bowler_Selected_plate_y. The manual branches use a highlight texture instead.
				gui.Label(358,Bowler_Selected_plate_y-2, 150,40,"Selected",20,Color.white, TextAnchor.MiddleCenter);
				gui.DrawTexture (214f, 448f, 536f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_bottom_score_tab);
				gui.Label (265, 436,100,50,"EXTRAS",18,Color.white,TextAnchor.MiddleLeft);
				// Extras are NoOfBallsThrown minus goodBallCnt: 8 balls with goodBallCnt 5 shows
				// 3. The overs value is NoOfOversDone, a dot, then goodBallCnt, such as 12.5.
				gui.Label (360, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.NoOfBallsThrown - InGamecontroller.SharedInstance.goodBallCnt),18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (440, 436,100,50,"OVERS",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (525, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.NoOfOversDone,".",InGamecontroller.SharedInstance.goodBallCnt),18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (615, 436,100,50,"TOTAL",18,Color.white,TextAnchor.MiddleLeft);
				// Total is runs, a dash, then wickets, for example 120-3.
				gui.Label (683, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.CurrentMatchRuns,"-",InGamecontroller.SharedInstance.WicketCount),18,Color.white,TextAnchor.MiddleLeft);
			}
			else if(PlayerPrefs.GetString("DataPrefix")=="C" && !isPlayerBatting)
			{
				// Mode "C" is taken only when the isPlayerBatting field is also false. It repeats
				// the "S" pick and leave sequence and also draws a Next button.
				if(selectBowler)
				{
					ArrayList BowlerDetails = new ArrayList();
					if(Player_Available==null)
					{
						Player_Available = new ArrayList();
					}
					for(int i =0;i < PlayerTeam.Count;i++)
					{
						if(((PlayerTeam[i].isBowlerAvailable)==true)&&((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
						{
							Player_Available.Add(PlayerTeam[i]);
						}
						
						if(((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
						{
							BowlerDetails.Add(PlayerTeam[i]);
						}
					}
					
					// Same pick as the other automatic mode.
					BowlerIndex = BowlerDetails.IndexOf(((Player_Details)Player_Available[Mathf.Min(7, Player_Available.Count - 1)]));
					Bowler_Selected_plate_y = y + (BowlerIndex*27);
					BowlerIndex = ((Player_Details)BowlerDetails[BowlerIndex]).PlayerId;
					
					Player_Available.Clear();
					Player_Available = null;
					BowlerDetails = null;
					
					selectBowler = false;

					selectBowler = true;
					if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)
					{
						BowlerScript.SharedInstance.SetBowlerDetailsObject();
					}
					stopAllCoroutine = false;
					StopAllCoroutines();
					GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
					InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
				}
				
				if(Screen.width == 2048)
				{
					gui.DrawTexture (18f, 78f, 752f, 34f, IMAGE_TYPE.Bk_Tex_PlayerSelection_team_name_flag_India+playerTeamIndex);
					gui.DrawTexture(138f, 82f, 53f, 27f, IMAGE_TYPE.Bk_Tex_PlayerSelection_Flag_IND+playerTeamIndex);
					gui.DrawTexture(18f, 112f, 752f, 31f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
					gui.DrawTexture(6f, 0f, 321f, 640f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
					gui.DrawTexture(668f, 0f, 294f, 629f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
				}
				else
				{
					gui.DrawTexture (18f, 78f, 752f, 34f, IMAGE_TYPE.Bk_Tex_PlayerSelection_team_name_flag_India+playerTeamIndex);
					gui.DrawTexture(138f, 82f, 53f, 27f, IMAGE_TYPE.Bk_Tex_PlayerSelection_Flag_IND+playerTeamIndex);
					gui.DrawTexture(18f, 112f, 752f, 31f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
					gui.DrawTexture(6f, 0f, 321f, 640f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
					gui.DrawTexture(668f, 0f, 294f, 629f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
				}
				gui.Label(210,75,400,40,string.Empty+TeamNames[playerTeamIndex],28,Color.white, TextAnchor.MiddleLeft);
				
				gui.Label(448,102, 100,50,"Overs",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(513,102, 100,50,"MDNS",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(578,102, 100,50,"Runs",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(643,102, 100,50,"WKTS",18,Color.black, TextAnchor.MiddleCenter);
				
				int count=0;
				for(int i =0;i < PlayerTeam.Count;i++)
				{
					if(((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
					{
						gui.DrawTexture(214f, y + (count*27), 165f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_name_tab_India+playerTeamIndex);
						gui.DrawTexture(380f, y + (count*27), 371f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
						
						gui.Label (228, (y-3) + (count*27),300,45,PlayerTeam[i].Name,20,Color.white);
						gui.Label (488, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].OverCount,20,Color.white);
						gui.Label (558, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].Maidens,20,Color.white);
						gui.Label (621, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].BowlerRuns,20,Color.white);
						gui.Label (685, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].Wickets,20,Color.white);
						if((PlayerTeam[i].isBowlerAvailable==false) || ((PlayerTeam[i].BowlerBowlingType) ==BOWLER_TYPE.NONE))
						{
							gui.DrawTexture (380f, y + (count*27), 371f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
							gui.Label(392,y + (count*27),195,60,"NA",16,Color.white);
						}
						count++;
					}
				}
				gui.Label(358,Bowler_Selected_plate_y-2, 150,40,"Selected",20,Color.white, TextAnchor.MiddleCenter);
				gui.DrawTexture (214f, 448f, 536f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_bottom_score_tab);
				gui.Label (265, 436,100,50,"EXTRAS",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (360, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.NoOfBallsThrown - InGamecontroller.SharedInstance.goodBallCnt),18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (440, 436,100,50,"OVERS",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (525, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.NoOfOversDone,".",InGamecontroller.SharedInstance.goodBallCnt),18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (615, 436,100,50,"TOTAL",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (683, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.CurrentMatchRuns,"-",InGamecontroller.SharedInstance.WicketCount),18,Color.white,TextAnchor.MiddleLeft);

				// Bottom strip behind the Next button.
				gui.DrawTexture(0f, 588f, 960f, 52f, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

				// Two buttons share the Next rectangle: an invisible GUIStyle.none one and the
				// textured one. Because of ||, a press on the first skips drawing the second for
				// that pass; a press on either runs the leave sequence.
				if(gui.Button(750f, 586f, 212f, 52f, string.Empty, GUIStyle.none) || gui.Button(750f, 586f, 212f, 52f, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal, false, null, string.Empty))
				{
					// Re-arms selectBowler, so the next visit to this screen sets a default bowler
					// again.
					selectBowler = true;
					if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)
					{
						BowlerScript.SharedInstance.SetBowlerDetailsObject();
					}
					stopAllCoroutine = false;
					StopAllCoroutines();
					GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
					InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
				}
			}
			else
			{
				// Any other mode while the player's team bowls lets the player choose. On the
				// first pass with selectBowler set, the first available bowler becomes the
				// default. selectBowler is then cleared, so later taps are not overwritten by this
				// default.
				if(selectBowler)
				{
					ArrayList BowlerDetails = new ArrayList();
					if(Player_Available==null)
					{
						Player_Available = new ArrayList();
					}
					for(int i =0;i < PlayerTeam.Count;i++)
					{
						if(((PlayerTeam[i].isBowlerAvailable)==true)&&((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
						{
							Player_Available.Add(PlayerTeam[i]);
						}

						if(((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
						{
							BowlerDetails.Add(PlayerTeam[i]);
						}
					}

					// Player_Available[0] is the first available bowler in team order. If rows 0
					// and 1 are unavailable and row 2 is available, the plate starts at y + 54.
					BowlerIndex = BowlerDetails.IndexOf(((Player_Details)Player_Available[0]));
					Bowler_Selected_plate_y = y + (BowlerIndex*27);
					BowlerIndex = ((Player_Details)BowlerDetails[BowlerIndex]).PlayerId;
					Player_Available.Clear();
					Player_Available = null;
					BowlerDetails = null;

					selectBowler = false;
				}

				if(Screen.width == 2048)
				{
					gui.DrawTexture (18f, 78f, 752f, 34f, IMAGE_TYPE.Bk_Tex_PlayerSelection_team_name_flag_India+playerTeamIndex);
					gui.DrawTexture(138f, 82f, 53f, 27f, IMAGE_TYPE.Bk_Tex_PlayerSelection_Flag_IND+playerTeamIndex);
					gui.DrawTexture(18f, 112f, 752f, 31f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
					gui.DrawTexture(6f, 0f, 321f, 640f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
					gui.DrawTexture(668f, 0f, 294f, 629f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
				}
				else
				{
					gui.DrawTexture (18f, 78f, 752f, 34f, IMAGE_TYPE.Bk_Tex_PlayerSelection_team_name_flag_India+playerTeamIndex);
					gui.DrawTexture(138f, 82f, 53f, 27f, IMAGE_TYPE.Bk_Tex_PlayerSelection_Flag_IND+playerTeamIndex);
					gui.DrawTexture(18f, 112f, 752f, 31f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
					gui.DrawTexture(6f, 0f, 321f, 640f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
					gui.DrawTexture(668f, 0f, 294f, 629f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
				}
				gui.Label(210,75,400,40,string.Empty+TeamNames[playerTeamIndex],28,Color.white, TextAnchor.MiddleLeft);

				gui.Label(448,102, 100,50,"Overs",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(513,102, 100,50,"MDNS",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(578,102, 100,50,"Runs",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(643,102, 100,50,"WKTS",18,Color.black, TextAnchor.MiddleCenter);

				int count=0;
				for(int i =0;i < PlayerTeam.Count;i++)
				{
					if(((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
					{
						gui.DrawTexture(214f, y + (count*27), 165f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_name_tab_India+playerTeamIndex);
						gui.DrawTexture(380f, y + (count*27), 371f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);

						// Each row is a full-width invisible button, and a tap counts only for an
						// available bowler with a type. The tap moves the plate to that row and
						// stores PlayerTeam[i].PlayerId directly, without going through
						// BowlerDetails. gui.Button is evaluated first in the condition, so it is
						// drawn for every row.
						if(gui.Button(33f, y + (count*27), 892f, 34f, string.Empty, GUIStyle.none) && (PlayerTeam[i].isBowlerAvailable==true) && ((PlayerTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
						{
							Bowler_Selected_plate_y = y + (count*27);
							BowlerIndex = PlayerTeam[i].PlayerId;
							// Only this call site in the method checks BowlerScript.SharedInstance
							// for null first.
							if(BowlerScript.SharedInstance != null)
							{
								BowlerScript.SharedInstance.SetBowlerDetailsObject();
							}
						}
						else if((PlayerTeam[i].isBowlerAvailable==false) || ((PlayerTeam[i].BowlerBowlingType) ==BOWLER_TYPE.NONE))
						{
							// Reached for unavailable rows whether or not they were tapped.
							// Available rows skip it even when they are not tapped.
							gui.DrawTexture (380f, y + (count*27), 371f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
							gui.Label(392,y + (count*27),195,60,"NA",16,Color.white);
						}
						// Name and figures are drawn after the button and any "NA" overlay, so
						// they sit on top of them.
						gui.Label (228, (y-3) + (count*27),300,45,PlayerTeam[i].Name,20,Color.white);
						gui.Label (488, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].OverCount,20,Color.white);
						gui.Label (558, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].Maidens,20,Color.white);
						gui.Label (621, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].BowlerRuns,20,Color.white);
						gui.Label (685, (y-3) + (count*27),300,45,string.Empty+PlayerTeam[i].Wickets,20,Color.white);
						count++;
					}
				}
				// The transparency texture over the name column marks the chosen row. It is drawn
				// after the loop, so it covers that row's name tab.
				gui.DrawTexture(215f, Bowler_Selected_plate_y, 165f, 28f, IMAGE_TYPE.Bk_Tex_Transparency);

				gui.DrawTexture (214f, 448f, 536f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_bottom_score_tab);
				gui.Label (265, 436,100,50,"EXTRAS",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (360, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.NoOfBallsThrown - InGamecontroller.SharedInstance.goodBallCnt),18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (440, 436,100,50,"OVERS",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (525, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.NoOfOversDone,".",InGamecontroller.SharedInstance.goodBallCnt),18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (615, 436,100,50,"TOTAL",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (683, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.CurrentMatchRuns,"-",InGamecontroller.SharedInstance.WicketCount),18,Color.white,TextAnchor.MiddleLeft);

				gui.DrawTexture(0f, 588f, 960f, 52f, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

				// Next confirms whatever BowlerIndex holds now, either the default or the last
				// tapped bowler.
				if(gui.Button(750f, 586f, 212f, 52f, string.Empty, GUIStyle.none) || gui.Button(750f, 586f, 212f, 52f, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal, false, null, string.Empty))
				{
					selectBowler = true;
					if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)
					{
						BowlerScript.SharedInstance.SetBowlerDetailsObject();
					}
					stopAllCoroutine = false;
					StopAllCoroutines();
					GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
					InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
				}
			}
		}
		else
		{
			// Opponent bowling in mode "S" or "C": a random available bowler is chosen and the
			// screen is left at once. There is no selectBowler guard, so a fresh random pick is
			// made on every pass through this branch.
			if(PlayerPrefs.GetString("DataPrefix")=="S" || PlayerPrefs.GetString("DataPrefix")=="C")
			{
				ArrayList BowlerDetails = new ArrayList();
				if(Player_Available==null)
				{
					Player_Available = new ArrayList();
				}
				for(int i =0;i < OpponentTeam.Count;i++)
				{
					if(((OpponentTeam[i].isBowlerAvailable)==true)&&((OpponentTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
					{
						Player_Available.Add(OpponentTeam[i]);
					}
					
					if(((OpponentTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
					{
						BowlerDetails.Add(OpponentTeam[i]);
					}
				}

				// Random.Range with int bounds excludes the upper bound, so with four available it
				// returns 0 to 3. The chosen player's position in BowlerDetails sets the plate,
				// and then BowlerIndex becomes that player's PlayerId. At least one available
				// bowler is needed here as well.
				BowlerIndex = BowlerDetails.IndexOf(((Player_Details)Player_Available[UnityEngine.Random.Range(0,Player_Available.Count)]));
				Bowler_Selected_plate_y = y + (BowlerIndex*27);
				BowlerIndex = ((Player_Details)BowlerDetails[BowlerIndex]).PlayerId;
				// Called here without the stored-flag check that guards every other call to it in
				// this method.
				BowlerScript.SharedInstance.SetBowlerDetailsObject();
				Player_Available.Clear();
				Player_Available = null;
				selectBowler = false;
				
				selectBowler = true;
				if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)
				{
					BowlerScript.SharedInstance.SetBowlerDetailsObject();
				}
				stopAllCoroutine = false;
				StopAllCoroutines();
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
				InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
			}
			else
			{
				// Other modes with the opponent bowling: the random pick runs once for each arming
				// of selectBowler. The INGAME change is handed to setGameStateAfter with 4f
				// instead of switching here, and the opponent's table is drawn below.
				if(selectBowler)
				{
					ArrayList BowlerDetails = new ArrayList();
					if(Player_Available==null)
					{
						Player_Available = new ArrayList();
					}
					for(int i =0;i < OpponentTeam.Count;i++)
					{
						if(((OpponentTeam[i].isBowlerAvailable)==true)&&((OpponentTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
						{
							Player_Available.Add(OpponentTeam[i]);
						}
						
						if(((OpponentTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
						{
							BowlerDetails.Add(OpponentTeam[i]);
						}
					}
					
					BowlerIndex = BowlerDetails.IndexOf(((Player_Details)Player_Available[UnityEngine.Random.Range(0,Player_Available.Count)]));
					Bowler_Selected_plate_y = y + (BowlerIndex*27);
					BowlerIndex = ((Player_Details)BowlerDetails[BowlerIndex]).PlayerId;
					BowlerScript.SharedInstance.SetBowlerDetailsObject();
					Player_Available.Clear();
					Player_Available = null;
					setGameStateAfter(GAME_STATE.INGAME,4f);
					
					selectBowler = false;
				}
				
				
				// Textures here are offset by opponentTeamIndex, so the opponent's flag and name
				// tabs are shown.
				if(Screen.width == 2048)
				{
					gui.DrawTexture (18f, 78f, 752f, 34f, IMAGE_TYPE.Bk_Tex_PlayerSelection_team_name_flag_India+opponentTeamIndex);
					gui.DrawTexture(138f, 82f, 53f, 27f, IMAGE_TYPE.Bk_Tex_PlayerSelection_Flag_IND+opponentTeamIndex);
					gui.DrawTexture(18f, 112f, 752f, 31f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
					gui.DrawTexture(6f, 0f, 321f, 640f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
					gui.DrawTexture(668f, 0f, 294f, 629f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
				}
				else
				{
					gui.DrawTexture (18f, 78f, 752f, 34f, IMAGE_TYPE.Bk_Tex_PlayerSelection_team_name_flag_India+opponentTeamIndex);
					gui.DrawTexture(138f, 82f, 53f, 27f, IMAGE_TYPE.Bk_Tex_PlayerSelection_Flag_IND+opponentTeamIndex);
					gui.DrawTexture(18f, 112f, 752f, 31f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_heading_tab_top2);
					gui.DrawTexture(6f, 0f, 321f, 640f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Left);
					gui.DrawTexture(668f, 0f, 294f, 629f, IMAGE_TYPE.Bk_Tex_PlayerSelection_panel_edge_Right);
					
				}
				// Label width is 300 here, against 400 on the player-team screens.
				gui.Label(210,75,300,40,string.Empty+TeamNames[opponentTeamIndex],28,Color.white, TextAnchor.MiddleLeft);
				
				gui.Label(448,102, 100,50,"Overs",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(513,102, 100,50,"MDNS",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(578,102, 100,50,"Runs",18,Color.black, TextAnchor.MiddleCenter);
				gui.Label(643,102, 100,50,"WKTS",18,Color.black, TextAnchor.MiddleCenter);
				int count=0;
				for(int i =0;i < OpponentTeam.Count;i++)
				{
					if(((OpponentTeam[i].BowlerBowlingType) !=BOWLER_TYPE.NONE))
					{
						gui.DrawTexture(214f, y + (count*27), 165f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_name_tab_India+opponentTeamIndex);
						gui.DrawTexture(380f, y + (count*27), 371f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
						
						// The "NA" overlay is drawn before the name and figures, so in this branch
						// the figures appear over it.
						if((OpponentTeam[i].isBowlerAvailable==false) || ((OpponentTeam[i].BowlerBowlingType) ==BOWLER_TYPE.NONE))
						{
							gui.DrawTexture (380f, y + (count*27), 371f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_batsman_out_tab);
							gui.Label(392,y + (count*27),195,60,"NA",20,Color.white);
						}
						gui.Label (228, (y-3) + (count*27),300,45,OpponentTeam[i].Name,20,Color.white);
						gui.Label (488, (y-3) + (count*27),300,45,string.Empty+OpponentTeam[i].OverCount,20,Color.white);
						gui.Label (558, (y-3) + (count*27),300,45,string.Empty+OpponentTeam[i].Maidens,20,Color.white);
						gui.Label (621, (y-3) + (count*27),300,45,string.Empty+OpponentTeam[i].BowlerRuns,20,Color.white);
						gui.Label (685, (y-3) + (count*27),300,45,string.Empty+OpponentTeam[i].Wickets,20,Color.white);
						count++;
					}
				}
				// Marks the randomly chosen row with the same highlight texture the manual branch
				// uses.
				gui.DrawTexture(215f, Bowler_Selected_plate_y, 165f, 28f, IMAGE_TYPE.Bk_Tex_Transparency);
				
				gui.DrawTexture (214f, 448f, 536f, 28f, IMAGE_TYPE.Bk_Tex_PlayerSelection_bottom_score_tab);
				gui.Label (265, 436,100,50,"EXTRAS",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (360, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.NoOfBallsThrown - InGamecontroller.SharedInstance.goodBallCnt),18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (440, 436,100,50,"OVERS",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (525, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.NoOfOversDone,".",InGamecontroller.SharedInstance.goodBallCnt),18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (615, 436,100,50,"TOTAL",18,Color.white,TextAnchor.MiddleLeft);
				gui.Label (683, 436,100,50,string.Concat(string.Empty,InGamecontroller.SharedInstance.CurrentMatchRuns,"-",InGamecontroller.SharedInstance.WicketCount),18,Color.white,TextAnchor.MiddleLeft);
				
			}
			
			
			
			// Both opponent-bowling branches reach this strip and Next button, including the
			// "S"/"C" branch that has already switched state in this pass.
			gui.DrawTexture(0f, 588f, 960f, 52f, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
			// Next runs the same leave sequence at once. Its SetBowlerDetailsObject call is made
			// only when the stored flag is zero.
			if(gui.Button(750f, 586f, 212f, 52f, string.Empty, GUIStyle.none) || gui.Button(750f, 586f, 212f, 52f, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal, false, null, string.Empty))
			{
				selectBowler = true;
				if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 0)
				{
					BowlerScript.SharedInstance.SetBowlerDetailsObject();
				}
				stopAllCoroutine = false;
				StopAllCoroutines();
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
				InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
			}
		}
	}
    #endregion
}
