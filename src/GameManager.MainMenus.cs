/*
 * Draws the game's main menu screens and the level-unlock popups, handling clicks in the same call
 * that draws each widget, so a screen only responds while it is the current state. A button press
 * changes state through GameStates.SetCurrent_State_TO. Some presses also set DataPrefix ("Q",
 * "T", "S" or "C"), which namespaces the match-setting keys written later, for example by
 * getStoryPlayDetails. PlayerPrefs holds the values these screens share: coin total, level, story
 * progress and per-level unlock flags. Bk_Unlock_Level_withCoin writes the unlock flags, and
 * CheckStory_Lock reads them.
 */
using UnityEngine;

public partial class GameManager : MonoBehaviour {
	
	/// <summary>
	/// Sets up the menu scene and then draws the menu. Because every gui.Button both draws and
	/// reports a click in one call, any state change made here takes effect on the next pass.
	/// </summary>
	void MainMenu () {
		
		
		showSplash = false;
		SetGameLevel ();
		
		
		// The lookup runs only while GroundObject is null. Once the ground is found it is cached,
		// but if no object has that name, Find is repeated on every call.
		if(GroundObject == null)
		{
			GroundObject = GameObject.Find("BRIT OVAL");
			if(GroundObject != null)
			{
				GroundObject.SetActive(true);
			}
		}
		
		// Camera.main is null when no camera carries the MainCamera tag. The check keeps music
		// startup from throwing in that case.
		if(Camera.main != null)
		{
			MySound.playSound(SOUND_CLIP.MAIN_MENU,Camera.main.transform,true);
		}
		
		
		
		
		
		isLoading= false;
		// Draw order sets layering: the full 960x640 background goes first, then the header strip,
		// then every widget on top of them.
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture(0,0,960,41,IMAGE_TYPE.FHC_MM_HEADER_BG);
		
		
		if(gui.Button(0,0,173,38,IMAGE_TYPE.FHC_BTN_MM_SETTINGS_NORMAL, IMAGE_TYPE.FHC_BTN_MM_SETTINGS_ACTIVE))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);
		}
		
		
		gui.DrawTexture(185,0,172,38,IMAGE_TYPE.FHC_TEX_MM_COINS_LEVEL_BG);
		gui.DrawTexture(193,12,27,20,IMAGE_TYPE.FHC_TEX_MM_COINS_ICONS);	
		// GetInt returns 0 for a missing key, so a fresh install shows 0 coins. Prefixing with ""
		// turns the int into a string for the label.
		gui.Label(228,5,55,25,""+PlayerPrefs.GetInt("TotalCoinsEarned"),20,newGameFontColor);
		
		gui.DrawTexture(363,0,172,38,IMAGE_TYPE.FHC_TEX_MM_COINS_LEVEL_BG);
		gui.Label(413,5,55,25,""+PlayerPrefs.GetInt("Total_level"),20,newGameFontColor);	
		gui.DrawTexture(371,6,20,28,IMAGE_TYPE.FHC_TEX_MM_LEVE_ICON);
		
		gui.DrawTexture(404,38,198,162,IMAGE_TYPE.FHC_TEX_MM_GAMENAME);
		
		
	
		
		// The card art is drawn first, then an invisible GUIStyle.none button is laid over the
		// same rectangle so a click anywhere on the card counts. The || short-circuits, so on a
		// pass where the card registers a click the smaller button below is not drawn.
		gui.DrawTexture(25,217,213,315,IMAGE_TYPE.FHC_TEX_MM_QUICKMATCH);
		
		if(gui.Button(25,217,213,315,"",GUIStyle.none) || gui.Button(30,478,204,47,IMAGE_TYPE.FHC_BTN_MM_QUICKMATCH_NORMAL,IMAGE_TYPE.FHC_BTN_MM_QUICKMATCH_ACTIVE))
		{
			// "Q" prefixes the quick-match setting keys, for example "QisBattingOnly", keeping
			// them apart from the tournament, story and challenge keys.
			DataPrefix ="Q";
			isPlayingTournament = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);		
		}
		
		gui.DrawTexture(259,217,213,315,IMAGE_TYPE.FHC_TEX_MM_TOURNAMENT);	
		
		if(gui.Button(259,217,213,315,"",GUIStyle.none) || gui.Button(264,478,204,47,IMAGE_TYPE.FHC_BTN_MM_TOURNAMENT_NORMAL, IMAGE_TYPE.FHC_BTN_MM_TOURNAMENT_ACTIVE))
		{
			DataPrefix ="T";
			isPlayingTournament = true;
			// A missing key reads as 0, so team selection is shown by default. Any value other
			// than 0 skips it and goes straight into the tournament flow.
			if(PlayerPrefs.GetInt("ShowTournamentTeamSelectScreen") == 0)	//0 -> Default Show Team Selection Screen
				{
					Tournament_PopUp_Flag = false;
					GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM_TOUR);
				}
			else							//1 -> Don't Show TEam Selection Screen
				{
					// The semifinal jump is applied before setTournamentParameters runs, and only
					// when the store reports JUMP_TO_SEMIFINAL unlocked.
					if(Store.SharedInstance.isUnLock(STORE.JUMP_TO_SEMIFINAL ))
					{
						setJumpToSemiFinal_From_Menu();
					}
				
					setTournamentParameters();
					Tournament_PopUp_Flag = true;
			
			
					// Routing depends on the round index. For example, index 3 opens the group
					// points table, while index 4 or above opens SELECT_TEAM.
					if(SharedInstance.playerTournamentRoundIndex < 4)
					{
						GameStates.SetCurrent_State_TO(GAME_STATE.GROUP_POINTS_TABLE);	
					}
					else
					{
						GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);	
					}
				}
		}
		
		gui.DrawTexture(493,217,213,315,IMAGE_TYPE.FHC_TEX_MM_PLAYNEARN);
		
		if(gui.Button(493,217,213,315,"",GUIStyle.none) || gui.Button(498,478,204,47,IMAGE_TYPE.FHC_BTN_MM_PLAYNEARN_NORMAL, IMAGE_TYPE.FHC_BTN_MM_PLAYNEARN_ACTIVE))
		{
			// DataPrefix is not set here, so whatever prefix the last mode chose stays in effect.
			isPlayingTournament = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.SPIN_TO_WIN);
		}

		gui.DrawTexture(727,217,213,315,IMAGE_TYPE.FHC_TEX_MM_STORE);	
		if(gui.Button(727,217,213,315,"",GUIStyle.none) || gui.Button(732,478,204,47,IMAGE_TYPE.FHC_BTN_MM_STORE_NORMAL, IMAGE_TYPE.FHC_BTN_MM_STORE_ACTIVE))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.STORE);
		}	
		
		
		
		gui.DrawTexture(0,589,960,51,IMAGE_TYPE.FHC_MM_FOOTER_BG);
		
		if(gui.Button(0,597,178,43,IMAGE_TYPE.FHC_BTN_MM_INFO_NORMAL,IMAGE_TYPE.FHC_BTN_MM_INFO_ACTIVE))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.ABOUT_US);
		}
		
		if(gui.Button(185,597,178,43,IMAGE_TYPE.FHC_BTN_MM_HELP_NORMAL,IMAGE_TYPE.FHC_BTN_MM_HELP_ACTIVE))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
			// The flag is raised after the state change, within the same click. The help button in
			// Bk_MainMenu does not set it.
			Help_batting_Tab = true;
		}
		
		if(gui.Button(370,597,178,43,IMAGE_TYPE.FHC_BTN_MM_FB_NORMAL,IMAGE_TYPE.FHC_BTN_MM_FB_ACTIVE))
		{
			Application.OpenURL("https://www.facebook.com/examplecricketgame/");
		}
		
		
		if(gui.Button(595,596,231,43,IMAGE_TYPE.FHC_BTN_MM_FREECOINS_NORMAL,IMAGE_TYPE.FHC_BTN_MM_FREECOINS_ACTIVE))
		{
		}
		
		if(gui.Button(880,600,50,38,IMAGE_TYPE.FHC_BTN_MM_GPGS_NORMAL,IMAGE_TYPE.FHC_BTN_MM_GPGS_ACTIVE))
		{
		}
	}
	
	
	#region FHC_BK_GAME
	
	
	
	/// <summary>
	/// An alternate main menu layout. It runs the same setup as MainMenu (splash off, game level,
	/// ground lookup, menu music) and then offers story, challenges, quick play and store.
	/// </summary>
	void Bk_MainMenu () {
		
		
		showSplash = false;
		SetGameLevel ();
		
		
		if(GroundObject == null)
		{
			GroundObject = GameObject.Find("BRIT OVAL");
			if(GroundObject != null)
			{
				GroundObject.SetActive(true);
			}
		}
		
		if(Camera.main != null)
		{
			MySound.playSound(SOUND_CLIP.MAIN_MENU,Camera.main.transform,true);
		}
		
		
		isLoading= false;
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.Bk_Tex_Common_Bg);
		
		
		gui.DrawTexture(0,-2,960,66,IMAGE_TYPE.Bk_Tex_MM_TopBar);
		
		
		// The free-coins image is drawn here only as a backdrop for the coin count, not as a
		// button. The clickable version is drawn separately beside it.
		gui.DrawTexture(500,5,152,54,IMAGE_TYPE.Bk_Btn_MM_FreeCoins_Normal);
		gui.Label(565,18,255,35,""+PlayerPrefs.GetInt("TotalCoinsEarned"),20,newGameFontColor);	
		
		if(gui.Button(652,15,297,36,IMAGE_TYPE.Bk_Btn_MM_FreeCoins_Normal_New, IMAGE_TYPE.Bk_Btn_MM_FreeCoins_Normal_New))
		{
		}
		
		
		
		gui.DrawTexture(30,135,279,465,IMAGE_TYPE.Bk_Tex_MM_Beltatec_1);
		
		
		gui.DrawTexture(248,48,712,153,IMAGE_TYPE.Bk_Tex_Game_Name);
		
		//Story
		if(gui.Button(322,184,204,364,IMAGE_TYPE.Bk_Btn_MM_Story_Normal,IMAGE_TYPE.Bk_Btn_MM_Story_Normal))
		{
			// "S" namespaces the story-match keys that getStoryPlayDetails writes. This button and
			// the challenges button both leave isPlayingTournament unchanged.
			DataPrefix ="S";
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_SELECTION);		
		}
		
		//Challenges
		if(gui.Button(530,184,205,364,IMAGE_TYPE.Bk_Btn_MM_Challenge_Normal,IMAGE_TYPE.Bk_Btn_MM_Challenge_Normal))
		{
			DataPrefix ="C";
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES);		
		}
		
		
		//Quick Play
		if(gui.Button(740,180,205,180,IMAGE_TYPE.Bk_Btn_MM_QuickPlay_Normal,IMAGE_TYPE.Bk_Btn_MM_QuickPlay_Normal))
		{
			// Quick Play clears isPlayingTournament, as it does in MainMenu.
			DataPrefix ="Q";
			isPlayingTournament = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.SELECT_TEAM);		
		}
		
		
		//Store
		if(gui.Button(740,365,205,180,IMAGE_TYPE.Bk_Btn_MM_Store_Normal,IMAGE_TYPE.Bk_Btn_MM_Store_Normal))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.STORE);		
		}

		
		//about us
		if(gui.Button(0,590,205,52,IMAGE_TYPE.Bk_Btn_MM_AboutUs_Normal,IMAGE_TYPE.Bk_Btn_MM_AboutUs_Active))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.ABOUT_US);
		}
		
		//setting
		if(gui.Button(189,590,214,52,IMAGE_TYPE.Bk_Btn_MM_Settings_Normal,IMAGE_TYPE.Bk_Btn_MM_Settings_Active))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.SETTINGS);	
		}
		
		//contrl
		if(gui.Button(387,590,216,52,IMAGE_TYPE.Bk_Btn_MM_Controls_Normal,IMAGE_TYPE.Bk_Btn_MM_Controls_Active))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.HELP);	
		}
		
		//twitter
		if(gui.Button(588,590,214,52,IMAGE_TYPE.Bk_Btn_MM_Twitter_Normal,IMAGE_TYPE.Bk_Btn_MM_Twitter_Active))
		{
			Application.OpenURL("https://twitter.com/examplecricketgame");	
		}
		
		//fb
		if(gui.Button(788,590,174,52,IMAGE_TYPE.Bk_Btn_MM_Facebook_Normal,IMAGE_TYPE.Bk_Btn_MM_Facebook_Active))
		{
			Application.OpenURL("https://www.facebook.com/examplestarcricketgame/");
		}
	}
	
	
	/// <summary>
	/// Asks whether to resume story mode. Both answers go to BK_STORY; they differ only in where
	/// StoryCount starts.
	/// </summary>
	void Bk_Load_Previous_Game () {

		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.Bk_Tex_Common_BG);
		
		gui.DrawTexture(165,100,615,350,IMAGE_TYPE.Bk_Tex_Transparency);
	
		gui.Label(265,150,400,100,"Do you want to Continue Playing Story Mode ?",28,Color.yellow,TextAnchor.MiddleCenter);
		
		if(gui.Button(350,350,75,75,"YES"))
		{
			// Resumes from the saved count. A missing key gives 0, which is the same as starting
			// over.
			StoryCount = PlayerPrefs.GetInt("StoryCount");
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY);
		}
		
		if(gui.Button(530,350,75,75,"NO"))
		{
			// The saved count is reset before it is read back, so the StoryCount field and the
			// saved value agree at 0.
			PlayerPrefs.SetInt("StoryCount",0); 
			StoryCount = PlayerPrefs.GetInt("StoryCount");
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY);
		}
		
	}
	
	
	/// <summary>
	/// Maps StoryCount 0 to 15 to one story match. The player is always team 0, the overs come from
	/// Story_OversToPlay, and the role flags are written under DataPrefix. In every case exactly
	/// one of isBattingOnly and isBowlingOnly is 1, isBattingBowling is 0, and isPlayerBatting
	/// equals isBattingOnly. A count outside 0 to 15 matches no case and leaves everything
	/// unchanged.
	/// </summary>
	void getStoryPlayDetails()
	{
		
		switch(StoryCount)
		{
			
		case 0:
			playerTeamIndex = 0;
			opponentTeamIndex =1;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);
			break;
			
		case 1:
			playerTeamIndex = 0;
			opponentTeamIndex =1;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",0);	
			break;
			
		// For example, with StoryCount 2 and DataPrefix "S": opponent 5, OverIndex =
		// Story_OversToPlay[2], "SisBowlingOnly" = 1 and "SisPlayerBatting" = 0.
		case 2:
			playerTeamIndex = 0;
			opponentTeamIndex =5;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",0);	
			break;
			
		case 3:
			playerTeamIndex = 0;
			opponentTeamIndex =6;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);	
			break;
			
		case 4:
			playerTeamIndex = 0;
			opponentTeamIndex =5;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);	
			break;
			
		case 5:
			playerTeamIndex = 0;
			opponentTeamIndex =1;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",0);	
			break;
			
		case 6:
			playerTeamIndex = 0;
			opponentTeamIndex =1;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",0);	
			break;
			
		case 7:
			playerTeamIndex = 0;
			opponentTeamIndex =7;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);	
			break;
			
		case 8:
			playerTeamIndex = 0;
			opponentTeamIndex =2;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);	
			break;
		
		case 9:
			playerTeamIndex = 0;
			opponentTeamIndex =3;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);	
			break;
		
		
		case 10:
			playerTeamIndex = 0;
			opponentTeamIndex =1;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",0);
			break;
		
		case 11:
			playerTeamIndex = 0;
			opponentTeamIndex =3;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);
			break;
		
		
		case 12:
			playerTeamIndex = 0;
			opponentTeamIndex =4;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);	
			break;
		
		
		case 13:
			playerTeamIndex = 0;
			opponentTeamIndex =2;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);	
			break;
		
		case 14:
			playerTeamIndex = 0;
			opponentTeamIndex =2;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);
			break;
			
		case 15:
			playerTeamIndex = 0;
			opponentTeamIndex =2;
			OverIndex = Story_OversToPlay[StoryCount];
			PlayerPrefs.SetInt(DataPrefix+"isBattingOnly",1);
			PlayerPrefs.SetInt(DataPrefix+"isBowlingOnly",0);
			PlayerPrefs.SetInt(DataPrefix+"isBattingBowling",0);		
			PlayerPrefs.SetInt(DataPrefix+"isPlayerBatting",1);		
			break;
		}
		
	}
	
	
	
	
	/// <summary>
	/// Shows or hides each of 17 story lock objects from its saved flag. A missing key reads as 0,
	/// so a level stays locked until "StoryCount_i" is set to 1. StoryMatch_Lock must hold at least
	/// 17 entries, or the loop throws.
	/// </summary>
	void CheckStory_Lock()
	{
		for(int i=0;i<17;i++)
		{
			if(PlayerPrefs.GetInt("StoryCount_"+i) == 1)
			{
				StoryMatch_Lock[i].SetActive(false);
			}
			else
			{
				StoryMatch_Lock[i].SetActive(true);
			}
		}
	}
	
	
	/// <summary>
	/// Unlock popup for the story level in StoryCount. It has three buttons: return to story
	/// selection, start an in-app purchase, or spend 5000 coins.
	/// </summary>
	void Bk_Unlock_Level_withCoin () {
		
		
		Debug.Log("In HERE "+ StoryCount);
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.Bk_Tex_Common_Bg);
		
		gui.DrawTexture(132,147,692,350,IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
		
		
		
		// The label is drawn after the blank button so its text sits on top of the button image.
		if(gui.Button(345,215,306,54, IMAGE_TYPE.Bk_Btn_Common_Active_Blank,IMAGE_TYPE.Bk_Btn_Common_Active_Blank))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_SELECTION);
		}
		gui.Label(385,228,232,28,"CLEAR PREVIOUS LEVEL",18,Color.white,TextAnchor.MiddleCenter);
		
		
		if(gui.Button(345,302,306,54, IMAGE_TYPE.Bk_Btn_Common_Active_Blank,IMAGE_TYPE.Bk_Btn_Common_Active_Blank))
		{
			// No state change or unlock follows this call within this method, so the popup stays
			// the current state.
			InAppIntegration.SharedInstance.PurchaseInAppProduct("LevelUnlock_10Rupees");
		}
		// The rupee icon is placed in the gap left by the spaces in the "Buy    10" label text.
		gui.DrawTexture(494,318,11,16,IMAGE_TYPE.Bk_Tex_Rupee_Symbol);
		
		gui.Label(445,312,100,50,"Buy    10",18,Color.white,TextAnchor.UpperCenter);
		
		
		
		if(gui.Button(345,385,306,54, IMAGE_TYPE.Bk_Btn_Common_Active_Blank,IMAGE_TYPE.Bk_Btn_Common_Active_Blank))
		{
			// The check and the subtraction use the same key. For example, 7200 coins become 2200.
			// Below 5000, nothing is deducted and the insufficient-coins popup opens instead.
			if(PlayerPrefs.GetInt("TotalCoinsEarned") >= 5000)
			{
				PlayerPrefs.SetInt("TotalCoinsEarned",PlayerPrefs.GetInt("TotalCoinsEarned") - 5000);
				// Setting "StoryCount_<n>" to 1 is the flag CheckStory_Lock reads to hide that
				// level's lock on the selection screen.
				PlayerPrefs.SetInt("StoryCount_"+StoryCount,1);
				GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_SELECTION);
			}
			else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP);	
			}
			
			
		}
		gui.Label(382,398,225,35,"UNLOCK 5000 COINS",18,Color.white,TextAnchor.UpperCenter);
	}
	
	/// <summary>
	/// The same popup for batting challenges. It returns to BK_CHALLENGES_BATTING instead of story
	/// selection, and it unlocks by Batting_Challenges_Count instead of StoryCount.
	/// </summary>
	void Bk_Unlock_Level_withCoin_Batting_Challenge () {
		
		
		Debug.Log("In HERE "+ StoryCount);
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.Bk_Tex_Common_Bg);
		
		gui.DrawTexture(132,147,692,350,IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
		
		
		
		if(gui.Button(345,215,306,54, IMAGE_TYPE.Bk_Btn_Common_Active_Blank,IMAGE_TYPE.Bk_Btn_Common_Active_Blank))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BATTING);
		}
		gui.Label(385,228,232,28,"CLEAR PREVIOUS LEVEL",18,Color.white,TextAnchor.MiddleCenter);
		
		
		if(gui.Button(345,302,306,54, IMAGE_TYPE.Bk_Btn_Common_Active_Blank,IMAGE_TYPE.Bk_Btn_Common_Active_Blank))
		{
			InAppIntegration.SharedInstance.PurchaseInAppProduct("LevelUnlock_10Rupees");
		}
		// The icon sits 4 units further right than in the story popup, matching the wider spacing
		// in this label.
		gui.DrawTexture(498,318,11,16,IMAGE_TYPE.Bk_Tex_Rupee_Symbol);
		gui.Label(445,312,100,50,"Buy      10",18,Color.white,TextAnchor.UpperCenter);
		
		
		if(gui.Button(345,385,306,54, IMAGE_TYPE.Bk_Btn_Common_Active_Blank,IMAGE_TYPE.Bk_Btn_Common_Active_Blank))
		{
			
			if(PlayerPrefs.GetInt("TotalCoinsEarned") >= 5000)
			{
				PlayerPrefs.SetInt("TotalCoinsEarned",PlayerPrefs.GetInt("TotalCoinsEarned") - 5000);
				// For example, with Batting_Challenges_Count 4 this writes
				// "Batting_Challenges_Count_4" = 1, after 5000 coins have already been deducted.
				PlayerPrefs.SetInt("Batting_Challenges_Count_"+Batting_Challenges_Count,1);
				GameStates.SetCurrent_State_TO(GAME_STATE.BK_CHALLENGES_BATTING);
			}
			else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.BK_INSUFFICIENT_COINS_POPUP);	
			}
			
			
		}
		gui.Label(382,398,225,35,"UNLOCK 5000 COINS",18,Color.white,TextAnchor.UpperCenter);
	}
	#endregion
	
}
