/*
 * Draws the immediate-mode menu screens for batting and bowling challenges, the in-game objectives
 * popup, a spin-to-win purchase screen and team selection. Each method redraws its screen and
 * checks its buttons on every call, so scene objects are switched on or off only behind activeSelf
 * checks. Challenge and team choices come from swipe scrollers and are persisted to PlayerPrefs
 * under keys prefixed with DataPrefix. Purchases subtract from the shared "TotalCoinsEarned" key
 * before a scene loads. Screens hand over control by calling GameStates.SetCurrent_State_TO, and
 * popups are driven by flags these methods set and clear.
 */
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Batting challenge screen: shows the background, refreshes lock overlays and takes the
	/// scroller's current option as the challenge index. On Next, a challenge is playable only when
	/// its PlayerPrefs flag is exactly 1, and its cost is subtracted before any match settings are
	/// stored. For example, with 500 coins and a cost of 200, 500 - 200 = 300 is written back to
	/// "TotalCoinsEarned".
	/// </summary>
	void Bk_Challenges_Batting()
	{
		SelectionBG_BatChallenge.SetActive(true);
		// The activeSelf guard makes activation and the swipe reset happen once, when the screen
		// first appears, not on every redraw.
		if(!GameObject.Find("Challenge_Batting").transform.GetChild(0).gameObject.activeSelf)
		{
			GameObject.Find("Challenge_Batting").transform.GetChild(0).gameObject.SetActive(true);
			SwipeControl3.SharedInstance.ResetValues();
		}

		// Locks are refreshed before the index is read, so the overlays match the stored unlock
		// flags.
		CheckBattingChallenges_Lock();

		// This index is used directly to index BattingChallenge_DeductCoins and the batting
		// objective arrays.
		Batting_Challenges_Count = SwipeScrollableObjects2.currentSelectedOption;
		Debug.Log (" >>>> "+(PlayerPrefs.GetInt("Batting_Challenges_Count_"+Batting_Challenges_Count) - Batting_Challenges_Count));

		gui.DrawTexture(0 , 588  , 960 , 52 , IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

		if( gui.Button (0 , 586, 212 , 52 , IMAGE_TYPE.Bk_Btn_Back_Normal , IMAGE_TYPE.Bk_Btn_Back_Normal, false , null , string.Empty) )
		{
			// Back hides the background and scroller child so they do not stay visible over the
			// main menu.
			SelectionBG_BatChallenge.SetActive(false);
			if(GameObject.Find("Challenge_Batting").transform.GetChild(0).gameObject.activeSelf)
			{
				GameObject.Find("Challenge_Batting").transform.GetChild(0).gameObject.SetActive(false);
				SwipeControl3.SharedInstance.ResetValues();
			}
			
			Debug.Log ("Back to Main Menu");
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
		}

		if( gui.Button( 750 , 586 , 212 , 52 , IMAGE_TYPE.Bk_Btn_Next_Normal , IMAGE_TYPE.Bk_Btn_Next_Normal , false,null , string.Empty) )
		{
			Batting_Challenges_Count = SwipeScrollableObjects2.currentSelectedOption;
			Debug.Log (" >>>> "+(PlayerPrefs.GetInt("Batting_Challenges_Count_"+Batting_Challenges_Count) - Batting_Challenges_Count));
			// DataPrefix is saved here, before the unlock check, because the "C" comparison below
			// reads it back from PlayerPrefs, not from the field.
			PlayerPrefs.SetString("DataPrefix", DataPrefix);

			// Any other value, including 0 for a key that was never set, counts as locked and
			// leads to the unlock popup.
			if(PlayerPrefs.GetInt("Batting_Challenges_Count_"+Batting_Challenges_Count) == 1)
			{
				if(PlayerPrefs.GetInt("TotalCoinsEarned") >= BattingChallenge_DeductCoins[Batting_Challenges_Count])
				{
					PlayerPrefs.SetInt("TotalCoinsEarned" , PlayerPrefs.GetInt("TotalCoinsEarned") - BattingChallenge_DeductCoins[Batting_Challenges_Count]);
					// The player is always team 0. Random.Range with int arguments excludes its
					// maximum, so the opponent is 1 to 6 and can never equal the player.
					playerTeamIndex = 0;
					// Random Opponent Team Select
					opponentTeamIndex = UnityEngine.Random.Range(1,7);
					PlayerPrefs.SetInt(DataPrefix+"playerTeamIndex", playerTeamIndex);
					PlayerPrefs.SetInt(DataPrefix+"opponentTeamIndex", opponentTeamIndex);
					PlayerTeam = GetTeamInfo(playerTeamIndex);
					OpponentTeam = GetTeamInfo(opponentTeamIndex);
					// Ground and over settings are stored under DataPrefix, so each mode keeps its
					// own values.
					PlayerPrefs.SetInt(DataPrefix+"GroundIndex", GroundIndex);
					// In challenge data every batting challenge uses the same
					// Challenges_Batting_Mode over count. Otherwise the saved overs come from
					// overs[OverIndex] while OverLimit comes from OversLimit at the same index.
					if(PlayerPrefs.GetString("DataPrefix") == "C")
					{
						PlayerPrefs.SetInt(DataPrefix+"TotalOversToPlay", Challenges_Batting_Mode);
						OverLimit = Challenges_Batting_Mode;
					}
					else
					{
						PlayerPrefs.SetInt(DataPrefix+"TotalOversToPlay", overs[OverIndex]);
						OverLimit = OversLimit[OverIndex];
					}
					
					// Scroller objects are hidden before the scene changes so they are not left
					// active.
					SelectionBG_BatChallenge.SetActive(false);
					if(GameObject.Find("Challenge_Batting").transform.GetChild(0).gameObject.activeSelf)
					{
						GameObject.Find("Challenge_Batting").transform.GetChild(0).gameObject.SetActive(false);
						SwipeControl3.SharedInstance.ResetValues();
					}
					
					PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);
					
					// The state is switched before loading, and the click and revive counters are
					// cleared so the match starts fresh.
					GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
					LoadLevel("ChallengeMode");
					btnClickCount = 0;
					RevivePopUp_Count = 0;
					MySound.StopSound(SOUND_CLIP.MAIN_MENU , Camera.main.transform);
				} 
				else {
					// Nothing is stored and no coins are taken; only the popup state is entered.
					GameStates.SetCurrent_State_TO(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP);
				}
			}
			else
			{
				CheckForUnlockLevel_PopUpBattingChallenge();
			}
		}
	}
	
	/// <summary>
	/// Bowling version of the challenge screen. It reads SwipeScrollableObjects3, saves DataPrefix
	/// only after a successful purchase, and takes the over count per challenge from
	/// Challenges_Bowling_Mode.
	/// </summary>
	void Bk_Challenges_Bowling()
	{
		SelectionBG_BallChallenge.SetActive(true);
		if(!GameObject.Find("Challenge_Bowling").transform.GetChild(0).gameObject.activeSelf)
		{
			GameObject.Find("Challenge_Bowling").transform.GetChild(0).gameObject.SetActive(true);
			SwipeControl3.SharedInstance.ResetValues();
		}

		CheckBowlingChallenges_Lock();

		Bowling_Challenges_Count = SwipeScrollableObjects3.currentSelectedOption;
		Debug.Log (" >>>> "+(PlayerPrefs.GetInt("Bowling_Challenges_Count_"+Bowling_Challenges_Count) - Bowling_Challenges_Count));

		gui.DrawTexture(0 , 588  , 960 , 52 , IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
		
		if( gui.Button (0 , 586, 212 , 52 , IMAGE_TYPE.Bk_Btn_Back_Normal , IMAGE_TYPE.Bk_Btn_Back_Normal , false , null , string.Empty) )
		{
			SelectionBG_BallChallenge.SetActive(false);
			if(GameObject.Find("Challenge_Bowling").transform.GetChild(0).gameObject.activeSelf)
			{
				GameObject.Find("Challenge_Bowling").transform.GetChild(0).gameObject.SetActive(false);
				SwipeControl3.SharedInstance.ResetValues();
			}
			
			Debug.Log ("Back to Main Menu");
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
		}

		if( gui.Button( 750 , 586 , 212 , 52 , IMAGE_TYPE.Bk_Btn_Next_Normal , IMAGE_TYPE.Bk_Btn_Next_Normal , false,null , string.Empty) )
		{
			Bowling_Challenges_Count = SwipeScrollableObjects3.currentSelectedOption;
			if(PlayerPrefs.GetInt("Bowling_Challenges_Count_"+Bowling_Challenges_Count) == 1)
			{
				if(PlayerPrefs.GetInt("TotalCoinsEarned") >= BowlingChallenge_DeductCoins[Bowling_Challenges_Count])
				{
					PlayerPrefs.SetInt("TotalCoinsEarned" , PlayerPrefs.GetInt("TotalCoinsEarned") - BowlingChallenge_DeductCoins[Bowling_Challenges_Count]);
					PlayerPrefs.SetString("DataPrefix", DataPrefix);
					playerTeamIndex = 0;
					// Random Opponent Team Select
					opponentTeamIndex = UnityEngine.Random.Range(1,7);
					PlayerPrefs.SetInt(DataPrefix+"playerTeamIndex", playerTeamIndex);
					PlayerPrefs.SetInt(DataPrefix+"opponentTeamIndex", opponentTeamIndex);
					PlayerTeam = GetTeamInfo(playerTeamIndex);
					OpponentTeam = GetTeamInfo(opponentTeamIndex);
					PlayerPrefs.SetInt(DataPrefix+"GroundIndex", GroundIndex);
					// The "DataPrefix" value read here was written a few lines above, inside this
					// same purchase branch.
					if(PlayerPrefs.GetString("DataPrefix") == "C")
					{
						// The over count depends on the chosen challenge: if
						// Challenges_Bowling_Mode[2] held 3, choosing challenge 2 stores 3 as both
						// OverLimit and TotalOversToPlay.
						OverLimit = Challenges_Bowling_Mode[Bowling_Challenges_Count];
						PlayerPrefs.SetInt(DataPrefix+"TotalOversToPlay", OverLimit);
					}
					else
					{
						PlayerPrefs.SetInt(DataPrefix+"TotalOversToPlay", overs[OverIndex]);
						OverLimit = OversLimit[OverIndex];
					}
					
					SelectionBG_BallChallenge.SetActive(false);
					if(GameObject.Find("Challenge_Bowling").transform.GetChild(0).gameObject.activeSelf)
					{
						GameObject.Find("Challenge_Bowling").transform.GetChild(0).gameObject.SetActive(false);
						SwipeControl3.SharedInstance.ResetValues();
					}
					
					PlayerPrefs.SetInt("DifficultyIndex", DifficultyIndex);
					
					GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
					LoadLevel("ChallengeMode");
					btnClickCount = 0;
					RevivePopUp_Count = 0;
					MySound.StopSound(SOUND_CLIP.MAIN_MENU , Camera.main.transform);
				} 
				else {
					GameStates.SetCurrent_State_TO(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP);
				}
			}
			else
			{
				Debug.Log (" Coins 111 >> "+PlayerPrefs.GetInt("TotalCoinsEarned"));
				// A locked bowling challenge opens the unlock popup; the coin balance is not
				// changed here.
				CheckForUnlockLevel_PopUpBowlingChallenge();
			}

			Debug.Log (" Coins >> "+PlayerPrefs.GetInt("TotalCoinsEarned"));

		}
	}

	/// <summary>
	/// Checks slots 0 to 10, so BattingChallenges_Lock must hold at least eleven entries. A stored
	/// flag of 1 hides that slot's lock, and any other value shows it.
	/// </summary>
	void CheckBattingChallenges_Lock()
	{
		for(int i=0; i<11; i++)
		{
			if(PlayerPrefs.GetInt("Batting_Challenges_Count_"+i) == 1)
			{
				BattingChallenges_Lock[i].SetActive(false);
			}
			else
			{
				BattingChallenges_Lock[i].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Same rule for the six bowling slots, which requires at least six entries in
	/// BowlingChallenges_Lock.
	/// </summary>
	void CheckBowlingChallenges_Lock()
	{
		for(int i=0; i<6; i++)
		{
			if(PlayerPrefs.GetInt("Bowling_Challenges_Count_"+i) == 1)
			{
				BowlingChallenges_Lock[i].SetActive(false);
			}
			else
			{
				BowlingChallenges_Lock[i].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Chooses objective text from the stored "DataPrefix": "S" shows story objectives indexed by
	/// StoryCount. "C" shows two batting objectives or one bowling objective, depending on whether
	/// DataPrefix+"isPlayerBatting" equals 1. Any other prefix shows only the background and the
	/// close button.
	/// </summary>
	void Bk_Ingame_Info()
	{
		gui.DrawTexture(475 , 0 , 485 , 477 , IMAGE_TYPE.Bk_Tex_Ingame_Info_PopUp_BG);

		if(PlayerPrefs.GetString("DataPrefix") == "S")
		{
			gui.Label(605 , 40 , 340 , 48 , "Objective 1",  22 , Color.yellow , TextAnchor.MiddleLeft);
			gui.Label(605 , 84 , 340 , 48 , "" +PrimaryObj[StoryCount],  22 , Color.white , TextAnchor.MiddleLeft);

			gui.Label(605 , 135 , 340 , 53 , "Objective 2",  22 , Color.yellow , TextAnchor.MiddleLeft);
			gui.Label(605 , 188 , 340 , 53 , "" +SecondaryObj[StoryCount],  22 , Color.white , TextAnchor.MiddleLeft);
		}
		else if(PlayerPrefs.GetString("DataPrefix") == "C")
		{
			if(PlayerPrefs.GetInt(DataPrefix+"isPlayerBatting") == 1)
			{
				gui.Label(605 , 40 , 340 , 48 , "Objective 1",  22 , Color.yellow , TextAnchor.MiddleLeft);
				gui.Label(605 , 84 , 340 , 48 , "" +ChallengeMode_Batting_PrimaryObjective[Batting_Challenges_Count],  22 , Color.white , TextAnchor.MiddleLeft);

				gui.Label(605 , 135 , 340 , 53 , "Objective 2",  22 , Color.yellow , TextAnchor.MiddleLeft);
				gui.Label(605 , 188 , 340 , 53 , "" +ChallengeMode_Batting_SecondaryObjective[Batting_Challenges_Count],  22 , Color.white , TextAnchor.MiddleLeft);
			}
			else
			{
				gui.Label(605 , 40 , 340 , 48 , "Objective 1",  22 , Color.yellow , TextAnchor.MiddleLeft);
				gui.Label(605 , 84 , 340 , 63 , "" +ChallengeMode_Bowling_ChallengeObjective[Bowling_Challenges_Count],  22 , Color.white , TextAnchor.MiddleLeft);
			}
		}

		// Either an invisible 75x75 hit area or the close image closes the popup. Because ||
		// short-circuits, the image button is not drawn on a pass where the first button reports a
		// click.
		if( gui.Button ( 885 , 0 , 75 , 75 , string.Empty , GUIStyle.none) || gui.Button(895 , 0 , 68 , 70 , IMAGE_TYPE.Bk_Btn_Ingame_Info_Close_Normal , IMAGE_TYPE.Bk_Btn_Ingame_Info_Close_Normal, false , null , string.Empty) )
		{
			// Closing stops pending tap coroutines and restores normal time. Sound resumes only
			// when "soundON" is 1. The screen then returns to in-game with crowd music at volume
			// 0.2.
			TapControl.SharedInstance.StopAllCoroutines();
			TapControl.SharedInstance.checkTap = false;
			setTimeScale(1);
			
			if(PlayerPrefs.GetInt("soundON") == 1)
			{
				MySound.SharedInstance.ResumeSound();
			}
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			MySound.playSound(SOUND_CLIP.INGAME_CROWD_MUSIC, InGamecontroller.SharedInstance.transform , true);
			MySound.setVolume(0.2f);	
		}
	}

	/// <summary>
	/// Spin-to-win purchase screen: one row per buttonList entry shows cost, balls and reward. Row
	/// backgrounds step 50 pixels and labels step 49. For row 2, labels sit at -15 + 98 + 248 - 8 =
	/// 323 and the checkbox at -18 + 98 + 248 - 2 = 326.
	/// </summary>
	public void Spin_To_Win()
	{
		isgatchGame = true;
		gui.isBackKeyPressed = false;
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);		
		gui.DrawTexture(0, 0, 960, 41 , IMAGE_TYPE.FHC_MM_HEADER_BG);		
		gui.DrawTexture(0, 589, 960, 51, IMAGE_TYPE.FHC_MM_FOOTER_BG);		
		
		gui.DrawTexture(138, 83, 671, 63 , IMAGE_TYPE.FHC_MM_HEADER_BG); 		
		gui.DrawTexture(135, 145, 673, 445 , IMAGE_TYPE.FHC_TEX_SETTINGS_BG); 		
		
		gui.Label(355, 90, 250, 50,"SPIN TO WIN", 40, Color.white);

		gui.Label(231, 173, 250, 50,"COINS", 25, Color.white);
		gui.DrawTexture(313, 172, 37, 30, IMAGE_TYPE.FHC_TEX_MM_COINS_ICONS); 		

		gui.Label(406, 173, 250, 50,"BALLS", 25, Color.white);
		gui.DrawTexture(497, 172, 29, 29, IMAGE_TYPE.FHC_TEX_SCOREBOARD_BALL_ICON); 		

		gui.Label(599, 173, 250, 50,"REWARDS", 25, Color.white);
		gui.DrawTexture(739, 172, 30, 38, IMAGE_TYPE.FHC_TEX_MM_LEVE_ICON); 		

		for(int i=0; i<buttonList.Length; i++)
		{
			toggleBtn = buttonList[i];
			gui.DrawTexture(160, (50 * i) + 218, 630, 42 , IMAGE_TYPE.WC_TEX_SCOREBOARD_PLAYER_NOT_AVAILABLE);

			// deduct coins
			gui.Label(248, ((-15 + 49*i) + 248 - 8), 100, 40, ""+DeductCoins[i], 25, Color.white);
			// balls
			gui.Label(437, ((-15 + 49*i) + 248 - 8), 100, 40, ""+ballCount[i], 25, Color.white);
			// rewards
			gui.Label(567, ((-15 + 49*i) + 248 - 8), 250, 40, "Runs x "+rewardList[i]+" Coins", 25, Color.white);
			gui.DrawTexture(176, ((-18 + 49*i) + 248) - 2, 26, 26, IMAGE_TYPE.FHC_TEX_SPINTOWIN_CHECKBOX_BG);


			// The toggle is drawn with GUIStyle.none, so it is an invisible click area at
			// toggleBtn.position; the tick image is drawn separately below.
			toggleBtn.isSelected = GUI.Toggle(toggleBtn.position, toggleBtn.isSelected, "" , GUIStyle.none);
			if(toggleBtn.isSelected)
			{
				gui.DrawTexture(176, ((-18 + 49*i) + 248) - 2, 26, 26, IMAGE_TYPE.FHC_TEX_SPINTOWIN_TICK_SIGN);
				// currentValue is a string, and int.Parse throws on text that is not a whole
				// number. Rows are handled in order and each selected row clears all others, so at
				// most one row remains ticked after the loop.
				purchasedBalls = int.Parse(toggleBtn.currentValue);
				currentIndex = i;
				resetOtherButtons(currentIndex);
			}
		}

		// Reads the first six entries directly, so buttonList needs at least six elements or this
		// throws.
		if(buttonList[0].isSelected || buttonList[1].isSelected || buttonList[2].isSelected || buttonList[3].isSelected || buttonList[4].isSelected || buttonList[5].isSelected)
		{
			isAllowContinue = true;
		}
		else
		{
			isAllowContinue = false;
		}
		if( gui.Button (0 , 572 , 100 , 65 , string.Empty , GUIStyle.none) || gui.Button(14 , 591 , 48 , 39 , IMAGE_TYPE.FHC_BTN_COMMON_BACK_NORMAL , IMAGE_TYPE.FHC_BTN_COMMON_BACK_ACTIVE, false , null , string.Empty) )
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
			isgatchGame = false;
		}

		if( gui.Button (860 , 572 , 100 , 65 , string.Empty , GUIStyle.none) || gui.Button(905 , 591 , 48 , 39 , IMAGE_TYPE.FHC_BTN_COMMON_NEXT_NORMAL , IMAGE_TYPE.FHC_BTN_COMMON_NEXT_ACTIVE, false , null , string.Empty) )
		{
			// The cost comes from currentIndex, the last row that was ticked. On success, the
			// bought ball count is stored in "totalBalls" and the mini-game scene is loaded.
			if(PlayerPrefs.GetInt("TotalCoinsEarned") >= DeductCoins[currentIndex])
			{
				int tempTotalCoins = PlayerPrefs.GetInt("TotalCoinsEarned");
				tempTotalCoins -= DeductCoins[currentIndex];
				PlayerPrefs.SetInt("TotalCoinsEarned", tempTotalCoins);
				PlayerPrefs.SetInt("totalBalls", purchasedBalls);
				
				GameStates.SetCurrent_State_TO(GAME_STATE.NONE);
				
				isLoading = true;
				Application.LoadLevel("MINI_GAME_GECHA");
				
				MySound.StopSound(SOUND_CLIP.MAIN_MENU , Camera.main.transform);
			}
			else {
				// This method never clears the flag, so the insufficient-coins popup is drawn on
				// every later pass until something resets it.
				showppopupflag = true;
			}
		}

		if(showppopupflag)
		{
			PopUp_Insufficient_Coins_Quick_Challenges();
		}


	}

	/// <summary>
	/// Clears isSelected on every entry except the given index; an index outside the list clears
	/// them all.
	/// </summary>
	void resetOtherButtons(int ignoreThisNumber) {

		for(int i=0; i<buttonList.Length; i++) {

			if(i != ignoreThisNumber) {
				buttonList[i].isSelected = false;
			}
		}
	}

	void None()
	{
		
	}
	
	/// <summary>
	/// Slides a banner out and back by changing PlateOffset by 4 per call, waiting 3 seconds at
	/// full extent. With PlateMovement 40, the offset grows to 44, because 40 &lt;= 40 still adds a
	/// step. It then shrinks after the pause to -4, and on the next call it is reset to 0 once
	/// isInsufficientBal is set. On the call that sets reverse, elapsed time is 0, so shrinking
	/// waits at least one more call.
	/// </summary>
	public void moveBanner()
	{
		if(PlateOffset <= PlateMovement && !reverse)
		{
			PlateOffset += 4;
		}else if(!reverse) {
			reverse = true;
			StartTime = Time.time;
		}
		
		if(reverse && PlateOffset >= 0 && Time.time - StartTime >= 3)
		{
			PlateOffset -= 4;
		}else if(reverse && PlateOffset <= 0 && isInsufficientBal)
		{
			isInsufficientBal = false;
			reverse = false;
			PlateOffset = 0;
		}
	}
	
	/// <summary>
	/// Same animation, but finishing clears isInsufficientBal1. Both methods share PlateOffset,
	/// reverse and StartTime, so running both in the same period moves one offset twice per pass.
	/// </summary>
	public void moveBanner1()
	{
		if(PlateOffset <= PlateMovement && !reverse)
		{
			PlateOffset += 4;
		}else if(!reverse) {
			reverse = true;
			StartTime = Time.time;
		}
		
		if(reverse && PlateOffset >= 0 && Time.time - StartTime >= 3)
		{
			PlateOffset -= 4;
		}else if(reverse && PlateOffset <= 0 && isInsufficientBal1)
		{
			isInsufficientBal1 = false;
			reverse = false;
			PlateOffset = 0;
		}
	}

	/// <summary>
	/// Team selection screen: shows both scrollers once, then on every pass copies each scroller's
	/// option into the team index and name label. Next rejects identical teams with a warning flag.
	/// Otherwise it stores both indices, builds team info, hides the scrollers and moves on with
	/// the default over option.
	/// </summary>
	void SelectTeam()
	{	

		if(!GameObject.Find("PlayerTeamSelect").transform.GetChild(0).gameObject.activeSelf)
		{
			GameObject.Find("PlayerTeamSelect").transform.GetChild(0).gameObject.SetActive(true);
			PlayerSelectionPopUp.SetActive(true);
			SwipeControl2.SharedInstance.ResetValues();
		}
		
		if(!GameObject.Find("OpponentTeamSelect").transform.GetChild(0).gameObject.activeSelf)
		{
			GameObject.Find("OpponentTeamSelect").transform.GetChild(0).gameObject.SetActive(true);
			OpponentSelectionPopUp.SetActive(true);
			SwipeControl2.SharedInstance.ResetValues();
		}

	
		playerTeamIndex = SwipeScrollableObjects4.currentSelectedOption;
		// TeamNames is indexed by the raw scroller option, so it needs an entry for every option
		// the scroller can report.
		PlayerTeamName.GetComponent<TextMesh>().text = TeamNames[playerTeamIndex];

		opponentTeamIndex = SwipeScrollableObjects5.currentSelectedOption;
		OpponentTeamName.GetComponent<TextMesh>().text = TeamNames[opponentTeamIndex];


		gui.DrawTexture(0, 588, 960, 52, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);

		if(gui.Button(0 , 586, 212, 52 , IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal,false,null, string.Empty))
		{
			if(GameObject.Find("PlayerTeamSelect").transform.GetChild(0).gameObject.activeSelf)
			{
				GameObject.Find("PlayerTeamSelect").transform.GetChild(0).gameObject.SetActive(false);
				PlayerSelectionPopUp.SetActive(false);
				SwipeControl2.SharedInstance.ResetValues();
			}
			
			if(GameObject.Find("OpponentTeamSelect").transform.GetChild(0).gameObject.activeSelf)
			{
				GameObject.Find("OpponentTeamSelect").transform.GetChild(0).gameObject.SetActive(false);
				OpponentSelectionPopUp.SetActive(false);
				SwipeControl2.SharedInstance.ResetValues();
			}
			
			Debug.Log ("Back to Main Menu");
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
		}

		
		if(gui.Button(750 , 586, 212, 52, IMAGE_TYPE.Bk_Btn_Next_Normal, IMAGE_TYPE.Bk_Btn_Next_Normal,false,null, string.Empty))
		{
			PlayerPrefs.SetString("DataPrefix", DataPrefix);

			// Setting the flag makes the warning draw at the end of this same pass, because the
			// check comes last.
			if(playerTeamIndex == opponentTeamIndex)
			{
				isShowTeamWarningPopUp = true;
			}
			else
			{
				PlayerPrefs.SetInt(DataPrefix+"playerTeamIndex", playerTeamIndex);
				PlayerPrefs.SetInt(DataPrefix+"opponentTeamIndex", opponentTeamIndex);
				PlayerTeam = GetTeamInfo(playerTeamIndex);
				OpponentTeam = GetTeamInfo(opponentTeamIndex);
				if(GameObject.Find("PlayerTeamSelect").transform.GetChild(0).gameObject.activeSelf)
				{
					GameObject.Find("PlayerTeamSelect").transform.GetChild(0).gameObject.SetActive(false);
					PlayerSelectionPopUp.SetActive(false);
					SwipeControl2.SharedInstance.ResetValues();
				}
				
				if(GameObject.Find("OpponentTeamSelect").transform.GetChild(0).gameObject.activeSelf)
				{
					GameObject.Find("OpponentTeamSelect").transform.GetChild(0).gameObject.SetActive(false);
					OpponentSelectionPopUp.SetActive(false);
					SwipeControl2.SharedInstance.ResetValues();
				}


				GameStates.SetCurrent_State_TO(GAME_STATE.OTHER_SELECTION);
				OverIndex = 3; // default overs
			}
		}

		if(isShowTeamWarningPopUp)
		{
			TeamWarningPopUp();
		}
	}

	/// <summary>
	/// Button-handler form of Back; it leaves the selector objects unchanged.
	/// </summary>
	public void SelectTeam_BackButton()
	{
		Debug.Log ("Back to Main Menu");
		GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
	}

	/// <summary>
	/// Same rules as SelectTeam's Next, but it does not hide the scroller objects.
	/// </summary>
	public void SelectTeam_NextButton()
	{
		PlayerPrefs.SetString("DataPrefix", DataPrefix);
		
		if(playerTeamIndex == opponentTeamIndex)
		{
			isShowTeamWarningPopUp = true;
		}
		else
		{
			PlayerPrefs.SetInt(DataPrefix+"playerTeamIndex", playerTeamIndex);
			PlayerPrefs.SetInt(DataPrefix+"opponentTeamIndex", opponentTeamIndex);
			PlayerTeam = GetTeamInfo(playerTeamIndex);
			OpponentTeam = GetTeamInfo(opponentTeamIndex);
			GameStates.SetCurrent_State_TO(GAME_STATE.OTHER_SELECTION);
			OverIndex = 3; // default overs
		}

	}

	/// <summary>
	/// Modal warning drawn over the team screen. OK clears the flag, so SelectTeam stops drawing it
	/// on the next pass.
	/// </summary>
	void TeamWarningPopUp()
	{
		gui.DrawTexture(0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);		
		gui.DrawTexture(207, 153, 524, 319 , IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
		gui.Label(305 , 45 , 368 , 370 , "Player Team and Opponent Team should be different.", 30 , Color.white , TextAnchor.MiddleCenter);
		
		gui.DrawTexture(240, 303, 435, 2 , IMAGE_TYPE.Bk_Tex_Common_PopUp_Thin_Line);

		if( gui.Button (320 , 360 , 316 , 48 , IMAGE_TYPE.Bk_Btn_Common_Ok_Active , IMAGE_TYPE.Bk_Btn_Common_Ok_Normal , false , null , string.Empty) )
		{
			isShowTeamWarningPopUp = false;
		}
		
	}

}
