/*
 * Decides which mode objectives a match has met and drives the toss, teams, target and next-step
 * screens for the in-game controller. The three objective checkers read the current story or
 * challenge index from GameManager.SharedInstance and set boolean flags from run, boundary, wicket
 * and partnership counters kept on this controller. The screen methods draw through gui and move
 * on by calling setCurrentInGameStateTo. The usual order is toss screen, toss result, teams
 * screen, then batsman select, with the target screen as the other route. The store power buttons
 * hand a chosen power to enableStorePower, which turns on its use flag and locks it in Store.
 */
using UnityEngine;

public partial class InGamecontroller : MonoBehaviour
{
	/// <summary>
	/// Every case sets Story_Objective_1 only to true, so once it is met it stays met for the rest
	/// of the match. A StoryCount outside 0 to 15 matches no case and leaves both flags as they
	/// were.
	/// </summary>
	public void CheckFor_StoryObjectives()
	{
		Debug.Log ("Hi Here");
		switch (GameManager.SharedInstance.StoryCount) 
		{
		case 0:
			if(CurrentMatchRuns >=30)
			{
				Story_Objective_1=true;
			}

			// Equality tests pass only while the counts are exactly these values at the moment of
			// a call. If this runs after each ball, a fourth boundary makes the test fail from
			// then on, but a flag already set stays true.
			if(Story_FourCount==2 && Story_SixCount==2)
			{
				Story_Objective_2=true;
			}


			break;
		case 1:

			if(Story_WicketCount==2)
			{
				Story_Objective_1=true;
			}

			// Upper-bound run objectives are worked out again on every call and can turn false.
			// Example: at 27 runs the flag is true, and one more run makes it 28, which clears it.
			if(CurrentMatchRuns<=27)
			{
				Story_Objective_2=true;
			}
			else
			{
				Story_Objective_2=false;
			}

			break;
		case 2:


			// Cases 2, 6 and 10 ask for the same wicket count but use different run caps: 29, 26
			// and 21.
			if(Story_WicketCount==3)
			{
				Story_Objective_1=true;
			}

			if(CurrentMatchRuns <= 29)
			{
				Story_Objective_2=true;
			}
			else
			{
				Story_Objective_2=false;
			}
			break;
		case 3:


			if(CurrentMatchRuns >= 38)
			{
				Story_Objective_1=true;
			}
			
			if(Story_FourCount ==4)
			{
				Story_Objective_2=true;
			}
			break;
		case 4:

			if(CurrentMatchRuns >= 58)
			{
				Story_Objective_1=true;
			}
			
			if(Story_FourCount ==5)
			{
				Story_Objective_2=true;
			}
			break;
		case 5:


			if(Story_WicketCount==5)
			{
				Story_Objective_1=true;
			}
			
			// With a cap of 30, a total of exactly 30 still meets the objective because the test
			// is <=.
			if(CurrentMatchRuns <= 30)
			{
				Story_Objective_2=true;
			}
			else
			{
				Story_Objective_2=false;
			}
			break;
		case 6:


			if(Story_WicketCount==3)
			{
				Story_Objective_1=true;
			}
			
			if(CurrentMatchRuns <= 26)
			{
				Story_Objective_2=true;
			}
			else
			{
				Story_Objective_2=false;
			}
			break;
		case 7:



			if(CurrentMatchRuns >= 25)
			{
				Story_Objective_1=true;
			}
			
			if(Story_FourCount ==2 && Story_SixCount==1)
			{
				Story_Objective_2=true;
			}
			break;
		case 8:

			if(CurrentMatchRuns >= 21)
			{
				Story_Objective_1=true;
			}
			if(Story_FourCount ==3 && Story_SixCount==1)
			{
				Story_Objective_2=true;
			}
			break;
		case 9:

			if(CurrentMatchRuns >= 13)
			{
				Story_Objective_1=true;
			}
			
			if(Story_FourCount ==2)
			{
				Story_Objective_2=true;
			}
			break;
			
			
		case 10:

			if(Story_WicketCount==3)
			{
				Story_Objective_1=true;
			}
			
			if(CurrentMatchRuns <= 21)
			{
				Story_Objective_2=true;
			}
			else
			{
				Story_Objective_2=false;
			}
			break;
		case 11:

			if(CurrentMatchRuns >= 53)
			{
				Story_Objective_1=true;
			}
			
			if(Story_FourCount ==4 && Story_SixCount ==1)
			{
				Story_Objective_2=true;
			}
			break;
		case 12:


			if(CurrentMatchRuns >= 26)
			{
				Story_Objective_1=true;
			}
			
			if(Story_FourCount ==2 && Story_SixCount==1)
			{
				Story_Objective_2=true;
			}
			break;
			
		case 13:

			if(CurrentMatchRuns >= 25)
			{
				Story_Objective_1=true;
			}
			
			if(Story_FourCount ==4)
			{
				Story_Objective_2=true;
			}
			break;
		case 14:

			if(CurrentMatchRuns >= 30)
			{
				Story_Objective_1=true;
			}
			
			if(Story_FourCount ==4)
			{
				Story_Objective_2=true;
			}
			break;
		case 15:

			if(CurrentMatchRuns >= 33)
			{
				Story_Objective_1=true;
			}
			
			if(Story_FourCount ==2)
			{
				Story_Objective_2=true;
			}
			break;
		}
	}


	/// <summary>
	/// Each call reads Batting_Challenges_Count and can only set flags to true, never clear them.
	/// An index above 9 changes nothing.
	/// </summary>
	void CheckFor_BattingChallengeObjectives()
	{

		Debug.Log ("Challenge Mode "+GameManager.SharedInstance.Batting_Challenges_Count);
		switch (GameManager.SharedInstance.Batting_Challenges_Count) 
		{
		case 0:

			// The main objective is met when the overs are used up or the target is passed.
			// Example: with TargetRuns 40, 40 runs does not meet it but 41 does.
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			if(BattingChallenges_FourCount >=2)
			{
				Challenge_Batting_Objective_1=true;

			}
			if(BattingChallenges_SixCount >=2)
			{
				Challenge_Batting_Objective_2=true;
			}



			break;
		case 1:

			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			if(BattingChallenges_FourCount >= 4)
			{
				Challenge_Batting_Objective_1=true;
			}
			
			if(BattingChallenges_SixCount >= 3)
			{
				Challenge_Batting_Objective_2=true;
			}

			break;

		case 2:

			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			if(BattingChallenges_FourCount >= 5)
			{
				Challenge_Batting_Objective_1=true;
			}
			
			if(BattingChallenges_SixCount >= 3)
			{
				Challenge_Batting_Objective_2=true;
			}

			break; 

		case 3:

			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			// The hat-trick counters are compared with ==, so a count of 2 fails where 1 is
			// required. A flag set earlier stays set.
			if(BattingChallenges_HattrikFourCount == 1)
			{
				Challenge_Batting_Objective_1=true;
			}
			
			if(BattingChallenges_PartnerShipRuns >= 45)
			{
				Challenge_Batting_Objective_2=true;
			}


			break;

		case 4: 

			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			if(BattingChallenges_HattrikSixCount == 1)
			{
				Challenge_Batting_Objective_1=true;
			}
			
			if(BattingChallenges_PartnerShipRuns >= 50)
			{
				Challenge_Batting_Objective_2=true;
			}

			break;
		case 5: 
			
			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			if(BattingChallenges_HattrikFourCount == 1)
			{
				Challenge_Batting_Objective_1=true;
			}
			
			if(BattingChallenges_HattrikSixCount == 1)
			{
				Challenge_Batting_Objective_2=true;
			}
			
			break;
		case 6: 
			
			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			if(BattingChallenges_HattrikFourCount == 2)
			{
				Challenge_Batting_Objective_1=true;
			}
			
			if(BattingChallenges_PartnerShipRuns >= 50)
			{
				Challenge_Batting_Objective_2=true;
			}
			
			break;
		case 7: 
			
			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			if(BattingChallenges_HattrikSixCount == 2)
			{
				Challenge_Batting_Objective_1=true;
			}
			
			if(BattingChallenges_PartnerShipRuns >= 50)
			{
				Challenge_Batting_Objective_2=true;
			}
			
			break;
		case 8: 
			
			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			// Both objectives use the same partnership counter. At 55 runs only objective 1 is
			// met, and at 60 or more both are.
			if(BattingChallenges_PartnerShipRuns >= 50)
			{
				Challenge_Batting_Objective_1=true;
			}
			
			if(BattingChallenges_PartnerShipRuns >= 60)
			{
				Challenge_Batting_Objective_2=true;
			}
			break;
		case 9:
			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns > TargetRuns)
			{
				Challenge_Main_Objective=true;
			}

			if(BattingChallenges_FourCount >= 10)
			{
				Challenge_Batting_Objective_1=true;
			}
			
			if(BattingChallenges_PartnerShipRuns >= 50)
			{
				Challenge_Batting_Objective_2=true;
			}
			
			break; 
			
		}
	}



	/// <summary>
	/// Unlike the batting checker, objective 1 is recalculated on every call and can go back to
	/// false. Any Bowling_Challenges_Count above 4 leaves all flags unchanged.
	/// </summary>
	public void CheckFor_BowlingChallengeObjectives()
		
		
	{
		Debug.Log ("Challenge Mode "+GameManager.SharedInstance.Batting_Challenges_Count);
		switch (GameManager.SharedInstance.Bowling_Challenges_Count) 

		{
		case 0:
			
			// Here >= is used, so reaching the target exactly also ends the main objective.
			// Example: target 40, 40 runs conceded.
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns >= TargetRuns)
			{
				Challenge_Bowling_Main_Objective=true;
			}
			
			// The limit is a strict less-than. Four hits keep the flag true, and the fifth hit
			// clears it.
			if(BowlingChallenge_HitCount<5)
			{
				Challenge_Bowling_Objective_1=true;

			}
			else
			{
				Challenge_Bowling_Objective_1=false;
			}
			break;

		case 1:
			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns >= TargetRuns)
			{
				Challenge_Bowling_Main_Objective=true;
			}
			
			if(BowlingChallenge_HitCount<3)
			{
				Challenge_Bowling_Objective_1=true;
				
			}
			else
			{
				Challenge_Bowling_Objective_1=false;
			}
			break;

		case 2:
			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns >= TargetRuns)
			{
				Challenge_Bowling_Main_Objective=true;
			}
			
			// This case reads runs through SharedInstance instead of this instance's field. The
			// flag holds only while no runs have been conceded.
			if(SharedInstance.CurrentMatchRuns <=0)
			{
				Challenge_Bowling_Objective_1=true;
				
			}
			else
			{
				Challenge_Bowling_Objective_1=false;
			}
			break;

		case 3:
			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns >= TargetRuns)
			{
				Challenge_Bowling_Main_Objective=true;
			}
			
			if(BowlingChallenge_WicketCount>=3)
			{
				Challenge_Bowling_Objective_1=true;
				
			}
			else
			{
				Challenge_Bowling_Objective_1=false;
			}
			break;

		case 4:
			
			if(NoOfOversDone == TotalOversToPlay || CurrentMatchRuns >= TargetRuns)
			{
				Challenge_Bowling_Main_Objective=true;
			}
			
			if(BowlingChallenge_HitCount< 4)
			{
				Challenge_Bowling_Objective_1=true;
				
			}
			else
			{
				Challenge_Bowling_Objective_1=false;
			}
			break;
		
		};
	}
	
	void ShowGemsPopUp()
	{
	}
	/// <summary>
	/// Saves the stored Total_Runs plus this match's runs under Previous_Runs. Total_Runs itself is
	/// not written here.
	/// </summary>
	void Total_Runs_GemsCount()
	{
		PlayerPrefs.SetInt ("Previous_Runs", PlayerPrefs.GetInt ("Total_Runs") + CurrentMatchRuns);
	}
	
	/// <summary>
	/// Draws one button per unlocked power in the active side's list, from right to left. Pressing
	/// a button only uses the power when isSelectPowerUp is set, and it clears that flag, so one
	/// press uses at most one power.
	/// </summary>
	void displayStorePowersBtn()
	{
		if(isPlayerBatting)
		{
			for(int i=0;i<Store.SharedInstance.StoreBattingUnLockList.Count;i++)
			{
				// Each enum step moves two image slots, so the normal and active images for one
				// power sit side by side. Example: a power with value 2 uses base plus 4.
				int imageOffset=(int)Store.SharedInstance.StoreBattingUnLockList[i]*2;
				// The x position is 895 - i*55 + 5. Entry 0 sits at 900, entry 1 at 845 and entry
				// 2 at 790, each 55 wide.
				if(gui.Button(895-i*55+5,96,55,55,IMAGE_TYPE.FHC_TEX_STORE_BATTING_BTN_SPRING_BAT_NORMAL+imageOffset ,((!isSelectPowerUp) ? IMAGE_TYPE.FHC_TEX_STORE_BATTING_BTN_SPRING_BAT_NORMAL+imageOffset : IMAGE_TYPE.FHC_TEX_STORE_BATTING_BTN_SPRING_BAT_ACTIVE+imageOffset )))
				{
					if(isSelectPowerUp)
					{
						isSelectPowerUp=false;
						enableStorePower(Store.SharedInstance.StoreBattingUnLockList[i]);
						// Removing the used entry shifts later entries left. Stepping i back draws
						// the entry that moved into its place next.
						Store.SharedInstance.StoreBattingUnLockList.RemoveAt(i);
						
						// Decrementing i makes the loop's increment land on the same index again,
						// which now holds the next entry.
						i--;
					}
					
				}
			}
		}
		else
		{
		for(int i=0;i<Store.SharedInstance.StoreBowlingUnLockList.Count;i++)
		{
			int imageOffset=(int)Store.SharedInstance.StoreBowlingUnLockList[i]*2;
				if(gui.Button(895-i*55+5,96,55,55,IMAGE_TYPE.FHC_TEX_STORE_BATTING_BTN_SPRING_BAT_NORMAL+imageOffset ,((!isSelectPowerUp) ? IMAGE_TYPE.FHC_TEX_STORE_BATTING_BTN_SPRING_BAT_NORMAL+imageOffset : IMAGE_TYPE.FHC_TEX_STORE_BATTING_BTN_SPRING_BAT_ACTIVE+imageOffset )))
				{
					if(isSelectPowerUp)
					{
						isSelectPowerUp=false;
						enableStorePower(Store.SharedInstance.StoreBowlingUnLockList[i]);
						// The bowling list is shortened in the same way as the batting list, and
						// the i-- that follows keeps the loop from skipping the entry that shifts
						// into this slot.
						Store.SharedInstance.StoreBowlingUnLockList.RemoveAt(i);
						
						i--;
					}
					
				}
			}
		}
	}
	/// <summary>
	/// Each flag takes the unlock state read before the Lock call at the end. A power that was
	/// unlocked therefore becomes active once and is locked afterwards. A STORE value with no case
	/// is still locked.
	/// </summary>
	void enableStorePower(STORE storeId)
	{
		switch(storeId)
		{
		case STORE.SPRING_BAT  :
			use_Power_SpringBat=Store.SharedInstance.isUnLock(storeId);
			break;
		case STORE.VAMPIRE_BATSMAN:
			use_Power_VampireBatsMan=Store.SharedInstance.isUnLock(storeId);
			
			// Vampire is the only case with side effects outside the flag: it turns off the
			// runner's Collider and CharacterController, and nothing in this method turns them
			// back on.
			Runner.SharedInstance.transform.GetComponent<Collider>().enabled=false;
			
			Runner.SharedInstance.transform.GetComponent<CharacterController>().enabled=false; 
			break;
		case STORE.BAT_MAD_UMPIRE:
			use_Power_BatMadUmpire=Store.SharedInstance.isUnLock(storeId);
			break;
		case STORE.FIRE_BALL:
			use_Power_FireBall=Store.SharedInstance.isUnLock(storeId);
			break;
		case STORE.SPEED_BALL:
			use_Power_SpeedBall=Store.SharedInstance.isUnLock(storeId);
			break;
		case STORE.BALL_MAD_UMPIRE:
			use_Power_BallMadUmpire=Store.SharedInstance.isUnLock(storeId);
			break;
		}
		Store.SharedInstance.Lock(storeId);
	}
	/// <summary>
	/// Opens the run-rate display from its starting offset of 0 and recalculates the required rate
	/// each time it is shown.
	/// </summary>
	public void movedownRunRate()
	{
		showRunRate = true;
		moveDown=true;
		runRateOffset = 0;
		CalculateRequiredRunRate ();
	}
	public void moveUpRunRate()
	{
		moveDown = false;
	}

	/// <summary>
	/// Clears Challenge_Main_Objective every time it draws, so the flag is false whenever this view
	/// is on screen.
	/// </summary>
	public void showEntireGroundView()
	{
		Challenge_Main_Objective = false;
		gui.isBackKeyPressed=false;
		gui.DrawTexture(0,588,960,52,IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
		// Two buttons share one rectangle: an invisible one and the textured Next image. Because
		// || short-circuits, when the invisible one returns true the textured one is not drawn on
		// that call.
		if(gui.Button(750,586,212,52, string.Empty, GUIStyle.none ) ||
		   gui.Button(750,586,212,52,IMAGE_TYPE.Bk_Btn_Next_Normal, 			IMAGE_TYPE.Bk_Btn_Next_Normal) 
		   )
		{
			// Matches with the isBattingBowling flag go through the toss, and all others go
			// straight to the target screen.
			if(SharedInstance.isBattingBowling)
			{
				SharedInstance.setCurrentInGameStateTo(INGAME_STATES.TOSS_SCREEN);
			}
			else
			{
				SharedInstance.setCurrentInGameStateTo(INGAME_STATES.TARGET_SCREEN);
			}
		}
	}
	/// <summary>
	/// Moves on either when the toss umpire's animation has stopped or when Next is pressed. The
	/// umpire test is skipped when TossUmpireObject is null, so then only the button can move on.
	/// </summary>
	void TossScreen()
	{
		gui.isBackKeyPressed=false;
		Effects.SharedInstance.currentEffect 				= EFFECTS.NONE;
		Umpire.SharedInstance.currentDecision 				= UMPIRE_DECISION.IDLE;
		MySound.StopSound(SOUND_CLIP.COMMENTARY_SIX_ONE,	BallScript.SharedInstance.transform);
		gui.DrawTexture(0,588,960,52,IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
		
		if( (TossUmpireObject != null &&
			 TossUmpireObject.GetComponent<Animation>().isPlaying==false) 
		   || 
		   gui.Button(750,586,212,52, string.Empty, GUIStyle.none ) ||
		   gui.Button(750,586,212,52,IMAGE_TYPE.Bk_Btn_Next_Normal, 			IMAGE_TYPE.Bk_Btn_Next_Normal) 
		  )
		{

			setCurrentInGameStateTo(INGAME_STATES.TOSS_RESULT);
			// Resetting TossCount to 0 means the toss result screen opens with batting selected.
			TossCount = 0;
		}




	}
	
	void TossResult()
	{
		Effects.SharedInstance.currentEffect = EFFECTS.NONE;
		gui.isBackKeyPressed = false;



		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);

		gui.DrawTexture (187,118,599,349,IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);

		// TossCount 0 means bat and 1 means bowl. The two choice buttons set it, the switch below
		// draws the active and normal images to match, and Next turns it into isBat.
		if (playerWinToss) 
		{

			gui.Label (215, 130, 450, 200, "       You won the toss", 32, Color.white, TextAnchor.MiddleCenter);
			gui.Label (236, 175, 500, 200, "Select what you want to play", 32, Color.white, TextAnchor.MiddleCenter);
			
			if(gui.Button(312,345,106,72, string.Empty, GUIStyle.none))
			{
				TossCount = 0;
				isBat = ((TossCount == 0)? true : false);
			}
			
			if(gui.Button(507,345,106,72, string.Empty, GUIStyle.none))
			{
				TossCount = 1;
				isBat = ((TossCount == 0)? true : false);
			}
			
			switch(TossCount)
			{
			case 0:
				gui.DrawTexture(312,345,106,72,IMAGE_TYPE.Bk_Tex_QP_PlayMode_bat_active);
				gui.DrawTexture(507,345,106,72,IMAGE_TYPE.Bk_Tex_QP_PlayMode_bowl_normal);
				break;
			case 1:
				gui.DrawTexture(312,345,106,72,IMAGE_TYPE.Bk_Tex_QP_PlayMode_bat_normal);
				gui.DrawTexture(507,345,106,72,IMAGE_TYPE.Bk_Tex_QP_PlayMode_bowl_active);
				break;

			}

			gui.DrawTexture(0,588,960,52,IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

			if(gui.Button(750,586,212,52, string.Empty, GUIStyle.none ) ||
			   gui.Button(750,586,212,52,IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal) )

			{
				isBat = ((TossCount == 0)? true : false);

				if(isBat)
				{
					PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting", 1);
					// The choice is written to PlayerPrefs under the DataPrefix key and then read
					// back, so isPlayerBatting always matches the stored value. 1 reads back as
					// true and 0 as false.
					isPlayerBatting = PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") != 0;
				}
				else
				{
					PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting", 0);
					isPlayerBatting  = PlayerPrefs.GetInt (DataPrefix + "isPlayerBatting") != 0;
				}

				setCurrentInGameStateTo(INGAME_STATES.INGAME_TEAMS_PLAYER_SCREEN);
			}
		}
		else
		{
			// In this branch the method only draws labels from opponentSelectToBat and never calls
			// setCurrentInGameStateTo.
			gui.Label(252,140,450, 200, "You lose the toss ", 32, Color.white, TextAnchor.MiddleCenter);

			if(opponentSelectToBat)
			{
				gui.Label (272, 207 , 395 , 200 , "YOU ARE BOWLING", 32, Color.white, TextAnchor.MiddleCenter);
				gui.Label (272, 266 , 395 , 200 , "Opponent selected Batting", 30, Color.white, TextAnchor.MiddleCenter);

			}
			else
			{
				gui.Label (272, 207 , 395 , 200 , "YOU ARE BATTING", 34, Color.white, TextAnchor.MiddleCenter);
				gui.Label (272, 266 , 395 , 200 , "Opponent selected Bowling", 23, Color.white, TextAnchor.MiddleCenter);
			}
		}
	}
	
	void Ingame_Team_Players_Screen()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);

		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_TossResult_panel_bg);

		gui.DrawTexture(0,80,755,65,IMAGE_TYPE.Bk_Tex_TossResult_top_tab_heading);

		gui.Label (228, 70, 100, 50, "TEAMS", 22, Color.white, TextAnchor.MiddleCenter);
		
		gui.DrawTexture (0, 0, 321, 640, IMAGE_TYPE.Bk_Tex_TossResult_panel_edge_Left);
		
		gui.DrawTexture (668, 0, 294, 629, IMAGE_TYPE.Bk_Tex_TossResult_panel_edge_Right);

		gui.DrawTexture (234, 144, 238, 29, IMAGE_TYPE.Bk_Tex_TossResult_team_name_tab);

		gui.Label (252, 134, 250, 50, "" + GameManager.SharedInstance.TEAMS [GameManager.SharedInstance.playerTeamIndex], 22, Color.white, TextAnchor.MiddleLeft);
		
		// Rows are 28 pixels apart. Player 0's tab is at y 174 and player 3's is at 174 + 84 =
		// 258. The tab image is picked by adding the team index to the INDIA tab enum value.
		for (int i = 0; i < GameManager.SharedInstance.PlayerTeam.Count; i++) 
		{
			gui.DrawTexture (236, 174 + 28 * i, 238, 29, IMAGE_TYPE.Bk_Tex_TossResult_player_name_tab_INDIA + GameManager.SharedInstance.playerTeamIndex);
			
			gui.Label(255,172 + 28 * i,300,45, GameManager.SharedInstance.PlayerTeam[i].Name, 20, Color.white);
			
		}

		gui.DrawTexture (482, 144, 238, 29, IMAGE_TYPE.Bk_Tex_TossResult_team_name_tab);

		gui.Label (498, 134, 250, 50, "" + GameManager.SharedInstance.TEAMS [GameManager.SharedInstance.opponentTeamIndex], 22, Color.white, TextAnchor.MiddleLeft);
		
		for (int i = 0; i < GameManager.SharedInstance.OpponentTeam.Count; i++) 
		{
			gui.DrawTexture (480, 174 + 28 * i, 238, 29, IMAGE_TYPE.Bk_Tex_TossResult_player_name_tab_INDIA + GameManager.SharedInstance.opponentTeamIndex);
			
			gui.Label(505,172 + 28 * i,300,45, GameManager.SharedInstance.OpponentTeam[i].Name, 20, Color.white);
			
		}

		gui.DrawTexture (472, 144, 11, 333, IMAGE_TYPE.Bk_Tex_TossResult_center_white_divider);

		gui.DrawTexture (234, 488, 483, 28, IMAGE_TYPE.Bk_Tex_TossResult_bottom_tab_summary);

		// The summary line always names the player's team as the toss winner and uses isBat to
		// show BAT or FIELD.
		if (isBat) 
		{
			gui.Label (262, 472, 500, 50, GameManager.SharedInstance.TEAMS [GameManager.SharedInstance.playerTeamIndex] + " WON THE TOSS & CHOSE TO BAT", 18, 
			           Color.white, TextAnchor.MiddleLeft);
		} 
		else 
		{
			gui.Label (262, 472, 500, 50, GameManager.SharedInstance.TEAMS [GameManager.SharedInstance.playerTeamIndex] + " WON THE TOSS & CHOSE TO FIELD", 18,
			           Color.white, TextAnchor.MiddleLeft);
		}

		gui.DrawTexture(0,588,960,52,IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

		if(gui.Button(750,586,212,52, string.Empty, GUIStyle.none ) ||
		   gui.Button(750,586,212,52,IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal) )

		{

			setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
		}

	}

	/// <summary>
	/// When the stored DataPrefix is "S" or "C", the target screen is skipped on its first call.
	/// Running coroutines are stopped and the state goes straight to batsman select.
	/// </summary>
	void TargetScreeen()
	{
		gui.isBackKeyPressed=false;

		if (PlayerPrefs.GetString ("DataPrefix") == "S") 
		{
			stopCoroutine = true;
			StopAllCoroutines ();

			setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
		}
		else if(PlayerPrefs.GetString ("DataPrefix") == "C")
		{

			stopCoroutine = true;
			StopAllCoroutines ();

			setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
		}
		else
		{
			gui.DrawTexture(0,0,960,640,IMAGE_TYPE.Bk_Tex_Common_Bg);
			
			gui.DrawTexture(187,118,599,349,IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);

			gui.Label(265,100,450, 200, "SCORE", 40, Color.white, TextAnchor.MiddleCenter);

			// The ball count is six per over. Example: 2 overs shows "from 12 BALLS".
			gui.Label(283,100,450,400,TargetRuns+" RUNS from "+TotalOversToPlay*6+" BALLS",36,		GameManager.SharedInstance.newGameFontColor, TextAnchor.MiddleCenter);


			gui.DrawTexture(0,588,960,52,IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

			if(gui.Button(750,586,212,52, string.Empty, GUIStyle.none ) ||
			   gui.Button(750,586,212,52,IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal) )
			{
				// stopCoroutine is set before StopAllCoroutines, so any code that checks the flag
				// sees the stop as well.
				stopCoroutine = true;
				StopAllCoroutines ();

				setCurrentInGameStateTo(INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
			}
		
		}

		
	}
	
	void startBatsMenSelectScreen()
	{
		gui.isBackKeyPressed=false;

	}

	/// <summary>
	/// When Next is pressed, any banner and effect are cleared and coroutines are stopped before
	/// the state goes back to SHOW_PITCH.
	/// </summary>
	void bowlerReturnBack()
	{
		gui.DrawTexture(0,588,960,52,IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
		
		if(gui.Button(750,586,212,52,string.Empty, GUIStyle.none) || 
		   gui.Button(750,586,212,52,IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal))
		{
			Banners.SharedInstance	.DisplayBanner	(BANNERS.NONE);
			
			Effects.SharedInstance	.DisplayEffect	(EFFECTS.NONE);
			
			stopCoroutine=true;
			StopAllCoroutines();
			
			setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
		}
	}
}
