/*
 * Draws the immediate-mode screens for purchase results, achievements, insufficient coins, about,
 * help, the tutorial overlays and a bare back-only screen; other GameManager code calls each one
 * per GUI pass. A screen closes either by clearing a flag (store_popup_success,
 * store_popup_Not_Succesfull, showppopupflag, helpCount) or by switching GameStates, mostly back
 * to GameStates.previousState. Achievements draws the tabs and a window whose contents DoWindow
 * fills, then handles touch scrolling by hand: a drag moves scrollPosition directly, and a release
 * can start a fling that glides over the next frames. scrollPosition and Achievement_Batting_Tab
 * are shared by Achievements, DoWindow and TouchToRowIndex.
 */
using UnityEngine;
using System;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// The OK button's only effect is to clear store_popup_success, which is how this pop-up is
	/// dismissed.
	/// </summary>
	private void PopUP_Success()
	{
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture(207f, 153f, 524f, 319f, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
		gui.Label(242f, 215f, 450f, 100f, "Purchased Successfull.", 30, Color.white, TextAnchor.UpperCenter);

		if (gui.Button(305f, 338f, 316f, 48f, IMAGE_TYPE.Bk_Btn_Common_Ok_Active, IMAGE_TYPE.Bk_Btn_Common_Ok_Normal))
		{
			store_popup_success = false;
		}
	}

	/// <summary>
	/// Same layout as the success pop-up; OK clears store_popup_Not_Succesfull instead.
	/// </summary>
	private void PopUP_Not_SuccessFull()
	{
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture(207f, 153f, 524f, 319f, IMAGE_TYPE.Bk_Tex_Common_PopUp_BG);
		gui.Label(242f, 215f, 450f, 100f, "Purchase Not Success.", 30, Color.white, TextAnchor.UpperCenter);

		if (gui.Button(305f, 338f, 316f, 48f, IMAGE_TYPE.Bk_Btn_Common_Ok_Active, IMAGE_TYPE.Bk_Btn_Common_Ok_Normal))
		{
			store_popup_Not_Succesfull = false;
		}
	}

	private void Achievements()
	{
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture(0f, 0f, 960f, 41f, IMAGE_TYPE.FHC_MM_HEADER_BG);
		gui.DrawTexture(0f, 589f, 960f, 51f, IMAGE_TYPE.FHC_MM_FOOTER_BG);
		gui.DrawTexture(58f, 100f, 842f, 72f, IMAGE_TYPE.FHC_TEX_TOURNAMENT_SELECT_TEAM_BG_HEAD);
		gui.Label(351f, 112f, 274f, 50f, "ACHIEVEMENTS", 36, Color.white, TextAnchor.MiddleCenter);
		gui.DrawTexture(58f, 170f, 842f, 424f, IMAGE_TYPE.FHC_TEX_TOURNAMENT_SELECT_TEAM_BG);
		// Clearing isBackKeyPressed consumes the press, so the screen shown next does not also
		// read it and go back a second time.
		if (gui.Button(14f, 591f, 48f, 39f, IMAGE_TYPE.FHC_BTN_COMMON_BACK_NORMAL, IMAGE_TYPE.FHC_BTN_COMMON_BACK_ACTIVE) || gui.isBackKeyPressed)
		{
			gui.isBackKeyPressed = false;
			GameStates.SetCurrent_State_TO(GameStates.previousState);
		}
		// The two branches differ only in which tab texture is drawn as active; the labels are
		// identical.
		if (!Achievement_Batting_Tab)
		{
			gui.DrawTexture(75f, 185f, 223f, 60f, IMAGE_TYPE.FHC_BTN_COMMON_NORMAL);
			gui.DrawTexture(317f, 185f, 223f, 60f, IMAGE_TYPE.FHC_BTN_COMMON_ACTIVE);
			gui.Label(118f, 200f, 125f, 30f, "BATTING", 24, Color.white, TextAnchor.MiddleCenter);
			gui.Label(366f, 200f, 125f, 30f, "BOWLING", 24, Color.white, TextAnchor.MiddleCenter);
		}
		else
		{
			gui.DrawTexture(75f, 185f, 223f, 60f, IMAGE_TYPE.FHC_BTN_COMMON_ACTIVE);
			gui.DrawTexture(317f, 185f, 223f, 60f, IMAGE_TYPE.FHC_BTN_COMMON_NORMAL);
			gui.Label(118f, 200f, 125f, 30f, "BATTING", 24, Color.white, TextAnchor.MiddleCenter);
			gui.Label(366f, 200f, 125f, 30f, "BOWLING", 24, Color.white, TextAnchor.MiddleCenter);
		}
		// Invisible buttons over the tab textures take the clicks; switching tabs resets the
		// vertical scroll so the new list starts at its top.
		if (gui.Button(75f, 185f, 223f, 60f, string.Empty, GUIStyle.none))
		{
			Achievement_Batting_Tab = true;
			scrollPosition.y = 0f;
		}
		if (gui.Button(317f, 185f, 223f, 60f, string.Empty, GUIStyle.none))
		{
			Achievement_Batting_Tab = false;
			scrollPosition.y = 0f;
		}
		// GUI.Window calls DoWindow to draw the list inside this rect.
		windowRect = new Rect(141f, 237f, 676f, 266f);
		GUI.Window(0, windowRect, DoWindow, string.Empty, GUIStyle.none);
		// Touch handling runs after drawing; zero or several touches clear the selection and only
		// continue a pending fling.
		int touchCount = Input.touchCount;
		if (touchCount != 1)
		{
			selected = -1;
			if (scrollVelocity != 0f)
			{
				// t grows from 0 by 2 per second after release and Lerp shrinks the speed
				// linearly, but the fling stops once t reaches 0.5: with scrollVelocity 800, the
				// speed is 640 at 0.1 s and 400 at 0.25 s, then it drops to zero.
				float t = (Time.time - timeTouchPhaseEnded) / 0.5f;
				float glideVelocity = Mathf.Lerp(scrollVelocity, 0f, t);
				scrollPosition.y += glideVelocity * Time.deltaTime;
				if (t >= 0.5f)
				{
					scrollVelocity = 0f;
				}
			}
			return;
		}
		// Only the first touch is read.
		Touch touch = Input.touches[0];
		if (touch.phase == TouchPhase.Began)
		{
			// A new touch records the row under the finger and halts any running fling.
			selected = TouchToRowIndex(touch.position);
			scrollVelocity = 0f;
		}
		else if (touch.phase == TouchPhase.Canceled)
		{
			selected = -1;
		}
		else if (touch.phase == TouchPhase.Moved && touchZone.Contains(touch.position))
		{
			selected = -1;
			// Drag scrolling only applies inside touchZone; the step scales with the frame time as
			// well as the finger delta.
			scrollPosition.y += touch.deltaPosition.y * Time.deltaTime / 0.016f;
		}
		else if (touch.phase == TouchPhase.Ended)
		{
			// A drag sets selected to -1 in the Moved branch, so only a drag reaches the fling
			// code; a tap keeps the row from TouchToRowIndex and does not fling.
			if (selected <= -1)
			{
				// Only a final frame delta of at least 10 starts a fling; the speed is that delta
				// over the frame time, truncated, so 20 over 0.02 s gives 1000.
				if (Mathf.Abs(touch.deltaPosition.y) >= 10f)
				{
					scrollVelocity = (int)(touch.deltaPosition.y / touch.deltaTime);
				}
				timeTouchPhaseEnded = Time.time;
			}
		}
	}

	/// <summary>
	/// Each tab shows 13 rows spaced 82 apart; batting reads array entries 0 to 12 and bowling 13
	/// to 25. The scrollable height comes from numRows, not from the 13 rows actually drawn.
	/// </summary>
	private void DoWindow(int windowID)
	{
		if (Achievement_Batting_Tab)
		{
			Rect listRect = new Rect(6f, 20f, 684f, 383f);
			Rect viewRect = new Rect(0f, 0f, 80f, 290 + numRows * 60);
			scrollPosition = GUI.BeginScrollView(listRect, scrollPosition, viewRect, false, false);
			for (int i = 0; i < 13; i++)
			{
				Rect rowRect = new Rect(0f, i * 82, 514f, 53f);
				// A row spans i*82 to i*82+53 and is drawn only if it overlaps the visible band
				// from scrollPosition.y to scrollPosition.y+383; at scroll 200, row 2 (164 to 217)
				// is drawn and row 1 (82 to 135) is skipped.
				if (rowRect.yMax >= scrollPosition.y && rowRect.yMin <= scrollPosition.y + listRect.height)
				{
					gui.DrawTexture(-10f, i * 82, 678f, 83f, IMAGE_TYPE.TEX_ICONS_PLATE_DESIGN);
					// The title is the text before the first '#', while the whole entry is the
					// PlayerPrefs key below; the bowling tab labels use the whole entry.
					gui.Label(75f - 2f, i * 82, 534f, 53f, " " + AchievementIcons[i].Split('#')[0], 32, Color.white);
					gui.Label(75f, 40 + i * 82, 514f, 53f, " " + AchievementIconsDetail[i], 23, Color.white);
					// The 53-wide group clips the 1378-wide icon strip, which is shifted left by
					// index*53 to expose one frame; 1378/53 gives 26 frames, matching indexes 0 to
					// 25.
					gui.BeginGroup(0f, 15 + i * 82, 53f, 55f);
					gui.DrawTexture(-(i * 53), 0f, 1378f, 55f, IMAGE_TYPE.FHC_TEX_ACHIEVEMENT_ICONS);
					gui.EndGroup();
					// A stored value of 0, which is also what PlayerPrefs returns for a missing
					// key, shows the lock; any other value shows the unlocked strip and badge.
					if (PlayerPrefs.GetInt(AchievementIcons[i]) == 0)
					{
						gui.DrawTexture(620f, 20 + i * 82, 33f, 43f, IMAGE_TYPE.FHC_TEX_LOCK);
					}
					else
					{
						gui.DrawTexture(30f, i * 82, 678f, 81f, IMAGE_TYPE.FHC_TEX_ACHIEVEMENT_UNLOCK_STRIP);
						gui.DrawTexture(610f, 10 + i * 82, 50f, 48f, IMAGE_TYPE.FHC_TEX_ACHIEVEMENT_UNLOCK);
					}
				}
			}
			GUI.EndScrollView();
		}
		if (!Achievement_Batting_Tab)
		{
			Rect listRect = new Rect(6f, 20f, 684f, 383f);
			Rect viewRect = new Rect(0f, 0f, 80f, 290 + numRows * 60);
			scrollPosition = GUI.BeginScrollView(listRect, scrollPosition, viewRect, false, false);
			// achievementIndex is the shared array index, from 13 up by one per row, as a
			// counter apart from the on-screen row j.
			int achievementIndex = 13;
			for (int j = 0; j < 13; j++)
			{
				Rect rowRect = new Rect(0f, j * 82, 514f, 53f);
				if (rowRect.yMax >= scrollPosition.y && rowRect.yMin <= scrollPosition.y + listRect.height)
				{
					gui.DrawTexture(-10f, j * 82, 678f, 83f, IMAGE_TYPE.TEX_ICONS_PLATE_DESIGN);
					gui.Label(75f - 2f, j * 82, 534f, 53f, " " + AchievementIcons[achievementIndex], 32, Color.white);
					gui.Label(75f, 40 + j * 82, 514f, 53f, " " + AchievementIconsDetail[achievementIndex], 23, Color.white);
					gui.BeginGroup(0f, 15 + j * 82, 53f, 55f);
					gui.DrawTexture(-(achievementIndex * 53), 0f, 1378f, 55f, IMAGE_TYPE.FHC_TEX_ACHIEVEMENT_ICONS);
					gui.EndGroup();
					if (PlayerPrefs.GetInt(AchievementIcons[achievementIndex]) == 0)
					{
						gui.DrawTexture(620f, 20 + j * 82, 33f, 43f, IMAGE_TYPE.FHC_TEX_LOCK);
					}
					else
					{
						gui.DrawTexture(30f, j * 82, 678f, 81f, IMAGE_TYPE.FHC_TEX_ACHIEVEMENT_UNLOCK_STRIP);
						gui.DrawTexture(610f, 10 + j * 82, 50f, 48f, IMAGE_TYPE.FHC_TEX_ACHIEVEMENT_UNLOCK);
					}
				}
				achievementIndex++;
			}
			GUI.EndScrollView();
		}
	}

	/// <summary>
	/// Flips the screen y (origin bottom-left) with Screen.height, adds the scroll offset,
	/// subtracts both margins and divides by the row height; for example, with a row height of 82,
	/// a list y of 340 gives row 4. The result is capped at numRows, but nothing raises values
	/// below zero.
	/// </summary>
	private int TouchToRowIndex(Vector2 touchPos)
	{
		float listY = Screen.height - touchPos.y;
		listY += scrollPosition.y;
		listY -= windowMargin.y;
		listY -= listMargin.y;
		int rowIndex = (int)(listY / rowSize.y);
		return Mathf.Min(rowIndex, numRows);
	}

	private void PopUp_Insufficient_Coins_Quick_Challenges()
	{
		// Clearing the back flag at the start of every frame means the hardware back key never
		// closes this pop-up; only the button clears showppopupflag.
		gui.isBackKeyPressed = false;
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture(132f, 223f, 692f, 350f, IMAGE_TYPE.FHC_TEX_SETTINGS_BG);
		gui.Label(380f, 275f, 600f, 150f, "Insufficient Coins !", 26, Color.white);
		if (gui.Button(410f, 353f, 162f, 79f, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CAMERA_NOTSELECTED, IMAGE_TYPE.FHC_TEX_SELECTION_SCREEN_CAMERA_SELECTED))
		{
			showppopupflag = false;
		}
		// The OK label is drawn after the button so it sits on top of the button texture.
		gui.Label(470f, 375f, 520f, 250f, "OK", 26, Color.white);
	}

	private void AboutUs()
	{
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture(36f, 140f, 886f, 360f, IMAGE_TYPE.Bk_Tex_QP_TeamSelect_BG);
		gui.Label(404f, 158f, 150f, 40f, "ABOUT US", 28, Color.white, TextAnchor.MiddleCenter);
		gui.DrawTexture(232f, 205f, 501f, 1f, IMAGE_TYPE.Bk_Tex_Common_PopUp_Thin_Line);
		gui.Label(75f, 250f, 805f, 200f, "EvraRen is rapidly emerging mobile and web game publisher with an aim of interactive entertainment, admirable characteristics, free-to-play games for Smartphones and Tablets. EvraRen has launched in 2018 with a simple objective in mind to have a sense of physical liability and commitment to the mission which has been decided.", 24, Color.white, TextAnchor.MiddleCenter);
		gui.DrawTexture(0f, 588f, 960f, 52f, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
		// The || short-circuits, so when the back key is pressed, neither button is evaluated or
		// drawn that frame; the invisible button and the textured one cover the same rect.
		if (gui.isBackKeyPressed || gui.Button(0f, 586f, 212f, 52f, string.Empty, GUIStyle.none) || gui.Button(0f, 586f, 212f, 52f, IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal))
		{
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			gui.isBackKeyPressed = false;
		}
	}

	public void help()
	{
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture(36f, 125f, 886f, 390f, IMAGE_TYPE.Bk_Tex_QP_TeamSelect_BG);
		gui.Label(404f, 132f, 150f, 40f, "HELP", 28, Color.white, TextAnchor.MiddleCenter);
		gui.DrawTexture(232f, 179f, 501f, 1f, IMAGE_TYPE.Bk_Tex_Common_PopUp_Thin_Line);
		gui.DrawTexture(46f, 199f, 159f, 42f, IMAGE_TYPE.Bk_Tex_Help_batting_btn_active);
		gui.DrawTexture(205f, 199f, 159f, 42f, IMAGE_TYPE.Bk_Tex_Help_bowling_btn_normal);
		// The tab textures drawn just above show batting as active; the bowling branch overdraws
		// them with the states swapped. Only the inactive tab's hotspot is clickable.
		if (Help_batting_Tab)
		{
			if (gui.Button(205f, 199f, 159f, 42f, string.Empty, GUIStyle.none))
			{
				Help_batting_Tab = false;
			}
			gui.DrawTexture(46f, 239f, 866f, 255f, IMAGE_TYPE.Bk_Tex_Help_batting_content);
		}
		else
		{
			if (gui.Button(46f, 199f, 159f, 42f, string.Empty, GUIStyle.none))
			{
				Help_batting_Tab = true;
			}
			gui.DrawTexture(46f, 199f, 159f, 42f, IMAGE_TYPE.Bk_Tex_Help_batting_btn_normal);
			gui.DrawTexture(205f, 199f, 159f, 42f, IMAGE_TYPE.Bk_Tex_Help_bowling_btn_active);
			gui.DrawTexture(46f, 239f, 866f, 255f, IMAGE_TYPE.Bk_Tex_Help_bowling_content);
		}
		gui.DrawTexture(0f, 588f, 960f, 52f, IMAGE_TYPE.Bk_Tex_Story_Bottom_Strip);
		if (gui.isBackKeyPressed || gui.Button(0f, 586f, 212f, 52f, string.Empty, GUIStyle.none) || gui.Button(0f, 586f, 212f, 52f, IMAGE_TYPE.Bk_Btn_Back_Normal, IMAGE_TYPE.Bk_Btn_Back_Normal))
		{
			GameStates.SetCurrent_State_TO(GameStates.previousState);
			gui.isBackKeyPressed = false;
		}
	}

	/// <summary>
	/// Both tutorials draw the same TEX_GUIDE_2 page and differ only in which tab icon is active.
	/// The back button exists only while InGamecontroller.SharedInstance is null; it destroys the
	/// object named ImageDisplay(Clone) and resets helpCount.
	/// </summary>
	private void bowlingTutorial()
	{
		gui.DrawTexture(735f, 27f, 80f, 79f, IMAGE_TYPE.TEX_HELP_BATTING_NORMAL);
		gui.DrawTexture(862f, 27f, 70f, 81f, IMAGE_TYPE.TEX_HELP_BOWLING_ACTIVE);
		gui.DrawTexture(0f, 55f, 960f, 509f, IMAGE_TYPE.TEX_GUIDE_2);
		if (InGamecontroller.SharedInstance == null && gui.Button(18f, 578f, 130f, 43f, IMAGE_TYPE.BTN_BACK_HELP_NORMAL, IMAGE_TYPE.BTN_BACK_HELP_ACTIVE))
		{
			UnityEngine.Object.Destroy(GameObject.Find("ImageDisplay(Clone)"));
			helpCount = 0;
		}
	}

	private void battingTutorial()
	{
		gui.DrawTexture(735f, 27f, 80f, 79f, IMAGE_TYPE.TEX_HELP_BATTING_ACTIVE);
		gui.DrawTexture(862f, 27f, 70f, 81f, IMAGE_TYPE.TEX_HELP_BOWLING_NORMAL);
		gui.DrawTexture(0f, 55f, 960f, 509f, IMAGE_TYPE.TEX_GUIDE_2);
		if (InGamecontroller.SharedInstance == null && gui.Button(18f, 578f, 130f, 43f, IMAGE_TYPE.BTN_BACK_HELP_NORMAL, IMAGE_TYPE.BTN_BACK_HELP_ACTIVE))
		{
			UnityEngine.Object.Destroy(GameObject.Find("ImageDisplay(Clone)"));
			helpCount = 0;
		}
	}

	/// <summary>
	/// Draw only: this overlay reads no input, so whatever calls it must close it.
	/// </summary>
	private void funModeTutorial()
	{
		gui.DrawTexture(74f, 48f, 814f, 508f, IMAGE_TYPE.TEXT_HITPLAY_BG);
		gui.DrawTexture(160f, 95f, 670f, 386f, IMAGE_TYPE.TEX_GUIDE_10);
	}

	/// <summary>
	/// Unlike the other screens, back goes straight to BK_MAIN_MENU rather than to
	/// GameStates.previousState.
	/// </summary>
	private void GameCenter()
	{
		gui.DrawTexture(0f, 0f, 960f, 640f, IMAGE_TYPE.TEX_COMMON_BG);
		if (gui.Button(113f, 530f, 163f, 68f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE))
		{
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
		}
	}
}
