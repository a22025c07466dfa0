/*
 * Settles a finished match into the player's coin, run and level totals, and saves or restores an
 * interrupted match through PlayerPrefs. GetBatCoins and GetTotalRuns credit coins and runs from
 * the match flags, and SetGameLevel maps Total_Runs onto a level from 1 to 15. On exit,
 * OnApplicationKill marks a resume prompt for the current mode and calls SaveData, which writes
 * settings and each team member as one dash-joined record; GetData reads those records back by
 * position and loads the game scene. The two popups either resume through GetData or reset the
 * match, first folding any unsettled runs into the totals when CoinsAdded is zero. Most keys carry
 * DataPrefix, which the code compares with "H" and "T" and otherwise treats as a quick match, so
 * each mode keeps its own saved match.
 */
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Picks the run multiplier from the owned-bat flags. The checks run in order and do not stop
	/// early, so the highest-numbered bat stored as the exact text "true" wins: with Bat0 and Bat2
	/// both "true" the result is multiplier 8, BatNo 2. If no flag matches, both fields keep their
	/// previous values.
	/// </summary>
	public void GetBatIcon()
	{
		if (Bat0.Equals ("true")) {
			BatPowerMultiplier = 2;
			BatNo = 0;
		}
		if (Bat1.Equals ("true")) {
			BatPowerMultiplier = 4;
			BatNo = 1;
		}
		if (Bat2.Equals ("true")) {
			BatPowerMultiplier = 8;
			BatNo = 2;
		}
	}
    /// <summary>
    /// Credits the match payout to Total_Coins, using the same bat selection as GetBatIcon for the
    /// multiplier. The stake comes from the prefixed BetValue key. A draw returns only the stake, a
    /// loss adds nothing, and a win pays double the stake plus runs times the multiplier.
    /// </summary>
    public void GetBatCoins()
	{
		if (Bat0.Equals ("true")) {
			BatPowerMultiplier =	2;
			BatNo = 0;
		}
        if (Bat1.Equals("true")){
			BatPowerMultiplier = 4;
			BatNo = 1;
		}
        if (Bat2.Equals("true")){
			BatPowerMultiplier = 8;
			BatNo = 2;
		}
            
        // Tournament rounds at index 4 or later pay a flat 1000 bonus and a star on a win; earlier
        // rounds and non-tournament matches use the plain win formula below.
        if (isPlayingTournament)
        {
            if (isMatchDraw)
                Total_Coins = Total_Coins + PlayerPrefs.GetInt(DataPrefix + "BetValue");
            else if (isPlayerTeamWin && !isMatchDraw && playerTournamentRoundIndex >= 4)
            {
                // This late-round formula uses CurrentMatchRuns whether or not the player batted.
                // Example: stake 500, 80 runs, multiplier 4 gives 1000 + 320 + 1000 = 2320 coins.
                Total_Coins += ((PlayerPrefs.GetInt(DataPrefix + "BetValue") * 2)
                    + (CurrentMatchRuns * BatPowerMultiplier) + 1000);
				StarCount ++;
            }
            else if (isPlayerTeamWin && !isMatchDraw)
            {
                // When batting, the reward scales with runs scored; when bowling it scales with
                // the gap TargetRuns minus CurrentMatchRuns. Example: stake 500, target 150, 120
                // scored, multiplier 4 gives 1000 + 30 × 4 = 1120.
                if (isPlayerBatting)

                    Total_Coins += ((PlayerPrefs.GetInt(DataPrefix + "BetValue") * 2)
                        + (CurrentMatchRuns * BatPowerMultiplier));
                else
                    Total_Coins += ((PlayerPrefs.GetInt(DataPrefix + "BetValue") * 2)
							+ ((TargetRuns - CurrentMatchRuns) * BatPowerMultiplier));

            }
            else
            {

            }
        }
        else
        {
            if (isMatchDraw)
                Total_Coins = Total_Coins + PlayerPrefs.GetInt(DataPrefix + "BetValue");
            else if (isPlayerTeamWin && !isMatchDraw)
            {
                if (isPlayerBatting)
                    Total_Coins += ((PlayerPrefs.GetInt(DataPrefix + "BetValue") * 2)
                        + (CurrentMatchRuns * BatPowerMultiplier));
                else
                    Total_Coins += ((PlayerPrefs.GetInt(DataPrefix + "BetValue") * 2)
							+ ((TargetRuns - CurrentMatchRuns) * BatPowerMultiplier));

            }
        }


        // The new total is written to the same key that ResetMatchData and Sure_Quit_Popup later
        // read as the settled coin balance, then read back so the field matches what is stored.
        PlayerPrefs.SetInt("Initial_coin", Total_Coins);
        Total_Coins = PlayerPrefs.GetInt("Initial_coin");
        
        if (PlayerPrefs.GetInt("CurrentRewardCoins") >= PlayerPrefs.GetInt("ToEarnRewardMoney") 
            && PlayerPrefs.GetInt("ToEarnRewardMoney") > 0)
        {
        }
    }

    /// <summary>
    /// Adds this match's runs to the career total according to the play mode, stores it under
    /// Total_Runs, and awards a star while the total is above 5000. The star check runs on every
    /// call, so each later call past that threshold adds another star. A bowling-only match adds no
    /// runs.
    /// </summary>
    public void GetTotalRuns()
    {
        if (isBattingOnly)
        {
            Total_Runs += CurrentMatchRuns;
        }
        else if (isBowlingOnly)
        {

        }
        else if (isBattingBowling)
        {
            GetTotalRuns_isBattingBowling();
        }
        PlayerPrefs.SetInt("Total_Runs", Total_Runs);

		if(Total_Runs >5000){
			StarCount ++;
		}

    }
    /// <summary>
    /// Batting credits the runs actually scored. Bowling credits TargetRuns minus one, so a target
    /// of 150 adds 149 runs whatever the opponent scored.
    /// </summary>
    public void GetTotalRuns_isBattingBowling()
    {
        if (isPlayerBatting)
        {
            Total_Runs += CurrentMatchRuns;
        }
        else
        {
            Total_Runs += (TargetRuns - 1);
        }
    }

    /// <summary>
    /// Maps Total_Runs to a level from 1 to 15. Bands are 100 runs wide up to 500, 200 wide up to
    /// 1500, then 300 wide up to 2700, and everything from 2700 upward is level 15. Example: 950
    /// runs falls in 900 to 1099, giving level 8; a negative total gives level 1.
    /// </summary>
    public void SetGameLevel()
    {
        if (Total_Runs < 100)
        {
            Total_level = 1;
        }
        else if (Total_Runs >= 100 && Total_Runs < 200)
        {
            Total_level = 2;
        }
        else if (Total_Runs >= 200 && Total_Runs < 300)
        {
            Total_level = 3;
        }
        else if (Total_Runs >= 300 && Total_Runs < 400)
        {
            Total_level = 4;
        }
        else if (Total_Runs >= 400 && Total_Runs < 500)
        {
            Total_level = 5;
        }
        else if (Total_Runs >= 500 && Total_Runs < 700)
        {
            Total_level = 6;
        }
        else if (Total_Runs >= 700 && Total_Runs < 900)
        {
            Total_level = 7;
        }
        else if (Total_Runs >= 900 && Total_Runs < 1100)
        {
            Total_level = 8;
        }
        else if (Total_Runs >= 1100 && Total_Runs < 1300)
        {
            Total_level = 9;
        }
        else if (Total_Runs >= 1300 && Total_Runs < 1500)
        {
            Total_level = 10;
        }
        else if (Total_Runs >= 1500 && Total_Runs < 1800)
        {
            Total_level = 11;
        }
        else if (Total_Runs >= 1800 && Total_Runs < 2100)
        {
            Total_level = 12;
        }
        else if (Total_Runs >= 2100 && Total_Runs < 2400)
        {
            Total_level = 13;
        }
        else if (Total_Runs >= 2400 && Total_Runs < 2700)
        {
            Total_level = 14;
        }
        else if (Total_Runs >= 2700)
        {
            Total_level = 15;
        }
    }

    #region Data Saving Methods

    /// <summary>
    /// Writes the settings, coins, runs, owned bats and the whole current match to PlayerPrefs so
    /// GetData can rebuild it later. Some values are copied from unsuffixed keys into their SET
    /// keys rather than taken from fields. It ends by recomputing Total_level, which is not itself
    /// stored here.
    /// </summary>
    private void SaveData()
    {
        PlayerPrefs.SetInt("soundONSET", soundCount);
        PlayerPrefs.SetInt("cameraCountSET", cameraCount);
        PlayerPrefs.SetInt("controlCountSET",controlCount);
        PlayerPrefs.SetInt("commentaryONSET", commentraryCount);
        PlayerPrefs.SetInt("Initial_coin", Total_Coins);
        PlayerPrefs.SetInt("PowerUp", Total_PowerUp);
        PlayerPrefs.SetInt("Total_Runs", Total_Runs);
        PlayerPrefs.SetString("Bat0", Bat0);
        PlayerPrefs.SetString("Bat1", Bat1);
        PlayerPrefs.SetString("Bat2", Bat2);
        PlayerPrefs.SetInt(DataPrefix + "playerTeamIndexSET",
							PlayerPrefs.GetInt(DataPrefix + "playerTeamIndex"));
        PlayerPrefs.SetInt(DataPrefix + "opponentTeamIndexSET", 
							PlayerPrefs.GetInt(DataPrefix + "opponentTeamIndex"));
        PlayerPrefs.SetInt(DataPrefix + "GroundIndexSET", GroundIndex);
        PlayerPrefs.SetInt(DataPrefix + "DifficultyIndexSET", DifficultyIndex);
        // Stored as 0 or 1 under an unprefixed key, while GetData reads fun mode from
        // "isFunModeSET", which OnApplicationKill sets.
        PlayerPrefs.SetInt("isFunMode", System.Convert.ToInt32(isFunMode));
        PlayerPrefs.SetInt(DataPrefix + "BatsmanIndexSET", BatsManIndex);
        PlayerPrefs.SetInt(DataPrefix + "RunnerIndexSET", RunnerIndex);     
        PlayerPrefs.SetInt(DataPrefix + "BowlerIndexSET", BowlerIndex);
        PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 0);
        PlayerPrefs.SetInt("IPLisPlaying_IPLSET", 0);

        // Each player becomes 26 fields joined by '-', in a fixed order that GetData indexes by
        // position (runs at 2, name at 10, bowling type at 15, bowler availability at 25). Any
        // field whose text contains '-', such as a name, shifts every later position. Bools are
        // written as "True" or "False", which bool.Parse reads back, and the bowling type as its
        // enum name.
        for (int i = 0; i < PlayerTeam.Count; i++)
        {
            string specificPlayerDetails = PlayerTeam[i].batsManType + "-"
                + PlayerTeam[i].PlayerId + "-"
                + PlayerTeam[i].BatsmanRuns + "-"
                + PlayerTeam[i].Centuries + "-"
                + PlayerTeam[i].Half_Centuries + "-"
                + PlayerTeam[i].Fours + "-"
                + PlayerTeam[i].Sixes + "-"
                + PlayerTeam[i].BallsPlayed + "-"
                + PlayerTeam[i].isOut + "-"
                + PlayerTeam[i].isAvailable + "-"
                + PlayerTeam[i].Name + "-"
                + PlayerTeam[i].outStatus + "-"
                + PlayerTeam[i].BatsmanTypeLabel + "-"
                + PlayerTeam[i].Run_Rate + "-"
                + PlayerTeam[i].isRightHanded_Batsman + "-"
                + PlayerTeam[i].BowlerBowlingType + "-"
                + PlayerTeam[i].BowlerBowlingTypeLabel + "-"
                + PlayerTeam[i].Wickets + "-"
                + PlayerTeam[i].Maidens + "-"
                + PlayerTeam[i].BowlerExtras + "-"
                + PlayerTeam[i].BowlerRuns + "-"
                + PlayerTeam[i].goodBallsThrown + "-"
                + PlayerTeam[i].Overs + "-"
                + PlayerTeam[i].Bowler_average + "-"
                + PlayerTeam[i].OverCount + "-"
                + PlayerTeam[i].isBowlerAvailable;
            // The key uses PlayerId, while GetData reads keys by list index, so a record is found
            // again only when PlayerId equals the player's position in the list.
            PlayerPrefs.SetString( DataPrefix + "player" + PlayerTeam[i].PlayerId, specificPlayerDetails);
        }

        for (int i = 0; i < OpponentTeam.Count; i++)
        {
            string specificPlayerDetails = OpponentTeam[i].batsManType + "-"
                + OpponentTeam[i].PlayerId + "-"
                + OpponentTeam[i].BatsmanRuns + "-"
                + OpponentTeam[i].Centuries + "-"
                + OpponentTeam[i].Half_Centuries + "-"
                + OpponentTeam[i].Fours + "-"
                + OpponentTeam[i].Sixes + "-"
                + OpponentTeam[i].BallsPlayed + "-"
                + OpponentTeam[i].isOut + "-"
                + OpponentTeam[i].isAvailable + "-"
                + OpponentTeam[i].Name + "-"
                + OpponentTeam[i].outStatus + "-"
                + OpponentTeam[i].BatsmanTypeLabel + "-"
                + OpponentTeam[i].Run_Rate + "-"
                + OpponentTeam[i].isRightHanded_Batsman + "-"
                + OpponentTeam[i].BowlerBowlingType + "-"
                + OpponentTeam[i].BowlerBowlingTypeLabel + "-"
                + OpponentTeam[i].Wickets + "-"
                + OpponentTeam[i].Maidens + "-"
                + OpponentTeam[i].BowlerExtras + "-"
                + OpponentTeam[i].BowlerRuns + "-"
                + OpponentTeam[i].goodBallsThrown + "-"
                + OpponentTeam[i].Overs + "-"
                + OpponentTeam[i].Bowler_average + "-"
                + OpponentTeam[i].OverCount + "-"
                + OpponentTeam[i].isBowlerAvailable;
            PlayerPrefs.SetString(DataPrefix + "opponent" + OpponentTeam[i].PlayerId, specificPlayerDetails);
        }
        // Team sizes are stored alongside the records.
        PlayerPrefs.SetInt(DataPrefix + "PlayerCount", PlayerTeam.Count);
        PlayerPrefs.SetInt(DataPrefix + "OpponentCount", OpponentTeam.Count);
        PlayerPrefs.SetInt(DataPrefix + "OverChange", OverChange == true ? 1 : 0);
        SetGameLevel();
    }
    /// <summary>
    /// Restores an interrupted match from PlayerPrefs, rebuilds both teams, overlays their saved
    /// stats and then switches to the in-game state and scene. It is the resume path of both
    /// popups.
    /// </summary>
    public void GetData()
    {
        // Uses cameraCount as it already is in memory; this method does not load it.
        isBackview = cameraCount == 0 ? false : true;
        controlCount = PlayerPrefs.GetInt("controlCount");
        // The sound and commentary counts are inverted from their stored flags: a stored 0 gives a
        // count of 1, and any other value gives 0.
        soundCount = 0 == PlayerPrefs.GetInt("soundON") ? 1 : 0;
        commentraryCount = 0 == PlayerPrefs.GetInt("commentaryON") ? 1 : 0;

        Bat0 = PlayerPrefs.GetString("Bat0");
        Bat1 = PlayerPrefs.GetString("Bat1");
        Bat2 = PlayerPrefs.GetString("Bat2");
        // Load Data
        isBattingOnly = PlayerPrefs.GetInt(DataPrefix + "isBattingOnlySET") == 0 ? false : true;
        isBowlingOnly = PlayerPrefs.GetInt(DataPrefix + "isBowlingOnlySET") == 0 ? false : true;
        isBattingBowling = PlayerPrefs.GetInt(DataPrefix + "isBattingBowlingSET") == 0 ? false : true;
        isPlayerBatting = PlayerPrefs.GetInt(DataPrefix + "isPlayerBattingSET") == 0 ? false : true;
		OverChange = PlayerPrefs.GetInt(DataPrefix + "OverChange") == 1 ? true : false;
        // Mirrors the restored batting flag into the unsuffixed key, which OnApplicationKill
        // copies back into the SET key on the next exit.
        PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", isPlayerBatting == true ? 1 : 0);
        ResetBannerFlags();

        // Tournament mode is restored only when the saved flag is non-zero and DataPrefix is "T";
        // any other prefix forces it off.
        isPlayingTournament = PlayerPrefs.GetInt("isPlayingTournamentSET") == 0
                            || DataPrefix.Equals("T") == false ? false : true;
        //isBowlingOnly, isBattingOnly, isBattingBowling will be stored when the user quit game from match mode also
        //	and we are just restoring those setting without giving option.

        playerTeamIndex = PlayerPrefs.GetInt(DataPrefix + "playerTeamIndexSET");
        opponentTeamIndex = PlayerPrefs.GetInt(DataPrefix + "opponentTeamIndexSET");
        // Teams are first built from the saved quick-match indices; a tournament then replaces
        // both with its own indices before the stats are overlaid.
        PlayerTeam = GetTeamInfo(playerTeamIndex);
        OpponentTeam = GetTeamInfo(opponentTeamIndex);
        if (isPlayingTournament)
        {
            TournamentplayerTeamIndex = PlayerPrefs.GetInt("TournamentplayerTeamIndex");
            TournamentOppenentTeamIndex = PlayerPrefs.GetInt("TournamentOppenentTeamIndex");
            playerTeamIndex = TournamentplayerTeamIndex;
            opponentTeamIndex = TournamentOppenentTeamIndex;
            PlayerTeam = GetTeamInfo(playerTeamIndex);
            OpponentTeam = GetTeamInfo(opponentTeamIndex);
            setTournamentParameters();
        }
        // Fun mode is likewise restored only under prefix "H".
        isFunMode = PlayerPrefs.GetInt("isFunModeSET") == 0
                  || DataPrefix.Equals("H") == false ? false : true;
        BatsManIndex = PlayerPrefs.GetInt(DataPrefix + "BatsmanIndexSET");
        RunnerIndex = PlayerPrefs.GetInt(DataPrefix + "RunnerIndexSET");
        BowlerIndex = PlayerPrefs.GetInt(DataPrefix + "BowlerIndexSET");

        PlayerPrefs.SetInt("WisPlayingWeekly_TournamentSET", 0);
        PlayerPrefs.SetInt("IPLisPlaying_IPLSET", 0);
        // Rebuilds stats from the record at list index i, so the team built by GetTeamInfo must
        // have the same order and size as when saved. A record with fewer than 26 fields or a
        // non-numeric number field makes the indexing or parsing throw. Fields not parsed here,
        // such as centuries, labels and averages, keep the values GetTeamInfo gave.
        for (int i = 0; i < PlayerTeam.Count; i++)
        {
            string specificPlayerDetails = PlayerPrefs.GetString(DataPrefix + "player" + i);
            string[] playerDetailsSeperated = specificPlayerDetails.Split('-');
            PlayerTeam[i].Name = playerDetailsSeperated[10];
            PlayerTeam[i].BatsmanRuns = int.Parse(playerDetailsSeperated[2]);
            PlayerTeam[i].Fours = int.Parse(playerDetailsSeperated[5]);
            PlayerTeam[i].Sixes = int.Parse(playerDetailsSeperated[6]);
            PlayerTeam[i].BallsPlayed = int.Parse(playerDetailsSeperated[7]);
            PlayerTeam[i].isOut = bool.Parse(playerDetailsSeperated[8]);
            PlayerTeam[i].isAvailable = bool.Parse(playerDetailsSeperated[9]);
            PlayerTeam[i].outStatus = playerDetailsSeperated[11];
            // Unknown bowling-type text falls through the switch and leaves the default NONE.
            BOWLER_TYPE bowlingType = BOWLER_TYPE.NONE;
            switch (playerDetailsSeperated[15])
            {
                case "FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    bowlingType = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    bowlingType = BOWLER_TYPE.NONE;
                    break;
            }
            PlayerTeam[i].BowlerBowlingType = bowlingType;
            PlayerTeam[i].Wickets = int.Parse(playerDetailsSeperated[17]);
            PlayerTeam[i].Maidens = int.Parse(playerDetailsSeperated[18]);
            PlayerTeam[i].BowlerRuns = int.Parse(playerDetailsSeperated[20]);
            PlayerTeam[i].goodBallsThrown = int.Parse(playerDetailsSeperated[21]);
            PlayerTeam[i].Overs = int.Parse(playerDetailsSeperated[22]);
            PlayerTeam[i].OverCount = int.Parse(playerDetailsSeperated[24]);
            PlayerTeam[i].isBowlerAvailable = bool.Parse(playerDetailsSeperated[25]);
            
        }

        // Same layout and rules as the player team loop.
        for (int i = 0; i < OpponentTeam.Count; i++)
        {
            string specificPlayerDetails = PlayerPrefs.GetString(DataPrefix + "opponent" + i);
            string[] playerDetailsSeperated = specificPlayerDetails.Split('-');
            OpponentTeam[i].BatsmanRuns = int.Parse(playerDetailsSeperated[2]);
            OpponentTeam[i].Fours = int.Parse(playerDetailsSeperated[5]);
            OpponentTeam[i].Sixes = int.Parse(playerDetailsSeperated[6]);
            OpponentTeam[i].BallsPlayed = int.Parse(playerDetailsSeperated[7]);
            OpponentTeam[i].isOut = bool.Parse(playerDetailsSeperated[8]);
            OpponentTeam[i].isAvailable = bool.Parse(playerDetailsSeperated[9]);
            OpponentTeam[i].Name = playerDetailsSeperated[10];
            OpponentTeam[i].outStatus = playerDetailsSeperated[11];
            BOWLER_TYPE bowlingType = BOWLER_TYPE.NONE;
            switch (playerDetailsSeperated[15])
            {
                case "FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.FAST_BOWLER;
                    break;
                case "MEDIUM_FAST_BOWLER":
                    bowlingType = BOWLER_TYPE.MEDIUM_FAST_BOWLER;
                    break;
                case "SPIN_BOWLER":
                    bowlingType = BOWLER_TYPE.SPIN_BOWLER;
                    break;
                case "NONE":
                    bowlingType = BOWLER_TYPE.NONE;
                    break;
            }
            OpponentTeam[i].BowlerBowlingType = bowlingType;
            OpponentTeam[i].Wickets = int.Parse(playerDetailsSeperated[17]);
            OpponentTeam[i].Maidens = int.Parse(playerDetailsSeperated[18]);
            OpponentTeam[i].BowlerRuns = int.Parse(playerDetailsSeperated[20]);
            OpponentTeam[i].goodBallsThrown = int.Parse(playerDetailsSeperated[21]);
            OpponentTeam[i].Overs = int.Parse(playerDetailsSeperated[22]);
            OpponentTeam[i].OverCount = int.Parse(playerDetailsSeperated[24]);
            OpponentTeam[i].isBowlerAvailable = bool.Parse(playerDetailsSeperated[25]);
        }

        // Marks the game as in play before switching state and scene; ResetNormalMatchPrefs checks
        // this flag to choose how much to clear.
        IngameFlag = true;

        GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);

        // Fun mode runs in its own scene; every other mode uses the regular match scene.
        if (isFunMode)
            LoadLevel("FunGame");
        else
            LoadLevel("InGame");
    }
    /// <summary>
    /// Immediate-mode GUI drawn on each call, asking whether to resume the last match of the
    /// current mode. YES restores through GetData and clears this mode's popup flag; NO discards
    /// the match through ResetMatchData.
    /// </summary>
    public void GameDataSave_Popup()
    {
        gui.isBackKeyPressed = false;
        GUI.enabled = true;
        gui.DrawTexture(0.0f, 0.0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
        gui.DrawTexture(132.0f, 223f, 692f, 350f, IMAGE_TYPE.FHC_TEX_SETTINGS_BG);
        IngameFlag = true;
		// The label comes from DataPrefix: "H" and "T" get their own names, and any other prefix
		// is shown as a quick match.
		if (DataPrefix.Equals("H")) {
			lastPlayedString = "HIT AND SCORE";
		} else if (DataPrefix.Equals("T")) {
			lastPlayedString = "Tournament";
		} else {
			lastPlayedString = "Quick Match";
		}
		gui.Label(220f, 178f, 520f, 250f, "Do You Want to Continue with \n previous " + lastPlayedString + " played?", 34, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(312f, 385f, 134f, 70f, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED))
        {
            GetData();
            PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 0);
        }
        gui.Label(330, 395, 100, 50, "YES", 30, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(525f, 385f, 134f, 70f, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CONTROL_SELECTED))
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            ResetMatchData();
        }
        gui.Label(565, 395, 50, 50, "NO", 30, Color.white, TextAnchor.MiddleCenter);
    }
    /// <summary>
    /// Abandons the saved match of the current mode. Coins fall back to the last settled balance,
    /// unsettled runs are credited when CoinsAdded is zero, the level is recomputed and the match
    /// keys are cleared before the mode selection loads.
    /// </summary>
    public void ResetMatchData()
    {
        gui.isBackKeyPressed = false;
        gui.backKeycount = 0;
        // Discards coins held only in memory in favour of the balance last written to
        // Initial_coin.
        Total_Coins = PlayerPrefs.GetInt("Initial_coin");
        if (PlayerPrefs.GetInt(DataPrefix + "CoinsAdded") == 0)
        {
            GetTotal_Runs_InGame();
        }
        SetGameLevel();
        ResetNormalMatchPrefs();
        PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 0);

        // Only the tournament prefix clears the tournament flags and resets the selected
        // tournament team to index 0.
        if (DataPrefix.Equals("T"))
        {
            PlayerPrefs.SetInt("isPlayingTournamentSET", 0);
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 0);
            TournamentplayerTeamIndex = 0;
        }
        if (DataPrefix.Equals("H"))
        {
            // Fun-mode runs and balls are zeroed only when fun mode was actually saved as active.
            if (PlayerPrefs.GetInt("isFunModeSET") == 1)
            {
                PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", 0);
                PlayerPrefs.SetInt("no_FunBallsPlayedSET", 0);
            }
        }
        LoadSelectedPlayMode();
        // The fun-mode flag is cleared only after LoadSelectedPlayMode, so any read of it during
        // that call still sees the saved value.
        if(DataPrefix.Equals("H"))
            PlayerPrefs.SetInt("isFunModeSET", 0);
        PlayerPrefs.SetInt("QuickMatchSelected", 0);
        PlayerPrefs.SetInt("TournamentSelected", 0);
    }
    /// <summary>
    /// Confirmation screen for starting a new match. YES performs the same reset as ResetMatchData
    /// but clears the tournament and fun-mode flags whatever the prefix; NO restores the saved
    /// match through GetData.
    /// </summary>
    public void Sure_Quit_Popup()
    {
        gui.isBackKeyPressed = false;
        GUI.enabled = true;
        gui.DrawTexture(0.0f, 0.0f, 960f, 640f, IMAGE_TYPE.TEX_FACEBOOK_BG);
        gui.DrawTexture(0.0f, 0.0f, 960f, 640f, IMAGE_TYPE.TEX_QUIT_GAME_BG);
        gui.Label(282f, 155f, 400f, 245f, "You will lose all your previous data ?\n\n Do You Want To Start a \n New Match ?", 24, Color.white, TextAnchor.MiddleCenter);
        if (gui.Button(420, 345, 152, 68, IMAGE_TYPE.BTN_YES_NORMAL,IMAGE_TYPE.BTN_YES_NORMAL))
        {
            gui.isBackKeyPressed = false;
            gui.backKeycount = 0;
            // Same order as ResetMatchData: settle coins and runs first, then recompute the level,
            // then clear the match keys.
            Total_Coins = PlayerPrefs.GetInt("Initial_coin");
            if (PlayerPrefs.GetInt(DataPrefix + "CoinsAdded") == 0)
            {
                GetTotal_Runs_InGame();
            }
            SetGameLevel();
            ResetNormalMatchPrefs();
            if (PlayerPrefs.GetInt("isFunModeSET") == 1)
            {
                PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", 0);
                PlayerPrefs.SetInt("no_FunBallsPlayedSET", 0);
            }
            PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 0);
            PlayerPrefs.SetInt("isPlayingTournamentSET", 0);
            PlayerPrefs.SetInt("isFunModeSET", 0);
            LoadSelectedPlayMode();
            PlayerPrefs.SetInt("QuickMatchSelected", 0);
            PlayerPrefs.SetInt("TournamentSelected", 0);
        }
        if (gui.Button(420, 415, 152, 68, IMAGE_TYPE.BTN_NO_NORMAL,IMAGE_TYPE.BTN_NO_ACTIVE))
        {
            GetData();
            PlayerPrefs.SetInt(DataPrefix + "isShowGameSaveDataPopup", 0);
        }
    }

    /// <summary>
    /// Credits the runs of an interrupted match from its saved keys rather than from live fields,
    /// then stores the new career total. Fun mode under prefix "H" adds its own run counter; other
    /// modes reload their mode flags from the SET keys first.
    /// </summary>
    public void GetTotal_Runs_InGame()
    {
        if (DataPrefix.Equals("H")  && PlayerPrefs.GetInt("isFunModeSET") == 1)
        {
            Total_Runs = Total_Runs + PlayerPrefs.GetInt("FunModeCurrentMatchRunsSET");
        }
        else
        {
            string prefix = DataPrefix;
            isBowlingOnly = PlayerPrefs.GetInt(prefix + "isBowlingOnlySET") == 0 ? false : true;
            isBattingOnly = PlayerPrefs.GetInt(prefix + "isBattingOnlySET") == 0 ? false : true;
            isBattingBowling = PlayerPrefs.GetInt(prefix + "isBattingBowlingSET") == 0 ? false : true;
            if (isBattingOnly)
            {
                Total_Runs = Total_Runs + PlayerPrefs.GetInt(prefix + "CurrentMatchRunsSET");
            }
            else if (isBowlingOnly)
            {

            }
            else if (isBattingBowling)
            {
                // Runs count only if the player was batting when the match stopped; unlike
                // GetTotalRuns_isBattingBowling, a bowling side earns nothing here. The batting
                // flag is also mirrored to the unsuffixed key.
                isPlayerBatting = PlayerPrefs.GetInt(prefix + "isPlayerBattingSET") == 0 ? false : true;
                PlayerPrefs.SetInt(DataPrefix + "isPlayerBatting", isPlayerBatting == true ? 1 : 0);
                if (isPlayerBatting)
                {
                    Total_Runs = Total_Runs + PlayerPrefs.GetInt(prefix + "CurrentMatchRunsSET");
                }
                else
                {
                }
            }
        }
        PlayerPrefs.SetInt("Total_Runs", Total_Runs);
    }
    /// <summary>
    /// Returns the bet and over selections to their first entries and stores the first stake of the
    /// table for the current mode, tournament or quick match.
    /// </summary>
    public void ResetBets()
    {
        BetIndex = 0;
        OverIndex = 0;
        if (isPlayingTournament)
            PlayerPrefs.SetInt(DataPrefix + "BetValue", bet_Tournament[BetIndex]);
        else
            PlayerPrefs.SetInt(DataPrefix + "BetValue", bet_QuickMatch[BetIndex]);
    }

    /// <summary>
    /// Saves everything needed to offer a resume on the next launch. It recomputes the level, saves
    /// the group table, raises the popup flag for the active mode and calls SaveData.
    /// </summary>
    void OnApplicationKill()
    {
        SetGameLevel();
        saveGroupTable();
        // The popup flag is written under a fixed mode letter and again under the current
        // DataPrefix; when they match, both writes hit the same key.
        if (GameManager.SharedInstance.isPlayingTournament)
        {
            PlayerPrefs.SetInt("TisShowGameSaveDataPopup", 1);
            PlayerPrefs.SetInt("isPlayingTournamentSET", 1);
            PlayerPrefs.SetInt("GroupNormal", 1);
        }
        else if (GameManager.SharedInstance.isFunMode)
        {
            PlayerPrefs.SetInt("HisShowGameSaveDataPopup", 1);
            PlayerPrefs.SetInt("isFunModeSET", 1);
            PlayerPrefs.SetInt("GroupNormal", 1);
        }
        else
        {
            PlayerPrefs.SetInt("QisShowGameSaveDataPopup", 1);
            PlayerPrefs.SetInt("GroupNormal", 1);
        }
        string prefix = DataPrefix;
        PlayerPrefs.SetInt(prefix + "isShowGameSaveDataPopup", 1);
        SaveData();
        // SaveData does not write the mode flags; these lines copy each unsuffixed flag into the
        // SET key that GetData and GetTotal_Runs_InGame read back.
        PlayerPrefs.SetInt(prefix + "isBattingOnlySET", PlayerPrefs.GetInt(DataPrefix + "isBattingOnly"));
        PlayerPrefs.SetInt(prefix + "isBowlingOnlySET", PlayerPrefs.GetInt(DataPrefix + "isBowlingOnly"));
        PlayerPrefs.SetInt(prefix + "isBattingBowlingSET", PlayerPrefs.GetInt(DataPrefix + "isBattingBowling"));
        PlayerPrefs.SetInt(prefix + "isPlayerBattingSET", PlayerPrefs.GetInt(DataPrefix + "isPlayerBatting"));
        // Saved last, so the flush keeps every key written above.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Clears saved match keys through resetnormalPrefs. Guests, or calls made while not in a
    /// match, clear all three prefixes Q, T and H; otherwise only the current prefix is cleared.
    /// </summary>
    public void ResetNormalMatchPrefs()
    {
        string prefix = DataPrefix;
        if (PlayerPrefs.GetInt("isLoginAsGuest") == 1 || IngameFlag == false)
        {
            for (int i = 1; i <= 3; i++)
            {
                switch (i)
                {
                    case 1:
                        prefix = "Q";
                        break;
                    case 2:
                        prefix = "T";
                        break;
                    case 3:
                        prefix = "H";
                        break;
                }
                resetnormalPrefs(prefix);
                // Also hides the tournament team-select screen; it is written on each of the three
                // passes with the same value.
                PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 0);
            }
        }
        else
        {
            resetnormalPrefs(prefix);
        }
    }

    #endregion
}
