/*
 * Plays the umpire's signal for each ball outcome and applies its effect on the match. A decision
 * value picks an animation clip, changes scores and flags held by other shared game objects, and
 * starts a check that repeats every 0.1 s. That check waits until the animation stops, cancels
 * itself, and then either signals the next decision (free hit, four, six or idle) or moves the
 * game to a new state. UmpireStart must run before any decision, because it fetches the Animation
 * component that every signal and check uses. Scores are saved to PlayerPrefs under a key prefix
 * read from "DataPrefix".
 */
using UnityEngine;

public class Umpire : MonoBehaviour
{
	public delegate void CurrentState();

	/// <summary>
	/// Filled on first use by SharedInstance and then reused.
	/// </summary>
	private static Umpire _instance = null;

	public UMPIRE_DECISION currentDecision;

	public Transform IdlePosition;

	/// <summary>
	/// Indexed by the integer value of UMPIRE_DECISION, so the clips must be in the same order as
	/// the enum values.
	/// </summary>
	public AnimationClip[] animationClip;

	/// <summary>
	/// Set in UmpireStart; until then every decision and completion check has no component to use.
	/// </summary>
	private Animation animaton;

	public float animationSpeed;

	public float idleAnimationSpeed;

	/// <summary>
	/// Pending free hit. OUT, NO_BALL and NODDING set it for a no-ball, completion checks turn it
	/// into a FREE_HIT signal, and FREE_HIT clears it.
	/// </summary>
	public bool showFreeHitDecision;

	/// <summary>
	/// Read by NoBallDecisionComplete to follow a no-ball with a four signal; cleared after a
	/// boundary signal finishes.
	/// </summary>
	public bool showFourDecision;

	public bool showSixDecision;

	/// <summary>
	/// When true, a no-ball queues no free hit. Only the idle branch of NoBallDecisionComplete
	/// clears it.
	/// </summary>
	public bool ShoulderNoBall;

	public Material umpireMaterial;

	public static int cnt;

	/// <summary>
	/// Shared by every pending delayed decision: if it is true when the delay ends, that decision
	/// is dropped.
	/// </summary>
	public bool stopCoroutine;

	/// <summary>
	/// Marks a free hit that follows an out, so that once the free hit signal ends the batsman
	/// leaves instead of the umpire going idle.
	/// </summary>
	public bool freeHitAfterOutDecision;

	/// <summary>
	/// Searches the scene with FindObjectOfType until an Umpire is found, so it can return null and
	/// searches again on each access while none exists.
	/// </summary>
	public static Umpire SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				_instance = Object.FindObjectOfType(typeof(Umpire)) as Umpire;
			}
			return _instance;
		}
	}

	public void UmpireStart()
	{
		umpireMaterial = Resources.Load("Materials/Cricket_Umpire_01") as Material;
		umpireMaterial.mainTexture = Resources.Load("TEXTURES/CricketTeamTextures/Umpire/Cricket_Umpire") as Texture2D;
		if (animaton == null)
		{
			animaton = base.gameObject.GetComponent<Animation>();
		}
		// setUmpireDecisionTo reads InGamecontroller, BatsmanScript and other shared instances, so
		// those must already exist when this runs.
		setUmpireDecisionTo(UMPIRE_DECISION.IDLE);
		// Keeps x and z and places the umpire on the ground plane at y = 0.
		base.transform.position = new Vector3(base.transform.position.x, 0f, base.transform.position.z);
	}

	/// <summary>
	/// Game state and the out flag change at once; only the animation and scoring in
	/// setUmpireDecisionTo wait for the delay. The out flag is saved under the prefixed key when
	/// GroupNormal is 1 or the prefix is "IPL", otherwise under a fixed key.
	/// </summary>
	public void setUmpireDecisionAfter(UMPIRE_DECISION decision, float sec)
	{
		if (InGamecontroller.SharedInstance != null && decision != UMPIRE_DECISION.IDLE)
		{
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.UMPIRE_DECISION);
		}
		if (decision == UMPIRE_DECISION.OUT)
		{
			BatsmanScript.SharedInstance.isBatsManOut = true;
			if (PlayerPrefs.GetInt("GroupNormal") == 1 || InGamecontroller.SharedInstance.DataPrefix.Equals("IPL"))
			{
				PlayerPrefs.SetInt(InGamecontroller.SharedInstance.DataPrefix + "isBatsManOutSET", 1);
			}
			else
			{
				PlayerPrefs.SetInt("WisBatsManOutSET", 1);
			}
		}
		// Cleared so that an earlier cancellation does not drop this decision; any older wait
		// still pending will also fire now.
		stopCoroutine = false;
		StartCoroutine(wait(sec, decision));
	}

	private System.Collections.IEnumerator wait(float sec, UMPIRE_DECISION decision)
	{
		yield return new WaitForSeconds(sec);
		if (!stopCoroutine)
		{
			setUmpireDecisionTo(decision);
		}
	}

	/// <summary>
	/// Entry point for every signal: it sets state and camera, respawns fielders, applies the
	/// scoring for the decision, starts that decision's completion check, and then plays its clip.
	/// </summary>
	public void setUmpireDecisionTo(UMPIRE_DECISION decision)
	{
		// Reset on every decision, idle included.
		BatsmanScript.SharedInstance.isLastBallRunComplete = false;
		currentDecision = decision;
		// The camera switch here happens only on entering the decision state; OUT, NO_BALL and
		// NODDING switch the camera themselves, because setUmpireDecisionAfter may already have
		// set that state.
		if (decision != UMPIRE_DECISION.IDLE && InGamecontroller.SharedInstance.currentState != INGAME_STATES.UMPIRE_DECISION)
		{
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.UMPIRE_DECISION);
			if (!GameManager.SharedInstance.isFunMode)
			{
				CameraManager.SharedInstance.setCurrentCameraTypeTo(CAMERA_TYPES.SHOW_UMPIRE_DECISION);
			}
		}
		// Fielders are respawned for every decision, idle included, unless the innings or match
		// has ended.
		if (InGamecontroller.SharedInstance.currentState != INGAME_STATES.INNING_END && InGamecontroller.SharedInstance.currentState != INGAME_STATES.MATCH_END)
		{
			InGamecontroller.SharedInstance.spawnFielders();
		}
		switch (currentDecision)
		{
		case UMPIRE_DECISION.IDLE:
			animationSpeed = idleAnimationSpeed;
			// Starts the return to the bowler only when coming out of a decision state.
			if (InGamecontroller.SharedInstance.currentState == INGAME_STATES.UMPIRE_DECISION)
			{
				InvokeRepeating("OnIdleDecisionComplete", 0.1f, 0.1f);
			}
			// Checks whether the chase is complete: with a target of 120 and 121 runs after the
			// second ball thrown, CheckGameStatus runs.
			if (InGamecontroller.SharedInstance.NoOfBallsThrown > 1 && InGamecontroller.SharedInstance.CurrentMatchRuns >= InGamecontroller.SharedInstance.TargetRuns && InGamecontroller.SharedInstance.currentState != INGAME_STATES.INNING_END && InGamecontroller.SharedInstance.currentState != INGAME_STATES.MATCH_END)
			{
				InGamecontroller.SharedInstance.CheckGameStatus();
			}
			break;
		case UMPIRE_DECISION.OUT:
		{
			animationSpeed = 1.2f;
			// On a stump hit the out effect is shown and the ball is stopped.
			if (BallScript.SharedInstance.ishitToStump)
			{
				Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_OUT);
				BallScript.SharedInstance.setBallVelocitToZero();
			}
			if (GameManager.SharedInstance.isFunMode)
			{
				InGamecontroller.SharedInstance.stopCoroutine = true;
				InGamecontroller.SharedInstance.StopAllCoroutines();
			}
			InGamecontroller.SharedInstance.AIRunDecision = false;
			InGamecontroller.SharedInstance.takeRunDecision = false;
			if (!GameManager.SharedInstance.isFunMode)
			{
				CameraManager.SharedInstance.setCurrentCameraTypeTo(CAMERA_TYPES.SHOW_UMPIRE_DECISION);
			}
			// An out on a no-ball clears the no-ball flag and queues a free hit unless it was a
			// shoulder no-ball; OutDecisionComplete then shows the free hit and sends the batsman
			// off afterwards.
			if (BallIndicatorScript.SharedInstance.isNoBall)
			{
				BallIndicatorScript.SharedInstance.isNoBall = false;
				if (!ShoulderNoBall)
				{
					showFreeHitDecision = true;
				}
				Save_UmpireRuns();
			}
			if (PlayerPrefs.GetString("DataPrefix") == "C" && !InGamecontroller.SharedInstance.isPlayerBatting)
			{
				InGamecontroller.SharedInstance.BowlingChallenge_WicketCount++;
			}
			// Partnership is reset, and 0 is added to the runs sequence for the wicket ball.
			InGamecontroller.SharedInstance.MatchPartnerShip = 0;
			InGamecontroller.SharedInstance.RunsSequenceList.Add(0);
			if (PlayerPrefs.GetString("DataPrefix") == "S" && !InGamecontroller.SharedInstance.isPlayerBatting)
			{
				InGamecontroller.SharedInstance.Story_WicketCount++;
				InGamecontroller.SharedInstance.CheckFor_StoryObjectives();
			}
			InvokeRepeating("OutDecisionComplete", 0.1f, 0.1f);
			InGamecontroller.SharedInstance.SaveIngameMatchPrefs();
			// Crowd music restarts at volume 0.2.
			MySound.playSound(SOUND_CLIP.INGAME_CROWD_MUSIC, InGamecontroller.SharedInstance.transform, true);
			MySound.setVolume(0.2f);
			break;
		}
		case UMPIRE_DECISION.NO_BALL:
		{
			animationSpeed = 1.2f;
			if (!GameManager.SharedInstance.isFunMode)
			{
				CameraManager.SharedInstance.setCurrentCameraTypeTo(CAMERA_TYPES.SHOW_UMPIRE_DECISION);
			}
			if (BallScript.SharedInstance.ishitToStump)
			{
				Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_FREE_HITS);
			}
			// A shoulder no-ball gets no free hit. Any other no-ball queues a free hit for after
			// the signal. Every no-ball is scored as one extra run and is no ball of the over.
			if (!ShoulderNoBall)
			{
				showFreeHitDecision = true;
			}
			// Marks the current ball, index NoOfBallsThrown − 1, so at least one ball must have
			// been thrown.
			InGamecontroller.SharedInstance.BallsTypeList[InGamecontroller.SharedInstance.NoOfBallsThrown - 1] = BALL_TYPE.NO_BALL;
			BowlerScript.SharedInstance.BowlerObject.BowlerExtras++;
			InGamecontroller.SharedInstance.TotalGameExtras++;
			InGamecontroller.SharedInstance.CurrentMatchRuns++;
			InGamecontroller.SharedInstance.MatchPartnerShip++;
			if (PlayerPrefs.GetString("DataPrefix") == "C" && InGamecontroller.SharedInstance.isPlayerBatting)
			{
				InGamecontroller.SharedInstance.BattingChallenges_PartnerShipRuns++;
			}
			// A no-ball does not count against the batsman; the guard keeps BallsPlayed from going
			// below 0.
			BatsmanScript.SharedInstance.BatsmanObject.outStatus = "Not out";
			if (BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed >= 1)
			{
				BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed--;
			}
			Save_UmpireRuns();
			InvokeRepeating("NoBallDecisionComplete", 0.1f, 0.1f);
			break;
		}
		case UMPIRE_DECISION.WIDE:
			animationSpeed = 1.2f;
			InGamecontroller.SharedInstance.StopAllCommentary();
			MySound.playCommentary(SOUND_CLIP.COMMENTARY_WIDE, base.transform);
			Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_WIDE);
			// A wide is one extra for the bowler and the team, and it does not count as a ball the
			// batsman faced.
			InGamecontroller.SharedInstance.BallsTypeList[InGamecontroller.SharedInstance.NoOfBallsThrown - 1] = BALL_TYPE.WIDE_BALL;
			BowlerScript.SharedInstance.BowlerObject.BowlerExtras++;
			InGamecontroller.SharedInstance.TotalGameExtras++;
			InGamecontroller.SharedInstance.CurrentMatchRuns++;
			InGamecontroller.SharedInstance.MatchPartnerShip++;
			if (PlayerPrefs.GetString("DataPrefix") == "C" && InGamecontroller.SharedInstance.isPlayerBatting)
			{
				InGamecontroller.SharedInstance.BattingChallenges_PartnerShipRuns++;
			}
			// A wide that is also a no-ball adds a second run to the total and partnership, but
			// bowler and game extras rise only once: 100 runs becomes 102.
			if (BallIndicatorScript.SharedInstance.isNoBall)
			{
				BallIndicatorScript.SharedInstance.isNoBall = false;
				InGamecontroller.SharedInstance.CurrentMatchRuns++;
				InGamecontroller.SharedInstance.MatchPartnerShip++;
				if (PlayerPrefs.GetString("DataPrefix") == "C" && InGamecontroller.SharedInstance.isPlayerBatting)
				{
					InGamecontroller.SharedInstance.BattingChallenges_PartnerShipRuns++;
				}
			}
			BallScript.SharedInstance.isWideBall = true;
			if (BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed >= 1)
			{
				BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed--;
			}
			Save_UmpireRuns();
			InvokeRepeating("WideBallDecisionComplete", 0.1f, 0.1f);
			break;
		// BYE, LEG_BYE and THIRD_UMPIRE only play their clip at the speed left by the previous
		// decision, and start no completion check.
		case UMPIRE_DECISION.BYE:
			break;
		case UMPIRE_DECISION.LEG_BYE:
			break;
		case UMPIRE_DECISION.FOUR:
			animationSpeed = 1.2f;
			// Runs already taken by running are removed before the boundary is added: total 50
			// with 1 run taken becomes 49, then 53.
			InGamecontroller.SharedInstance.CurrentMatchRuns -= BatsmanScript.SharedInstance.RunningRuns;
			InGamecontroller.SharedInstance.MatchPartnerShip -= BatsmanScript.SharedInstance.RunningRuns;
			BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns -= BatsmanScript.SharedInstance.RunningRuns;
			InGamecontroller.SharedInstance.CurrentMatchRuns += 4;
			InGamecontroller.SharedInstance.MatchPartnerShip += 4;
			if (PlayerPrefs.GetString("DataPrefix") == "C" && InGamecontroller.SharedInstance.isPlayerBatting)
			{
				InGamecontroller.SharedInstance.BattingChallenges_PartnerShipRuns += 4;
			}
			Save_UmpireRuns();
			BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns += 4;
			BatsmanScript.SharedInstance.BatsmanObject.Fours++;
			// The strike does not change on a boundary.
			BatsmanScript.SharedInstance.isStrikeChanged = false;
			InGamecontroller.SharedInstance.fourHitCount_serialHitter++;
			InGamecontroller.SharedInstance.fourHitCount_BoundaryBlaster++;
			// Marks the last entry of the four sequence, so the list must not be empty before the
			// hat-trick check.
			InGamecontroller.SharedInstance.FourSequenceList[InGamecontroller.SharedInstance.FourSequenceList.Count - 1] = 1;
			InGamecontroller.SharedInstance.checkForFoursHatrick();
			InGamecontroller.SharedInstance.RunsSequenceList.Add(4);
			if (PlayerPrefs.GetString("DataPrefix") == "S")
			{
				Debug.Log("Story_FourCount ");
				InGamecontroller.SharedInstance.Story_FourCount++;
			}
			else if (PlayerPrefs.GetString("DataPrefix") == "C")
			{
				if (InGamecontroller.SharedInstance.isPlayerBatting)
				{
					InGamecontroller.SharedInstance.BattingChallenges_FourCount++;
				}
				else
				{
					InGamecontroller.SharedInstance.BowlingChallenge_HitCount++;
					// Exact equality, so objectives and game status are checked only at the fifth
					// boundary conceded.
					if (InGamecontroller.SharedInstance.BowlingChallenge_HitCount == 5)
					{
						InGamecontroller.SharedInstance.CheckFor_BowlingChallengeObjectives();
						InGamecontroller.SharedInstance.CheckGameStatus();
					}
				}
			}
			InvokeRepeating("SixFourDecisionComplete", 0.1f, 0.1f);
			break;
		case UMPIRE_DECISION.SIX:
			animationSpeed = 1.2f;
			// Same removal of run-out runs as for a four: total 50 with 2 runs taken becomes 48,
			// then 54.
			InGamecontroller.SharedInstance.CurrentMatchRuns -= BatsmanScript.SharedInstance.RunningRuns;
			InGamecontroller.SharedInstance.MatchPartnerShip -= BatsmanScript.SharedInstance.RunningRuns;
			BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns -= BatsmanScript.SharedInstance.RunningRuns;
			InGamecontroller.SharedInstance.CurrentMatchRuns += 6;
			InGamecontroller.SharedInstance.MatchPartnerShip += 6;
			if (PlayerPrefs.GetString("DataPrefix") == "C" && InGamecontroller.SharedInstance.isPlayerBatting)
			{
				InGamecontroller.SharedInstance.BattingChallenges_PartnerShipRuns += 6;
			}
			Save_UmpireRuns();
			BatsmanScript.SharedInstance.BatsmanObject.BatsmanRuns += 6;
			BatsmanScript.SharedInstance.BatsmanObject.Sixes++;
			InGamecontroller.SharedInstance.sixHitCount_POWER_HITTER++;
			InGamecontroller.SharedInstance.sixHitCount_ThunderBlade++;
			// The last entry of the six sequence must exist, as with fours.
			InGamecontroller.SharedInstance.SixSequenceList[InGamecontroller.SharedInstance.SixSequenceList.Count - 1] = 1;
			InGamecontroller.SharedInstance.RunsSequenceList.Add(6);
			InGamecontroller.SharedInstance.checkForSixHatrick();
			BatsmanScript.SharedInstance.isStrikeChanged = false;
			if (PlayerPrefs.GetString("DataPrefix") == "S")
			{
				Debug.Log("Story_SixCount ");
				InGamecontroller.SharedInstance.Story_SixCount++;
			}
			else if (PlayerPrefs.GetString("DataPrefix") == "C")
			{
				if (InGamecontroller.SharedInstance.isPlayerBatting)
				{
					InGamecontroller.SharedInstance.BattingChallenges_SixCount++;
				}
				else
				{
					InGamecontroller.SharedInstance.BowlingChallenge_HitCount++;
					if (InGamecontroller.SharedInstance.BowlingChallenge_HitCount == 5)
					{
						InGamecontroller.SharedInstance.CheckFor_BowlingChallengeObjectives();
						InGamecontroller.SharedInstance.CheckGameStatus();
					}
				}
			}
			InvokeRepeating("SixFourDecisionComplete", 0.1f, 0.1f);
			break;
		case UMPIRE_DECISION.NODDING:
			if (!GameManager.SharedInstance.isFunMode)
			{
				CameraManager.SharedInstance.setCurrentCameraTypeTo(CAMERA_TYPES.SHOW_UMPIRE_DECISION);
			}
			// A not-out on a no-ball always queues a free hit, shoulder no-ball or not.
			if (BallIndicatorScript.SharedInstance.isNoBall)
			{
				BallIndicatorScript.SharedInstance.isNoBall = false;
				showFreeHitDecision = true;
				Save_UmpireRuns();
			}
			InvokeRepeating("onNoddingDecisionComplete", 0.1f, 0.1f);
			BatsmanScript.SharedInstance.BatsmanObject.outStatus = "Not out";
			// Replaces the batsman's stumps: the scene clone is destroyed by name and a new one is
			// made from the controller's prefab.
			Object.DestroyImmediate(GameObject.Find("Stumps_Batsman(Clone)"));
			Object.Instantiate(InGamecontroller.SharedInstance.stumps);
			break;
		case UMPIRE_DECISION.THIRD_UMPIRE:
			break;
		case UMPIRE_DECISION.POWER_PLAY:
			// Shows only the effect and starts no completion check, so nothing moves on from this
			// signal here.
			Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_POWER_PLAY);
			break;
		case UMPIRE_DECISION.FREE_HIT:
			animationSpeed = 1.2f;
			InGamecontroller.SharedInstance.StopAllCommentary();
			MySound.playCommentary(SOUND_CLIP.COMMENTARY_FREE_HIT, base.transform);
			// Uses up the pending free hit and tells the controller the next ball is a free hit.
			showFreeHitDecision = false;
			InGamecontroller.SharedInstance.isFreeHit = true;
			InGamecontroller.SharedInstance.isResetFreeHitFlag = false;
			InvokeRepeating("OnFreeHitDecisionComplete", 0.1f, 0.1f);
			break;
		}
		// Sets the speed of the clip chosen by the decision index, then crossfades to it.
		animaton[animationClip[(int)currentDecision].name].speed = animationSpeed;
		animaton.CrossFade(animationClip[(int)currentDecision].name);
		// Hides the HUD for any non-idle signal, except in fun and button modes.
		if (decision != UMPIRE_DECISION.IDLE && !GameManager.SharedInstance.isFunMode && !GameManager.SharedInstance.isButtonMode)
		{
			InGamecontroller.SharedInstance.isDisplayHud = false;
		}
	}

	/// <summary>
	/// Each 0.1 s poll does nothing while the clip plays; once it stops, the poll cancels itself
	/// and play goes back to the bowler.
	/// </summary>
	private void OnIdleDecisionComplete()
	{
		if (!animaton.isPlaying)
		{
			CancelInvoke("OnIdleDecisionComplete");
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BOWLER_RETURN_BACK);
		}
	}

	/// <summary>
	/// After a boundary signal, a queued free hit is shown, otherwise the umpire goes idle.
	/// Boundary flags are then cleared, game status is checked, and the effect camera and fireworks
	/// are turned off.
	/// </summary>
	private void SixFourDecisionComplete()
	{
		if (!animaton.isPlaying)
		{
			if (showFreeHitDecision)
			{
				Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_FREE_HITS);
				setUmpireDecisionTo(UMPIRE_DECISION.FREE_HIT);
			}
			else
			{
				setUmpireDecisionTo(UMPIRE_DECISION.IDLE);
			}
			showFourDecision = false;
			showSixDecision = false;
			InGamecontroller.SharedInstance.CheckGameStatus();
			CancelInvoke("SixFourDecisionComplete");
			CameraManager.SharedInstance.NewEffectsParticleCamera.enabled = false;
			InGamecontroller.SharedInstance._newFireWorksEffect.SetActive(false);
		}
	}

	private void WideBallDecisionComplete()
	{
		if (!animaton.isPlaying)
		{
			setUmpireDecisionTo(UMPIRE_DECISION.IDLE);
			CancelInvoke("WideBallDecisionComplete");
		}
	}

	/// <summary>
	/// Next signal in priority order: four, then six, then free hit, then shoulder no-ball to idle.
	/// If none applies, no new decision is set and the no-ball pose stays.
	/// </summary>
	private void NoBallDecisionComplete()
	{
		if (!animaton.isPlaying)
		{
			if (showFourDecision)
			{
				setUmpireDecisionTo(UMPIRE_DECISION.FOUR);
			}
			else if (showSixDecision)
			{
				setUmpireDecisionTo(UMPIRE_DECISION.SIX);
			}
			else if (showFreeHitDecision)
			{
				setUmpireDecisionTo(UMPIRE_DECISION.FREE_HIT);
			}
			else if (ShoulderNoBall)
			{
				ShoulderNoBall = false;
				setUmpireDecisionTo(UMPIRE_DECISION.IDLE);
			}
			BallIndicatorScript.SharedInstance.isNoBall = false;
			CancelInvoke("NoBallDecisionComplete");
		}
	}

	/// <summary>
	/// With a free hit queued, the ball is not counted for the batsman and the free hit is
	/// signalled before the batsman leaves. Otherwise, if the match goes on, the route depends on
	/// the mode prefix and revive count.
	/// </summary>
	private void OutDecisionComplete()
	{
		if (!animaton.isPlaying)
		{
			if (showFreeHitDecision)
			{
				freeHitAfterOutDecision = true;
				if (BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed >= 1)
				{
					BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed--;
				}
				setUmpireDecisionTo(UMPIRE_DECISION.FREE_HIT);
				Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_FREE_HITS);
			}
			else
			{
				InGamecontroller.SharedInstance.CheckGameStatus();
				if (!InGamecontroller.SharedInstance.MatchEnd)
				{
					if (PlayerPrefs.GetString("DataPrefix") == "S")
					{
						Debug.LogError(" Decision " + GameManager.SharedInstance.RevivePopUp_Count);
						if (InGamecontroller.SharedInstance.isPlayerBatting)
						{
							// A revive count of 3 or more goes to the mode's own decision check;
							// below 3, the retain-player popup opens.
							if (GameManager.SharedInstance.RevivePopUp_Count >= 3)
							{
								Debug.LogError(" Decision 1 " + GameManager.SharedInstance.btnClickCount);
								if (InGamecontroller.SharedInstance != null)
								{
									InGamecontroller.SharedInstance.CheckStoryGameDecision();
								}
							}
							else if (GameManager.SharedInstance.RevivePopUp_Count <= 3 && InGamecontroller.SharedInstance.isPlayerBatting)
							{
								GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_RETAIN_PLAYER_POPUP);
							}
						}
						else
						{
							InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_EXIT_GROUND);
						}
					}
					else if (PlayerPrefs.GetString("DataPrefix") == "C")
					{
						if (InGamecontroller.SharedInstance.isPlayerBatting)
						{
							if (GameManager.SharedInstance.RevivePopUp_Count >= 3)
							{
								if (InGamecontroller.SharedInstance != null)
								{
									InGamecontroller.SharedInstance.CheckChallengeGameDecision();
								}
							}
							else
							{
								GameStates.SetCurrent_State_TO(GAME_STATE.BK_STORY_RETAIN_PLAYER_POPUP);
							}
						}
						else
						{
							InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_EXIT_GROUND);
						}
					}
					else
					{
						// Outside the "S" and "C" modes, the batsman leaves the ground, or in fun
						// mode the cross entry starts.
						InGamecontroller.SharedInstance.setCurrentInGameStateTo((!GameManager.SharedInstance.isFunMode) ? INGAME_STATES.BATSMAN_EXIT_GROUND : INGAME_STATES.BATSMAN_ENTER_CROSS);
					}
				}
			}
			CancelInvoke("OutDecisionComplete");
		}
	}

	/// <summary>
	/// A queued free hit starts its own completion check through FREE_HIT, but the state is still
	/// set to the bowler's return right after, and any idle poll is cancelled.
	/// </summary>
	private void onNoddingDecisionComplete()
	{
		if (!animaton.isPlaying)
		{
			if (showFreeHitDecision)
			{
				if (BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed >= 1)
				{
					BatsmanScript.SharedInstance.BatsmanObject.BallsPlayed--;
				}
				setUmpireDecisionTo(UMPIRE_DECISION.FREE_HIT);
				Effects.SharedInstance.DisplayEffect(EFFECTS.EFFECT_FREE_HITS);
			}
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BOWLER_RETURN_BACK);
			CancelInvoke("OnIdleDecisionComplete");
			CancelInvoke("onNoddingDecisionComplete");
		}
	}

	/// <summary>
	/// A free hit after an out ends by sending the batsman off; any other free hit returns the
	/// umpire to idle.
	/// </summary>
	private void OnFreeHitDecisionComplete()
	{
		if (!animaton.isPlaying)
		{
			if (freeHitAfterOutDecision)
			{
				freeHitAfterOutDecision = false;
				InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.BATSMAN_EXIT_GROUND);
			}
			else
			{
				setUmpireDecisionTo(UMPIRE_DECISION.IDLE);
			}
			CancelInvoke("OnFreeHitDecisionComplete");
		}
	}

	/// <summary>
	/// Writes runs, overs done, good balls and balls thrown under the mode prefix, then copies each
	/// value just written into its matching "SET" key, so both keys hold the live values.
	/// </summary>
	private void Save_UmpireRuns()
	{
		string prefix = PlayerPrefs.GetString("DataPrefix");
		PlayerPrefs.SetInt(prefix + "CurrentMatchRunsSET", InGamecontroller.SharedInstance.CurrentMatchRuns);
		PlayerPrefs.SetInt(prefix + "NoOfOversDone", InGamecontroller.SharedInstance.NoOfOversDone);
		PlayerPrefs.SetInt(prefix + "goodBallCnt", InGamecontroller.SharedInstance.goodBallCnt);
		PlayerPrefs.SetInt(prefix + "NoOfBallsThrown", InGamecontroller.SharedInstance.NoOfBallsThrown);
		PlayerPrefs.SetInt(prefix + "NoOfOversDoneSET", PlayerPrefs.GetInt(prefix + "NoOfOversDone"));
		PlayerPrefs.SetInt(prefix + "goodBallCntSET", PlayerPrefs.GetInt(prefix + "goodBallCnt"));
		PlayerPrefs.SetInt(prefix + "NoOfBallsThrownSET", PlayerPrefs.GetInt(prefix + "NoOfBallsThrown"));
	}
}
