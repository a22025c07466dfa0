/*
 * Saves the current match to PlayerPrefs and handles shutdown for the InGamecontroller component.
 * SaveIngameMatchPrefs records the over details when the needed singletons exist, picks a key
 * prefix, and writes scores, wickets, overs, extras, run rate and the ball-type list, mostly as
 * pairs of plain and SET keys. OnApplicationQuit calls it, then the GameManager save, then flushes
 * PlayerPrefs. CheckPerBallRuns and StopAllCommentary are separate helpers.
 */
using UnityEngine;
using System;
using System.Linq;

public partial class InGamecontroller : MonoBehaviour
{

    private static InGamecontroller _instance = null;


    public delegate void CurrentState();

    public void SaveIngameMatchPrefs()
    {
        string prefix = string.Empty;

        // setOverDetails runs only when all four singletons and the bowler object exist. If any is
        // missing, the save skips it and still writes the counters below.
        if ((BowlerScript.SharedInstance != null) && (GameManager.SharedInstance != null) && (BatsmanScript.SharedInstance != null) && (Achievement.SharedInstance != null))
        {
            if (BowlerScript.SharedInstance.BowlerObject != null
               )
                setOverDetails();  //Store the over details
        }

        // The fixed prefix W is used only when the weekly tournament flag is set, the group is not
        // normal, and weekly play is active. In that branch, the batting side and over count are
        // not written.
        if (
            (PlayerPrefs.GetInt("WisPlayingWeekly_TournamentSET") == 1)
           && (PlayerPrefs.GetInt("GroupNormal") == 0)
            && (PlayerPrefs.GetInt("isPlayingWeekly_Tournament") == 1)
        )
        {
            prefix = "W";
        }
        else
        {
            prefix = PlayerPrefs.GetString("DataPrefix");
            PlayerPrefs.SetInt(prefix + "isPlayerBattingSET", ((isPlayerBatting) ? 1 : 0));
            PlayerPrefs.SetInt(prefix + "TotalOversToPlay", TotalOversToPlay);

            PlayerPrefs.SetInt(prefix + "TotalOversToPlaySET", TotalOversToPlay);
        }


        PlayerPrefs.SetInt(prefix + "CurrentMatchRuns", CurrentMatchRuns);
        PlayerPrefs.SetInt(prefix + "CurrentMatchRunsSET", CurrentMatchRuns);

        PlayerPrefs.SetInt(prefix + "TargetRuns", TargetRuns);
        PlayerPrefs.SetInt(prefix + "TargetRunsSET", TargetRuns);
        PlayerPrefs.SetInt(prefix + "WicketCount", WicketCount);
        PlayerPrefs.SetInt(prefix + "WicketCountSET", WicketCount);

        PlayerPrefs.SetInt(prefix + "TotalWicketCountSET", WicketCount);

        PlayerPrefs.SetInt(prefix + "TotalGameExtras", TotalGameExtras);
        PlayerPrefs.SetInt(prefix + "NoOfOversDone", NoOfOversDone);
        PlayerPrefs.SetInt(prefix + "goodBallCnt", goodBallCnt);
        PlayerPrefs.SetInt(prefix + "NoOfBallsThrown", NoOfBallsThrown);
        PlayerPrefs.SetInt(prefix + "inningChange", System.Convert.ToInt32(inningChange));

        PlayerPrefs.SetInt(prefix + "OverExtras", OverExtras);

        PlayerPrefs.SetFloat(prefix + "RunRate", RunRate);

        PlayerPrefs.SetInt(prefix + "runsRequireToWin", runsRequireToWin);
        PlayerPrefs.SetInt(prefix + "ballsRemaining", ballsRemaining);


        // Each ball type is stored as its int value under the literal key text plus its index, so
        // prefix W with index 2 gives WBallsTypeList.ToString()2. The count stored afterwards
        // tells a reader how many indexed keys to fetch.
        for (int i = 0; i < BallsTypeList.Count; i++)
        {
            PlayerPrefs.SetInt(prefix + "BallsTypeList.ToString()" + i, (int)BallsTypeList[i]);
        }
        PlayerPrefs.SetInt(prefix + "BallsTypeList.Count", BallsTypeList.Count);



        // These SET keys are filled by reading back the values written above, so each one matches
        // its plain key.
        PlayerPrefs.SetInt(prefix + "TotalGameExtrasSET", PlayerPrefs.GetInt(prefix + "TotalGameExtras"));
        PlayerPrefs.SetInt(prefix + "NoOfOversDoneSET", PlayerPrefs.GetInt(prefix + "NoOfOversDone"));
        PlayerPrefs.SetInt(prefix + "goodBallCntSET", PlayerPrefs.GetInt(prefix + "goodBallCnt"));
        PlayerPrefs.SetInt(prefix + "NoOfBallsThrownSET", PlayerPrefs.GetInt(prefix + "NoOfBallsThrown"));
        PlayerPrefs.SetInt(prefix + "OverExtrasSET", PlayerPrefs.GetInt(prefix + "OverExtras"));
        PlayerPrefs.SetFloat(prefix + "RunRateSET", PlayerPrefs.GetFloat(prefix + "RunRate"));

        PlayerPrefs.SetInt(prefix + "runsRequireToWin", PlayerPrefs.GetInt(prefix + "runsRequireToWin"));
        PlayerPrefs.SetInt(prefix + "isBattingOnlySET", ((isBattingOnly) ? 1 : 0));
        PlayerPrefs.SetInt(prefix + "isBowlingOnlySET", ((isBowlingOnly) ? 1 : 0));
        PlayerPrefs.SetInt(prefix + "isBattingBowlingSET", ((isBattingBowling) ? 1 : 0));

        // Fun-mode counters use unprefixed keys. They are written only under the H prefix, and
        // only when fun mode and the normal group are both on.
        if ((prefix.Equals("H")) && (PlayerPrefs.GetInt("isFunModeSET") == 1) && PlayerPrefs.GetInt("GroupNormal") == 1)
        {
            PlayerPrefs.SetInt("FunModeCurrentMatchRunsSET", CurrentMatchRuns);
            PlayerPrefs.SetInt("no_FunBallsPlayedSET", no_FunBallsPlayed);
            PlayerPrefs.SetInt("no_oldFunBallPlayedSET", no_oldFunBallPlayed);
            PlayerPrefs.SetInt("no_oldMatchRunsSET", no_oldMatchRuns);
        }


    }

    void OnApplicationQuit()
    {

        // Match values and GameManager data are written first, then Save flushes the pending
        // PlayerPrefs to disk.
        SaveIngameMatchPrefs();
        GameManager.SharedInstance.SaveInGameData();
        PlayerPrefs.Save();

        if (GameManager.SharedInstance.isPlayingTournament)
        {
            PlayerPrefs.SetInt("ShowTournamentTeamSelectScreen", 1);
        }

    }

    public void CheckPerBallRuns()
    {

        // isOneRun starts true and any entry other than 1 clears it. It stays true for an empty
        // list, and the sequence 1,1,2 gives false.
        isOneRun = true;

        for (int i = 0; i < RunsSequenceList.Count; i++)
        {
            if ((int)RunsSequenceList[i] != 1)
            {
                isOneRun = false;
            }
        }


    }


    //Stop all commentary
    public void StopAllCommentary()
    {

        // The ball, umpire and wicketkeeper singletons are used without null checks, so they must
        // exist when this is called.
        MySound.StopSound(SOUND_CLIP.COMMENTARY_CATCHOUT, BallScript.SharedInstance.transform);
        MySound.StopSound(SOUND_CLIP.COMMENTARY_FOUR_ONE, BallScript.SharedInstance.transform);
        MySound.StopSound(SOUND_CLIP.COMMENTARY_SIX_ONE, BallScript.SharedInstance.transform);
        MySound.StopSound(SOUND_CLIP.COMMENTARY_FREE_HIT, Umpire.SharedInstance.transform);
        MySound.StopSound(SOUND_CLIP.COMMENTARY_WIDE, Umpire.SharedInstance.transform);
        MySound.StopSound(SOUND_CLIP.COMMENTARY_NO_BALL, Umpire.SharedInstance.transform);
        MySound.StopSound(SOUND_CLIP.COMMENTARY_RUN_OUT, WicketKeeper.SharedInstance.transform);
        MySound.StopSound(SOUND_CLIP.COMMENTARY_UMPIRE_OUT, BallScript.SharedInstance.transform);

    }
}
