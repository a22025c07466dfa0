/*
 * Handles the end-of-ball, end-of-innings and end-of-match logic for the in-game controller:
 * achievement unlocks, required run rate, switching sides between innings, deciding win, loss or
 * tie, coin rewards and delayed state changes. CheckGameStatus is the entry point after a ball. It
 * sends a first-innings end to the INNING_END state, and otherwise passes control to one of three
 * decision methods, picked by game mode. Each decision method copies the match result fields into
 * GameManager, stops commentary, plays a result sound and moves to MATCH_END.
 * SetInningEndVariables carries the first-innings score into TargetRuns, resets per-innings
 * counters and respawns the players through ActivateBatsMen, resetPlayers and spawnFielders.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class InGamecontroller : MonoBehaviour {

	/// <summary>
	/// Checks achievement thresholds against the current counters; batting and bowling use separate
	/// sets. Streak counters are zeroed after an unlock, so they count towards the next unlock from
	/// scratch. One-shot checks clear their Check_ flag instead, so they stay off until something
	/// sets the flag again.
	/// </summary>
	private void checkForAchievement()
	{
		if (isPlayerBatting)
		{
			if (fourHitCount_serialHitter >= 3)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.SERIAL_HITTER);
				fourHitCount_serialHitter = 0;
			}
			
			if (fourHitCount_BoundaryBlaster >= 6)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BOUNDARY_BLASTER);
				fourHitCount_BoundaryBlaster = 0;
			}
            if (sixHitCount_POWER_HITTER >= 3)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.POWER_HITTER);
                sixHitCount_POWER_HITTER = 0;
			}
			
            if (sixHitCount_ThunderBlade >= 6)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THUNDER_BLADE);
				sixHitCount_ThunderBlade = 0;
			}

			// BALL_BLASTER and GOLDEN_OVER_BAT compare runs against a snapshot taken at some
			// earlier point (the Achievement_RunsAtStartOfOver fields). Example: snapshot 40 and
			// CurrentMatchRuns 61 gives 21, which passes the 20-run check.
			if(Check_BALL_BLASTER)
			{
				if(CurrentMatchRuns - Achievement_RunsAtStartOfOver_20 >= 20)
				{
					Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BALL_BLASTER);
					Check_BALL_BLASTER = false;
				}
			}
			
			if(Check_GOLDEN_OVER_BAT)
			{
				if(CurrentMatchRuns - Achievement_RunsAtStartOfOver_30 >= 30)
				{
					Achievement.SharedInstance.UnLock(ACHIEVEMENTS.GOLDEN_OVER_BAT);
					Check_GOLDEN_OVER_BAT = false;
				}
			}
			
			
			// Legal deliveries so far in this innings. Example: 1 over done plus 4 good balls
			// gives 10, which still qualifies for RAISE_TO_BAT.
			int totalBallsBowled = ((NoOfOversDone * 6) + goodBallCnt);
			
			// These four Check_ flags are set back to true in SetInningEndVariables, so each can
			// unlock once per innings.
			if(Check_RAISE_TO_BAT)
			{
				if(totalBallsBowled <= 10)
				{
					if(CurrentMatchRuns >= 50)
					{
						Achievement.SharedInstance.UnLock(ACHIEVEMENTS.RAISE_TO_BAT);
						Check_RAISE_TO_BAT = false;
					}
				}
			}
			
			if(Check_QUICK_HITTER)
			{
				if(totalBallsBowled <= 20)
				{
					if(CurrentMatchRuns >= 50)
					{
						Achievement.SharedInstance.UnLock(ACHIEVEMENTS.QUICK_HITTER);
						Check_QUICK_HITTER = false;
					}
				}
			}
			
			if(Check_RUN_MACHINE)
			{
				if(totalBallsBowled <= 40 )
				{
					if(CurrentMatchRuns >= 100)
					{
						Achievement.SharedInstance.UnLock(ACHIEVEMENTS.RUN_MACHINE);
						Check_RUN_MACHINE = false;
					}
				}
			}
			
			if(isPlayerBatting && Check_MASTER_BLASTER)
			{
				if(totalBallsBowled <= 25 )
				{
					if(CurrentMatchRuns >= 100)
					{
						Achievement.SharedInstance.UnLock(ACHIEVEMENTS.MASTER_BLASTER);
						Check_MASTER_BLASTER = false;
					}
				}
			}
            
            // The run milestones are not guarded by isUnLock or a flag, so UnLock is called again
            // on every check once the total passes the threshold.
            if(CurrentMatchRuns >= 500)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.LITTLE_MASTER);
			}
			
			if(CurrentMatchRuns >= 2000)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BLADE_MASTER);
			}
			
            // This runs after the other batting checks, so GOD_OF_CRICKET can unlock in the same
            // call that unlocks the last of its four required achievements.
            if(Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.THUNDER_BLADE)
               && Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.RAISE_TO_BAT)
               &&
               Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.MASTER_BLASTER)
               && Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.BLADE_MASTER)
               )
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.GOD_OF_CRICKET);
			}
		}
		else
		{
            if (THE_DESOLATOR_overWicketCount >= 3)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_DESOLATOR);
                THE_DESOLATOR_overWicketCount = 0;
			}
            if (THE_WRECKING_BALL_overWicketCount >= 4)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_WRECKING_BALL);
                THE_WRECKING_BALL_overWicketCount = 0;
			}
			
			// checkForHatrick runs first, so HatrickCount is up to date before the two hat-trick
			// achievements read it.
			checkForHatrick();
			
			if(HatrickCount == 1 && Check_BATSMEN_DILEMMA)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BATSMEN_DILEMMA);
				Check_BATSMEN_DILEMMA = false;
			}
			
			if(HatrickCount == 2 && Check_BATSMEN_NIGHTMARE)
			{
				Achievement.SharedInstance.UnLock(ACHIEVEMENTS.BATSMEN_NIGHTMARE);
				Check_BATSMEN_NIGHTMARE = false;
			}
			
			// The wicket milestones test isUnLock before UnLock, so each one calls UnLock at most
			// once after it is reached.
			if(TournamentWicketCount >= 70)
			{
                if (!Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.MASTER_OF_THE_BALL))
				{
					Achievement.SharedInstance.UnLock(ACHIEVEMENTS.MASTER_OF_THE_BALL);
				}
			}
			
			if(TotalWicketCount >= 100)
			{
                if (!Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.WICKET_SLAYER))
				{
					Achievement.SharedInstance.UnLock(ACHIEVEMENTS.WICKET_SLAYER);
				}
			}
			
			if(TotalWicketCount >= 200)
			{
                if (!Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.WICKET_MASTER))
				{
					Achievement.SharedInstance.UnLock(ACHIEVEMENTS.WICKET_MASTER);
				}
			}
			
			if(TotalWicketCount >= 500)
			{
                if (!Achievement.SharedInstance.isUnLock(ACHIEVEMENTS.THE_GOLDEN_HAND))
				{
					Achievement.SharedInstance.UnLock(ACHIEVEMENTS.THE_GOLDEN_HAND);
				}
			}
		}
	}

	/// <summary>
	/// Works out runs still needed and legal balls left, then sets ReqRunRate only when balls
	/// remain, in a chase or in batting-only mode. Example: 5 overs, 2 done, 3 good balls gives (5
	/// - 2) * 6 - 3 = 15 balls left.
	/// </summary>
	public void CalculateRequiredRunRate()
	{
		runsRequireToWin = TargetRuns - CurrentMatchRuns ;
		ballsRemaining =  ((TotalOversToPlay - NoOfOversDone) * 6) - goodBallCnt;

		// Skipping the division when ballsRemaining is 0 avoids a divide-by-zero once the last
		// ball is bowled. ReqRunRate keeps its previous value in that case.
		if (ballsRemaining != 0 && (inningChange && isPlayerBatting || isBattingOnly))
		{
			ReqRunRate = (runsRequireToWin / ballsRemaining) * 6;
		}
	}

	/// <summary>
	/// Moves the match from the first innings to the second. The order of steps matters: the sides
	/// are swapped before ActivateBatsMen picks which batsman to show, and TargetRuns is taken from
	/// CurrentMatchRuns before the runs are cleared.
	/// </summary>
	public void SetInningEndVariables()
	{
		inningChange = true;
		// Flips the stored side and writes it back. A stored 0 gives isPlayerBatting true and
		// stores 1. Any non-zero value gives false and stores 0.
		isPlayerBatting = (PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting") == 0 ? 0 : 1) == 0;
        PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", isPlayerBatting ? 1 : 0);

		BowlerScript.SharedInstance.BowlerObject = null;
		BatsmanScript.SharedInstance.BatsmanObject = null;
		BatsmanScript.SharedInstance.RunnerObject = null;

		resetPowerUps ();
		BatsmanScript.SharedInstance.isBatsManOut = false;

		// The out-flag key depends on the GroupNormal pref: a key with DataPrefix when it is 1,
		// and a fixed key otherwise.
		if (PlayerPrefs.GetInt ("GroupNormal") == 1) {
			PlayerPrefs.SetInt (DataPrefix + "isBatsManOutSET", 0);
		} else {
			PlayerPrefs.SetInt ("WisBatsManOutSET", 0);
		}
		
		NoOfOversDone = 0;
		TotalGameExtras = 0;
		
		WicketCount = 0;
		RunRate = 0;
		
		NoOfBallsThrown = 0;
		goodBallCnt = 0;
		OverExtras = 0;


        THE_DESOLATOR_overWicketCount = 0;
        THE_WRECKING_BALL_overWicketCount = 0;
        sixHitCount_POWER_HITTER = 0;
        sixHitCount_ThunderBlade = 0;
        fourHitCount_serialHitter = 0;
        fourHitCount_BoundaryBlaster = 0;

        HatrickCount = 0;
        FourHatrickCount = 0;
        SixHatrickCount = 0;
        Temp4sHattrik = 0;
        Temp6sHattrik = 0;
		
		// This must come before CurrentMatchRuns is cleared below. Example: a first innings of 120
		// gives a target of 121, so 120 in the chase is the tie checked as TargetRuns - 1.
		TargetRuns = CurrentMatchRuns + 1;
		
		this.BallsTypeList.Clear ();
		this.WicketSequenceList.Clear ();
		this.FourSequenceList.Clear ();
		this.SixSequenceList.Clear ();
		this.RunsSequenceList.Clear ();
		
		CurrentMatchRuns = 0;

        isLeftSideBowler = true;
		BowlerSideChange = 0;

		// ActivateBatsMen also calls resetPlayers, which restarts the runner, bowler, fielders,
		// batsman, keeper and umpire for the new innings.
		setTeamTextures ();
		ActivateBatsMen ();

		Check_RAISE_TO_BAT = true;
		Check_QUICK_HITTER = true;
		Check_RUN_MACHINE = true;
		Check_MASTER_BLASTER = true;

		isDisplayHud  = false;
		
		isStartPlayingFunMode = false;
		GameManager.SharedInstance.selectBatsman = true;
        // The back camera view is used only when the player is batting and cameraCount is
        // non-zero. When the player is bowling it is always off.
        GameManager.SharedInstance.isBackview = (isPlayerBatting ? (GameManager.SharedInstance.cameraCount == 0 ? 0 : 1) : 0) == 1;

        // A tutorial is shown when its pref is still 0.
        showBowlingTutorial = PlayerPrefs.GetInt("showBowlingTutorial") == 0 ? true : false ;
        showBattingtutorial = PlayerPrefs.GetInt("showBattingtutorial") == 0 ? true : false;
        showFunModeTutorial = PlayerPrefs.GetInt("showFunModeTutorial") == 0 ? true : false;

        setCurrentInGameStateTo (INGAME_STATES.START_BATSMAN_SELECT_SCREEN);
	}
	
	/// <summary>
	/// Called after a ball to decide whether the innings or the match is over. It does nothing at
	/// all in fun mode, and NUKER is only checked outside fun mode. The mode branches are tested in
	/// order: batting-and-bowling, then story ("S") or challenge ("C") by the DataPrefix pref, then
	/// batting-only or bowling-only.
	/// </summary>
	public void CheckGameStatus()
	{
		if(GameManager.SharedInstance.isFunMode)
		{
			return;
		}
		else
		{
			if (!isPlayerBatting) 
			{
				// NUKER needs the opponent bowled out for 10 to 20 runs while the player bowls.
				if(CurrentMatchRuns >= 10 && CurrentMatchRuns <= 20 && WicketCount >= 10)
				{
					Achievement.SharedInstance.UnLock(ACHIEVEMENTS.NUKER);
				}
			}
		}
		
		if(isBattingBowling)
		{
			// In the first innings a full over count or ten wickets ends the innings. In the
			// second innings, reaching TargetRuns also ends it, and CheckGameDecision settles the
			// result.
			if (!inningChange) 
			{
				if (NoOfOversDone == TotalOversToPlay || WicketCount >= 10)
				{
					Effects.SharedInstance.DisplayEffect(EFFECTS.NONE);
					
					GameStates.SetCurrent_State_TO(GAME_STATE.INNINGS_END);
					setCurrentInGameStateTo(INGAME_STATES.INNING_END);
				}
			}
			else if (inningChange) 
			{
				if (NoOfOversDone == TotalOversToPlay || WicketCount >= 10 || CurrentMatchRuns >= TargetRuns)
				{
					CheckGameDecision();
				}
			}
		}
		else if(PlayerPrefs.GetString("DataPrefix") == "S")
		{
			Debug.Log("Check for Game Status in Story Mode");
			CheckFor_StoryObjectives();

			// Once GameManager.btnClickCount reaches 3, the story decision is made at once,
			// whatever the objectives or overs.
			if(GameManager.SharedInstance.btnClickCount >= 3)
			{
				Debug.LogError(" Decision 1 "+ GameManager.SharedInstance.btnClickCount);
				if(SharedInstance != null)
				{
					SharedInstance.CheckStoryGameDecision();
				}
			}
			
			else if (NoOfOversDone == TotalOversToPlay || CurrentMatchRuns >= TargetRuns || (Story_Objective_1 && Story_Objective_2))
			{
				if (!(SharedInstance.isPlayerBatting && (NoOfOversDone != TotalOversToPlay && CurrentMatchRuns < TargetRuns)))
				{
					CheckStoryGameDecision();
				}
				else
				{
					CheckStoryGameDecision();
				}
			}		
		}
		else if(PlayerPrefs.GetString("DataPrefix") == "C")
		{
			Debug.Log("Check for Game Status in Challenge Mode");
			
			// The challenge objectives are refreshed before the end check, so
			// CheckChallengeGameDecision reads the flags as they stand after this ball.
			if(GameManager.SharedInstance.isBattingChallenge)
			{
				CheckFor_BattingChallengeObjectives();
				if (NoOfOversDone == TotalOversToPlay || CurrentMatchRuns >= TargetRuns)
				{
					if(WicketCount >= 10)
					{
						CheckChallengeGameDecision();
					}
					else
					{
						CheckChallengeGameDecision();
					}

				}
			}
			else
			{
				Debug.Log("In Here to check");
				CheckFor_BowlingChallengeObjectives();
				if (NoOfOversDone == TotalOversToPlay || CurrentMatchRuns >= TargetRuns)
				{
					Debug.Log("In Here to check 1111");
					if(BowlingChallenge_HitCount <= 10)
					{
						Debug.Log("In Here to check 2222");
						CheckChallengeGameDecision();
					}
					else
					{
						Debug.Log("In Here to check 3333");
						CheckChallengeGameDecision();
					}
				}
				else
				{
					Debug.Log("In Here to check else");
				}
			}
		}
		else if(isBattingOnly || isBowlingOnly)
		{
			if (NoOfOversDone == TotalOversToPlay || WicketCount >= 10 || CurrentMatchRuns >= TargetRuns)
			{
				Debug.Log("In Here");

				CheckGameDecision();
			}
			else
			{}
        }
	}
	
	/// <summary>
	/// Adds a fixed reward keyed on match length: 3, 5, 10 or 20 overs. A full batting-and-bowling
	/// match pays 300/500/1000/2000, and a single-discipline match pays 150/300/500/1000. Any other
	/// over count adds nothing.
	/// </summary>
	void calculateCoinsEarned()
	{
		if(isBattingBowling)
		{
			switch(TotalOversToPlay)
			{
			case 3:
				GameManager.SharedInstance.updateTotalcoinsEarned(300);
				break;
				
			case 5:
				GameManager.SharedInstance.updateTotalcoinsEarned(500);
				break;
				
			case 10:
				GameManager.SharedInstance.updateTotalcoinsEarned(1000);
				break;
				
			case 20:
				GameManager.SharedInstance.updateTotalcoinsEarned(2000);
				break;
			}
		}
		else
		{
			switch(TotalOversToPlay)
			{
			case 3:
				GameManager.SharedInstance.updateTotalcoinsEarned(150);
				break;
				
			case 5:
				GameManager.SharedInstance.updateTotalcoinsEarned(300);
				break;
				
			case 10:
				GameManager.SharedInstance.updateTotalcoinsEarned(500);
				break;
				
			case 20:
				GameManager.SharedInstance.updateTotalcoinsEarned(1000);
				break;
			}
		}
	}
	
	public void stopCrowdSounds()
	{

	}

	/// <summary>
	/// Sets the result flags and copies them into GameManager, then goes to MATCH_END. Unlike
	/// CheckGameDecision, it has no MatchEnd guard, pays no coins and plays no result sound.
	/// </summary>
	public void CheckForWeekly()
	{
		if(isPlayerBatting)
		{
			if(CurrentMatchRuns < TargetRuns)
			{
				if (NoOfOversDone >= TotalOversToPlay || WicketCount >= 10)
				{
					isPlayerTeamWin = false;
				}
			}
		}
		
		// Equal scores give a tie because TargetRuns is one more than the first-innings total. The
		// tie flag clears isPlayerTeamWin.
		if(CurrentMatchRuns == TargetRuns - 1) // MATCH TIE STATUS
		{
			isMatchDraw = true;
			isPlayerTeamWin = false;
		}
		else
		{
			isMatchDraw = false;
		}


		stopCrowdSounds();

		GameManager.SharedInstance.isMatchDraw = isMatchDraw;
		GameManager.SharedInstance.isPlayerTeamWin = isPlayerTeamWin;
		GameManager.SharedInstance.isPlayerBatting = isPlayerBatting;
		GameManager.SharedInstance.isBattingOnly = isBattingOnly;
		GameManager.SharedInstance.isBowlingOnly = isBowlingOnly;
		GameManager.SharedInstance.isBattingBowling = isBattingBowling;
		GameManager.SharedInstance.CurrentMatchRuns = CurrentMatchRuns;
		GameManager.SharedInstance.TargetRuns = TargetRuns;
		GameManager.SharedInstance.WicketCount = WicketCount;
		GameManager.SharedInstance.CurrentCoinsEarned = CurrentCoinsEarned;

		GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);
		setCurrentInGameStateTo (INGAME_STATES.MATCH_END);
	}
	
	/// <summary>
	/// Settles a normal match once. MatchEnd is set first, so repeated calls from CheckGameStatus
	/// after the last ball do nothing more. Coins are paid from the win checks, before the tie rule
	/// runs.
	/// </summary>
	public void CheckGameDecision()
	{
		if(!MatchEnd)
		{
			MatchEnd = true;
		    

			if(isPlayerBatting)
			{
				// A chasing player wins on reaching TargetRuns.
				if(CurrentMatchRuns >= TargetRuns && NoOfOversDone <= TotalOversToPlay && WicketCount <= 10)
				{
					isPlayerTeamWin = true;
					calculateCoinsEarned();
				}
			}
		
			// A bowling win holds the opponent below a tie when their overs run out or ten wickets
			// fall.
			if(!isPlayerBatting)
			{
				if(CurrentMatchRuns < TargetRuns - 1)
				{
					if(NoOfOversDone == TotalOversToPlay || WicketCount >= 10)
					{
						isPlayerTeamWin = true;
						calculateCoinsEarned();
					}
				}
			}
			
			// A chasing player loses if short of the target when the overs run out or ten wickets
			// fall.
			if(isPlayerBatting)
			{
				if(CurrentMatchRuns < TargetRuns)
				{
					if (NoOfOversDone >= TotalOversToPlay || WicketCount >= 10)
					{
						isPlayerTeamWin = false;
					}
				}
			}
			
			// This is the same tie rule as in CheckForWeekly. It is applied after the win checks,
			// which pay no coins for a tie.
			if(CurrentMatchRuns == TargetRuns - 1) // MATCH TIE STATUS
			{
				isMatchDraw = true;
				isPlayerTeamWin = false;
			}
			else
			{
				isMatchDraw = false;
			}

            stopCrowdSounds();

			GameManager.SharedInstance.isMatchDraw = isMatchDraw;
			GameManager.SharedInstance.isPlayerTeamWin = isPlayerTeamWin;
			GameManager.SharedInstance.isPlayerBatting = isPlayerBatting;
			GameManager.SharedInstance.isBattingOnly = isBattingOnly;
			GameManager.SharedInstance.isBowlingOnly = isBowlingOnly;
			GameManager.SharedInstance.isBattingBowling = isBattingBowling;
			GameManager.SharedInstance.CurrentMatchRuns = CurrentMatchRuns;
			GameManager.SharedInstance.TargetRuns = TargetRuns;
			GameManager.SharedInstance.WicketCount = WicketCount;
			GameManager.SharedInstance.CurrentCoinsEarned = CurrentCoinsEarned;
			
			// Commentary is stopped on the transforms it plays from (ball, keeper or umpire), so
			// each StopSound must use the same transform as its play call.
			MySound.StopSound(SOUND_CLIP.COMMENTARY_OUT_ONE,BallScript.SharedInstance.transform);
			MySound.StopSound(SOUND_CLIP.COMMENTARY_OUT_TWO,BallScript.SharedInstance.transform);
			MySound.StopSound(SOUND_CLIP.COMMENTARY_RUN_OUT,WicketKeeper.SharedInstance.transform);
			MySound.StopSound(SOUND_CLIP.COMMENTARY_CATCHOUT,BallScript.SharedInstance.transform);
			
			MySound.StopSound(SOUND_CLIP.COMMENTARY_FOUR_ONE,BallScript.SharedInstance.transform);
			MySound.StopSound(SOUND_CLIP.COMMENTARY_SIX_ONE,BallScript.SharedInstance.transform);
			MySound.StopSound(SOUND_CLIP.COMMENTARY_FREE_HIT,Umpire.SharedInstance.transform);
			MySound.StopSound(SOUND_CLIP.COMMENTARY_WIDE,Umpire.SharedInstance.transform);
			MySound.StopSound(SOUND_CLIP.COMMENTARY_NO_BALL,Umpire.SharedInstance.transform);
            MySound.StopSound(SOUND_CLIP.INGAME_CROWD_MUSIC, transform);
            
            // Exactly one result sound plays: a tie takes priority over the win and loss flags.
            if (isPlayerTeamWin && !isMatchDraw)
			{
				Debug.Log("Win");
                MySound.playSound(SOUND_CLIP.YOU_WIN, Camera.main.transform, false);
				
				MySound.setVolume(1);
			}
			else if (!isPlayerTeamWin && !isMatchDraw)
			{
                Debug.Log("LOSE");
                MySound.playSound(SOUND_CLIP.YOU_LOST, Camera.main.transform, false);
				
				MySound.setVolume(1);
			}
			else
			{
				Debug.Log("TIE");
                MySound.playSound(SOUND_CLIP.YOU_TIE, Camera.main.transform, false);
				MySound.setVolume(1);
			}

			GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);
			setCurrentInGameStateTo (INGAME_STATES.MATCH_END);
		}
	}
	
	/// <summary>
	/// A story win needs both story objectives. isMatchDraw is not set here, so it keeps whatever
	/// value it had before. The result is copied to GameManager and sounds are handled as in
	/// CheckGameDecision. This method has no MatchEnd guard, so each call repeats the end-of-match
	/// sequence.
	/// </summary>
	public void CheckStoryGameDecision()
	{
		if(Story_Objective_1 && Story_Objective_2)
		{
			isPlayerTeamWin = true;
		}
		else
		{
			isPlayerTeamWin = false;
		}
		
		{
			stopCrowdSounds();
		}
		
		GameManager.SharedInstance.isMatchDraw = isMatchDraw;
		GameManager.SharedInstance.isPlayerTeamWin = isPlayerTeamWin;
		GameManager.SharedInstance.isPlayerBatting = isPlayerBatting;
		GameManager.SharedInstance.isBattingOnly = isBattingOnly;
		GameManager.SharedInstance.isBowlingOnly = isBowlingOnly;
		GameManager.SharedInstance.isBattingBowling = isBattingBowling;
		GameManager.SharedInstance.CurrentMatchRuns = CurrentMatchRuns;
		GameManager.SharedInstance.TargetRuns = TargetRuns;
		GameManager.SharedInstance.WicketCount = WicketCount;
		GameManager.SharedInstance.CurrentCoinsEarned = CurrentCoinsEarned;
		
		MySound.StopSound(SOUND_CLIP.COMMENTARY_OUT_ONE,BallScript.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_OUT_TWO,BallScript.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_RUN_OUT,WicketKeeper.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_CATCHOUT,BallScript.SharedInstance.transform);
		
		MySound.StopSound(SOUND_CLIP.COMMENTARY_FOUR_ONE,BallScript.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_SIX_ONE,BallScript.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_FREE_HIT,Umpire.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_WIDE,Umpire.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_NO_BALL,Umpire.SharedInstance.transform);

		StopAllCommentary ();

		if (isPlayerTeamWin && !isMatchDraw)
		{
			Debug.Log("Win");
            MySound.playSound(SOUND_CLIP.YOU_WIN, Camera.main.transform, false);
			MySound.setVolume(1);
		}
		else if (!isPlayerTeamWin && !isMatchDraw)
		{
            Debug.Log("LOSE");
            MySound.playSound(SOUND_CLIP.YOU_LOST, Camera.main.transform, false);
			MySound.setVolume(1);
		}
		else
		{
			Debug.Log("TIE");
            MySound.playSound(SOUND_CLIP.YOU_TIE, Camera.main.transform, false);
			MySound.setVolume(1);
		}
		
		GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);
		setCurrentInGameStateTo (INGAME_STATES.MATCH_END);
	}
	
	/// <summary>
	/// A batting challenge needs the main objective and both batting objectives. A bowling
	/// challenge needs the bowling main objective and the first bowling objective. The rest follows
	/// the story decision path.
	/// </summary>
	public void CheckChallengeGameDecision()
	{
		if (isPlayerBatting) {
			if (Challenge_Main_Objective && Challenge_Batting_Objective_1 && Challenge_Batting_Objective_2) {
				isPlayerTeamWin = true;
			} else {
				isPlayerTeamWin = false;
			}
		} else {
			if (Challenge_Bowling_Main_Objective && Challenge_Bowling_Objective_1) {
				isPlayerTeamWin = true;
			} else {
				isPlayerTeamWin = false;
			}
		}

		{
			stopCrowdSounds();
		}
		
		GameManager.SharedInstance.isMatchDraw = isMatchDraw;
		GameManager.SharedInstance.isPlayerTeamWin = isPlayerTeamWin;
		GameManager.SharedInstance.isPlayerBatting = isPlayerBatting;
		GameManager.SharedInstance.isBattingOnly = isBattingOnly;
		GameManager.SharedInstance.isBowlingOnly = isBowlingOnly;
		GameManager.SharedInstance.isBattingBowling = isBattingBowling;
		GameManager.SharedInstance.CurrentMatchRuns = CurrentMatchRuns;
		GameManager.SharedInstance.TargetRuns = TargetRuns;
		GameManager.SharedInstance.WicketCount = WicketCount;
		GameManager.SharedInstance.CurrentCoinsEarned = CurrentCoinsEarned;
		
		MySound.StopSound(SOUND_CLIP.COMMENTARY_OUT_ONE,BallScript.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_OUT_TWO,BallScript.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_RUN_OUT,WicketKeeper.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_CATCHOUT,BallScript.SharedInstance.transform);
		
		MySound.StopSound(SOUND_CLIP.COMMENTARY_FOUR_ONE,BallScript.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_SIX_ONE,BallScript.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_FREE_HIT,Umpire.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_WIDE,Umpire.SharedInstance.transform);
		MySound.StopSound(SOUND_CLIP.COMMENTARY_NO_BALL,Umpire.SharedInstance.transform);

		StopAllCommentary ();

        if (isPlayerTeamWin && !isMatchDraw)
		{
			Debug.Log("Win");
            MySound.playSound(SOUND_CLIP.YOU_WIN, Camera.main.transform, false);
			MySound.setVolume(1);
		}
		else if (!isPlayerTeamWin && !isMatchDraw)
		{
            Debug.Log("LOSE");
            MySound.playSound(SOUND_CLIP.YOU_LOST, Camera.main.transform, false);
			MySound.setVolume(1);
		}
		else
		{
			Debug.Log("TIE");
            MySound.playSound(SOUND_CLIP.YOU_TIE, Camera.main.transform, false);
			MySound.setVolume(1);
		}
		
		GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);
		setCurrentInGameStateTo (INGAME_STATES.MATCH_END);
	}
	
	/// <summary>
	/// Waits about six seconds, then sets GAME_DECISION and clears CoroutineCalled so the wait can
	/// be started again.
	/// </summary>
	IEnumerator GoMainMenu()
	{
		yield return new WaitForSeconds(6.217f);
		GameStates.SetCurrent_State_TO(GAME_STATE.GAME_DECISION);
		CoroutineCalled = false;
	}

	/// <summary>
	/// Schedules a state change after sec seconds. Setting stopCoroutine to true during the wait
	/// cancels it. Each new call resets stopCoroutine to false, which also re-arms any earlier
	/// delay still waiting.
	/// </summary>
	public void setCurrentInGameStateAfter(INGAME_STATES state, float sec)
	{
		stopCoroutine = false;
        StartCoroutine(setCurrentInGameStateAfterDelay(state, sec));
	}
	
	IEnumerator setCurrentInGameStateAfterDelay(INGAME_STATES state, float sec)
	{
		yield return new WaitForSeconds(sec);
		// Taken together, the state is applied only when stopCoroutine is still false at the end
		// of the wait. The fun-mode clause also needs !stopCoroutine, so it adds no other case.
		if (!stopCoroutine || (GameManager.SharedInstance.isFunMode && state != currentState && !stopCoroutine))
		{
			setCurrentInGameStateTo (state);
		}
	}

	//====================================================

	public void ActivateNearFielder()
	{
		// Linear search for the fielder nearest the ball, skipping empty slots and any fielder
		// that has a Bowler set.
		float min = Mathf.Infinity;
		int index = -1;
		for(int i = 0; i < Fielders.Length; i++)
		{
			if(Fielders[i] != null && Fielders[i].Bowler == null)
			{
				float dist = Vector3.Distance(Fielders[i].transform.position, BallScript.SharedInstance.transform.position);
				if(dist < min)
				{
					min = dist;
					index = i;
				}
			}
		}
		// The active flag changes only when the nearest fielder changes. The previous one is
		// switched off first, so at most one fielder is active. FielderIndexPrev of -1 means none
		// is active yet.
		if(FielderIndexPrev != index)
		{
			if(FielderIndexPrev != -1)
			{
				Fielders[FielderIndexPrev].activate = false;
			}
			FielderIndexPrev = index;
			Fielders[index].activate = true;
		}
	}

	/// <summary>
	/// Gives each non-bowler fielder the next child position of the chosen layout, in slot order,
	/// then starts every fielder. FieldingPositions holds left-handed layouts in its first half and
	/// the rest in its second half. Example: 6 layouts, FieldingIndex 1 and a right-handed batsman
	/// gives layout 4.
	/// </summary>
	public void spawnFielders()
	{
		for(int i = 0, countPos = 0; i < Fielders.Length; i ++)
		{
			if(Fielders[i] != null) 
			{
				if(Fielders[i].Bowler == null) 
				{
					// countPos goes up only for fielders that get a position. This keeps child
					// indices consecutive when the bowler's slot is skipped.
					Fielders[i].IdlePosition = FieldingPositions[BatsmanScript.SharedInstance.batsManType == BATSMAN_TYPE.LH_BATSMAN ? FieldingIndex : 
						FieldingIndex + FieldingPositions.Length / 2].GetChild(countPos++).position;
				}
				Fielders[i].StartFielder();
			}
		}
	}
	
	public void OffFielderColliders()
	{
	}
	
	/// <summary>
	/// Disables each fielder's CharacterController. Nothing here turns them back on.
	/// </summary>
	public void OffFielderCharacterController()
	{
		for(int i = 0; i < Fielders.Length; i ++)
		{
			if(Fielders[i] != null) 
			{
				Fielders[i].transform.GetComponent<CharacterController>().enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Restarts every player for a new ball or innings. Fielding is deactivated and
	/// FielderIndexPrev reset before spawnFielders, so ActivateNearFielder starts with no active
	/// fielder.
	/// </summary>
	void resetPlayers()
	{

		if (Runner.SharedInstance != null)
		{
			Runner.SharedInstance.StartRunner();
		}
		
		if (BowlerScript.SharedInstance != null)
		{
			BowlerScript.SharedInstance.StartBowler();
		}
		
		Fielder.fieldingActivated = false;
		FielderIndexPrev = -1; spawnFielders();

		if (BatsmanScript.SharedInstance != null)
		{
			BatsmanScript.SharedInstance.StartBatsMan();
		}
		
		if (WicketKeeper.SharedInstance != null)
		{
			WicketKeeper.SharedInstance.StartWicketKeeper();
		}

		Umpire.SharedInstance.UmpireStart ();
	}
	
	/// <summary>
	/// Shows the player's or the opponent's right-handed batsman model according to
	/// isPlayerBatting, so isPlayerBatting must already be updated before this is called. It then
	/// resets all players.
	/// </summary>
	void ActivateBatsMen()
	{
		if (isPlayerBatting)
		{
			playerBatsMan_RH.gameObject.SetActive(true);
			OpponentBatsMan_RH.gameObject.SetActive(false);
		}
		else
		{
			playerBatsMan_RH.gameObject.SetActive(false);
			OpponentBatsMan_RH.gameObject.SetActive(true);
		}
		
		resetPlayers();
	}

	/// <summary>
	/// Clears all six power-up flags so none carries over into the next innings.
	/// </summary>
	void resetPowerUps()
	{
		if(use_Power_BatMadUmpire)
		{
			use_Power_BatMadUmpire = false;
		}
		if(use_Power_VampireBatsMan)
		{
			use_Power_VampireBatsMan = false;
		}
		if(use_Power_SpringBat)
		{
			use_Power_SpringBat = false;
		}
		if(use_Power_BallMadUmpire)
		{
			use_Power_BallMadUmpire = false;
		}
		if(use_Power_FireBall)
		{
			use_Power_FireBall = false;
		}
		if(use_Power_SpeedBall)
		{
			use_Power_SpeedBall = false;
		}
	}
}
