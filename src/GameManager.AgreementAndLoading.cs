/*
 * Draws and handles the start-up screens of the game: the loading image, the end-user agreement,
 * the notice shown after declining, a coming-soon panel and a sound-choice screen, plus helpers
 * that save progress and switch scenes. Each screen method draws with the gui helper at fixed
 * coordinates in a 960x640 layout and moves to another screen through
 * GameStates.SetCurrent_State_TO when a button is pressed, a flag is set or a timer runs out. The
 * methods use immediate-mode GUI, so they redraw and re-check input on every pass they are called.
 * The agreement screen and its window callback DoWindow_EULA share scrollPosition_EULA: touch
 * handling in EndUserAgreement writes to it, and the scroll view reads it and writes it back.
 * LoadLevel saves DataPrefix and runs the quit and kill handlers before changing the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Shows the full-screen loading image and leaves for the main menu only once isShowMenu equals
	/// 1. With any other value the state does not change, so the image is drawn again on every pass
	/// until the flag becomes 1.
	/// </summary>
	private void  Bk_MainGame_Load ()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_LoadingScreen);
		if (isShowMenu == 1) {
			GameStates.SetCurrent_State_TO (GAME_STATE.BK_MAIN_MENU);
		}
	}

	/// <summary>
	/// Builds the agreement screen in layers: background, panel, heading, title, Exit and Agree
	/// buttons, caption, and a borderless window holding the scrolling text. The touch code at the
	/// end then updates scrollPosition_EULA, which DoWindow_EULA reads when it draws the scroll
	/// view. A touch can drag the text directly. A fast flick keeps it gliding after the finger is
	/// lifted.
	/// </summary>
	private void EndUserAgreement ()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
		// Later draws appear on top of earlier ones. The heading strip uses the same x and y as
		// the panel, so it covers the panel's top 83 pixels, and the title label sits on that
		// strip.
		gui.DrawTexture (35, 82, 886, 476, IMAGE_TYPE.Bk_Tex_EULA_PopUP_BG); // Scroll Img

		gui.DrawTexture (35, 82, 886, 83, IMAGE_TYPE.Bk_Tex_EULA_PopUP_Heading_BG); // Heading Img

		gui.Label (321, 98, 340, 50, "End User Agreement", 30,  Color.white, TextAnchor.MiddleCenter );

		// Exit first moves the text back to the top and then quits. Application.Quit has no effect
		// in the Unity editor, so there the screen stays open with the scroll reset.
		if (gui.Button (120, 450, 186, 42, IMAGE_TYPE.Bk_Tex_EULA_Exit_Btn, IMAGE_TYPE.Bk_Tex_EULA_Exit_Btn)) {
			scrollPosition_EULA.y = 0;
			Application.Quit ();
		}
		// Agreeing stores the integer 1 under the PlayerPrefs key "EndUserScreen", so the choice
		// persists between launches, and then opens the main menu.
		if (gui.Button (660, 450, 186, 42, IMAGE_TYPE.Bk_Tex_EULA_Agree_Btn, IMAGE_TYPE.Bk_Tex_EULA_Agree_Btn)) {
			PlayerPrefs.SetInt ("EndUserScreen", 1);
			GameStates.SetCurrent_State_TO(GAME_STATE.BK_MAIN_MENU);
		}
		gui.Label (32, 500, 800, 50, "By Tapping 'Agree' I Confirm I Have Read and Agreed to the EULA", 20,  Color.white, TextAnchor.MiddleCenter);

		// The rectangle is rebuilt at fixed coordinates on every call. The window has an empty
		// title and GUIStyle.none, so only what DoWindow_EULA draws is visible. Unity needs window
		// id 0 to be unique among the windows drawn in the same pass.
		windowRect_EULA = new Rect( 62, 159, 822, 288 );
		GUI.Window( 0, windowRect_EULA, DoWindow_EULA, string.Empty, GUIStyle.none );

		// This is the scroll velocity and scrollByTouch functionality
		if (Input.touchCount != 1) {
			// No touch - finish up any animation of scrolling
			selected_EULA = -1;
			// This branch runs when no finger, or more than one, is touching the screen. It clears
			// the selection and continues any glide. Mathf.Lerp lowers the stored velocity in a
			// straight line toward 0 as t grows from the release time over inertiaDuration_EULA.
			// For example, with a velocity of 600, a duration of 1 s and 0.25 s since release, t
			// is 0.25 and frameVelocity is 450, which at 60 fps adds about 7.5 pixels. Once t
			// reaches 0.5 the velocity is set to 0, so the glide stops while the Lerp is still at
			// half the starting speed.
			if (scrollVelocity_EULA != 0) {
				float t = ((Time.time - timeTouchPhaseEnded_EULA) / inertiaDuration_EULA);
				float frameVelocity = Mathf.Lerp (scrollVelocity_EULA, 0, t);
				scrollPosition_EULA.y += frameVelocity * Time.deltaTime;
				if (t >= 0.5f)
					scrollVelocity_EULA = 0;
			}
			// Returning here means the single-finger handling below runs only when exactly one
			// touch is active.
			return;
		}
		// Only the first touch is read. Each phase changes the selection, the velocity or the
		// scroll position in its own way.
		Touch touch = Input.touches [0];
		if (touch.phase == TouchPhase.Began) {
			// When a touch begins, the row under the finger is recorded and any glide still
			// running is stopped by setting the velocity to 0.
			selected_EULA = TouchToRowIndex_EULA (touch.position);
			scrollVelocity_EULA = 0;
		}
		else if (touch.phase == TouchPhase.Canceled) {
			// A cancelled touch only clears the selection. It leaves the velocity and scroll
			// position as they are.
			selected_EULA = -1;
		}
		else if (touch.phase == TouchPhase.Moved && touchZone.Contains (touch.position)) {
			// Scroll by touch
			selected_EULA = -1;
			// Dragging inside touchZone adds the finger's vertical movement to the scroll offset.
			// Screen y grows upward, so moving the finger up shows later text. The factor
			// Time.deltaTime / 0.016 scales the movement to a 16 ms frame: a 10-pixel move over a
			// 0.032 s frame scrolls 20 pixels. Clearing the selection makes the release count as a
			// swipe rather than a click. Movement outside touchZone does nothing.
			scrollPosition_EULA.y += touch.deltaPosition.y * Time.deltaTime / 0.016f;
		}
		else if (touch.phase == TouchPhase.Ended) {
			// "Click"
			if (selected_EULA > -1) {

			} else {
				// Inertial scrolling
				if (Mathf.Abs (touch.deltaPosition.y) >= 10.0f) {
					// A swipe that moved at least 10 pixels in its last frame sets the glide speed
					// to distance over time, cut to an integer. For example, 20 pixels in 0.02 s
					// gives 1000 pixels per second. A slower release keeps the 0 set when the
					// touch began, so no glide follows.
					scrollVelocity_EULA = (int)(touch.deltaPosition.y / touch.deltaTime);
				}
				// The release time starts the inertia timer that the no-touch branch uses to
				// compute t.
				timeTouchPhaseEnded_EULA = Time.time;
			}
		}
	}

	/// <summary>
	/// Turns a touch position into a row index in the agreement list. Unity touch coordinates start
	/// at the bottom left while GUI coordinates start at the top left, so y is flipped first. The
	/// scroll offset is then added, both margins are subtracted, and the result is divided by the
	/// row height. For example, with a screen height of 640, touch y 400, scroll 100, margins of 20
	/// each and rows 60 tall: 640 - 400 + 100 - 20 - 20 = 300, and 300 / 60 gives row 5. Only an
	/// upper cap at numRows_EULA is applied. Positions up to one row above the list truncate toward
	/// zero to row 0.
	/// </summary>
	private int TouchToRowIndex_EULA (Vector2 touchPos)
	{
		float pos = Screen.height - touchPos.y;
		pos += scrollPosition_EULA.y;
		pos -= windowMargin_EULA.y;
		pos -= listMargin_EULA.y;
		int row = (int)(pos / rowSize_EULA.y);
		row = Mathf.Min (row, numRows_EULA);
		return row;
	}

	/// <summary>
	/// Window callback passed to GUI.Window. It draws a 840x383 viewport at (6,20) inside the
	/// window. The content height is 290 + numRows_EULA * 60, and the last label starts at y 7745,
	/// so numRows_EULA must be at least 125 (290 + 125 * 60 = 7790) for that label to scroll into
	/// view. The content is 80 wide, narrower than the viewport, so there is never a horizontal
	/// range to scroll.
	/// </summary>
	private void  DoWindow_EULA (int windowID)
	{
		Rect controlPos = new Rect (6, 20, 840, 383);
		Rect viewRect = new Rect (0, 0, 80, 290 + (numRows_EULA * (60)));
		
		// Writing the returned value back lets scroll changes made by the GUI and changes made by
		// touch in EndUserAgreement share a single position.
		scrollPosition_EULA = GUI.BeginScrollView (controlPos, scrollPosition_EULA, viewRect, false, false);

		// The section labels use hand-picked y positions in content space, each placed below the
		// expected height of the text before it. Lengthening or shortening any section means
		// moving the y of every label after it and checking that the content height above still
		// covers the last one.
		gui.Label (15, 5, 800, 400, "This End User Agreement (this “Agreement”) is a contract by and between the end user (“You”) and Tormero Data Intelligence Private Limited(also referred as “Application Service Provider”)(which may include its affiliates) and applies to Your use of any of the Services and Applications as defined here-in-after. You must agree with and accept all of the terms and conditions contained in this Agreement when accessing or using any of Services or Applications.", 22, Color.white, TextAnchor.UpperLeft);

		//********First
		gui.Label (15, 215, 800, 400, "• Definition\n\n1. “Services” means the mobile service provided by Tormero Data Intelligence Private Limited.\n2. “Applications” means the software developed on Android platform", 22, Color.white, TextAnchor.UpperLeft);

		// *****Second
		gui.Label (15, 375, 800, 800, "• Consent to Use of Data\n\nYou agree that Tormero Data Intelligence Private Limited and all the its affiliates (the “Providers”) may collect and use technical data and related information, including but not limited to technical information about Your device, system and application software, and peripherals, that is gathered periodically to facilitate the provision of software updates, product support and other services to You (if any) related to the Applications. Tormero Data Intelligence Private Limited may use this information which may or may not personally identify you, to improve their products or to provide services or technologies to You. It is your decision to accept or reject your consent to provide that information, but if you refuse to provide such information You may not be able to utilize some functionality of the product/Services. Tormero Data Intelligence Private Limitedcollects the data and other information when you use our Services and/or Applicationincluding but not limited to device information, operating system, hardware version, device identifiers(such as Android ID, FCM ID, Model name, Manufacturer name etc.), device locations, connection information, application information, log information etc.Your privacy is very important to Tormero Data Intelligence Private Limited. Tormero Data Intelligence Private Limited has designed its Privacy Policy to make important disclosures in order for you to understand how Tormero Data Intelligence Private Limited collects, uses, communicates and discloses and make use of the information. Tormero Data Intelligence Private Limited encourages you to read the Privacy Policy, so that you can make informed decisions.", 22, Color.white, TextAnchor.UpperLeft);

		//*****Third
		gui.Label (15, 1080, 800, 1250, "• Our Services\n\n1. You understand that by using any of the Applications and the Services, You may encounter content that may be deemed offensive, indecent, or objectionable, which content may or may not be identified as having explicit language, and that the results of any search or entering of a particular Uniform Resource Locator (“URL”) may automatically and unintentionally generate links or references to objectionable material. Nevertheless, you agree to use all Services or Applications at Your sole risk and that Tormero Data Intelligence Private Limited shall not have any liability to You for any content that may be found to be offensive, indecent, or objectionable.\n2. The Services may display, include or make available content, data, information, applications or materials from third parties (“Third Party Materials”) or provide links to certain third-party web sites. By using the Services, you acknowledge and agree that Tormero Data Intelligence Private Limited is not responsible for examining or evaluating the content, accuracy, completeness, timeliness, validity, copyright compliance, legality, decency, quality or any other aspect of such Third Party Materials or web sites. Tormero Data Intelligence Private Limited warrants or endorses, assumes or will have any liability or responsibility to You or any other person for any third-party Services, Third Party Materials or web sites, or for any other materials, products, or services of third parties. Third Party Materials and links to other web sites are provided solely as a convenience to You. In addition, third party services and Third-Party Materials that may be accessed from, displayed on or linked to touch are not available in all languages or in all countries. Tormero Data Intelligence Private Limited makes any representation that such services and materials are appropriate or available for use in any particular location. To the extent You choose to access such services or materials, you do so solely at Your own initiative and are responsible for compliance with any applicable laws, including but not limited to applicable local laws. Tormero Data Intelligence Private Limited reserve the right to change, suspend, remove, or disable access to the Services at any time without notice. In no event will Tormero Data Intelligence Private Limited be liable for the removal of or disabling of access to any the Services. Tormero Data Intelligence Private Limited may also impose limits on the use of or access to certain Services, in any case and without notice or liability.", 22, Color.white, TextAnchor.UpperLeft);

		//*****Forth
		gui.Label (15, 2112, 800, 800, "• Disclaimer of Warranty\n\nTormero Data Intelligence Private Limited will not bear any legal liability in connection with or arising out of:\n1. Providing Your personal information requested by government departments or the laws;\n2. Any circumstances caused by suspension, breakdown and so on that result from the hacking, virus, invasion, blockings due to illegal and harassing content, government control or any other reasons related to network, technique, communication line and information security management;\n3. Losses to You caused by any third party, such as the communication line breakdown, technical problems, the network and computer breakdown, and other cases of force majeure;\n4. Any psychological or physical suffering and economic losses due to misleading or deceiving when you interact with others through any of item of the Services or the Applications.\n5. You are also hereby informed that other third parties may collect fees or other monetary remuneration for their services when you are using any of the Services or Applications. You hereby acknowledge and agree that Tormero Data Intelligence Private Limited is not responsible for any such services provided by those third parties.", 22, Color.white, TextAnchor.UpperLeft);

		//*****Fifth
		gui.Label (15, 2732, 800, 940, "• NO WARRANTY.\n\nYOU EXPRESSLY ACKNOWLEDGE AND AGREE THAT USE OF ANY OF THE APPLICATIONS IS AT YOUR SOLE RISK AND THAT THE ENTIRE RISK AS TO SATISFACTORY QUALITY, PERFORMANCE, ACCURACY AND EFFORT IS WITH YOU. TO THE MAXIMUM EXTENT PERMITTED BY APPLICABLE LAW, THE APPLICATIONS AND ANY THE SERVICES PERFORMED OR PROVIDED BY TORMERO DATA INTELLIGENCE PRIVATE LIMITED ARE PROVIDED \"AS IS\" AND “AS AVAILABLE”, WITH ALL FAULTS AND WITHOUT WARRANTY OF ANY KIND, AND EACH OF TORMERO DATA INTELLIGENCE PRIVATE LIMITED HEREBY DISCLAIMS ALL WARRANTIES AND CONDITIONS WITH RESPECT TO THE APPLICATIONS AND ANY SERVICES, EITHER EXPRESS, IMPLIED OR STATUTORY, INCLUDING, BUT NOT LIMITED TO, THE IMPLIED WARRANTIES AND/OR CONDITIONS OF MERCHANTABILITY, OF SATISFACTORY QUALITY, OF FITNESS FOR A PARTICULAR PURPOSE, OF ACCURACY, OF QUIET ENJOYMENT, AND NON-INFRINGEMENT OF THIRD PARTY RIGHTS. TORMERO DATA INTELLIGENCE PRIVATE LIMITED WILL NOT WARRANT AGAINST INTERFERENCE WITH YOUR ENJOYMENT OF THE APPLICATIONS, THAT THE FUNCTIONS CONTAINED IN, OR THE SERVICES PERFORMED OR PROVIDED BY, THE APPLICATIONS WILL MEET YOUR REQUIREMENTS, THAT THE OPERATION OF THE APPLICATIONS OR THE SERVICES WILL BE UNINTERRUPTED OR ERROR-FREE, OR THAT DEFECTS IN THE APPLICATIONS OR SERVICES WILL BE CORRECTED. NO ORAL OR WRITTEN INFORMATION OR ADVICE GIVEN BY TORMERO DATA INTELLIGENCE PRIVATE LIMITED SHALL CREATE A WARRANTY. SHOULD THE APPLICATION OR SERVICES PROVE DEFECTIVE, YOU ASSUME THE ENTIRE COST OF ALL NECESSARY SERVICING, REPAIR OR CORRECTION. SOME JURISDICTIONS DO NOT ALLOW THE EXCLUSION OF IMPLIED WARRANTIES OR LIMITATIONS ON APPLICABLE STATUTORY RIGHTS OF A CONSUMER, SO THE ABOVE EXCLUSION AND LIMITATIONS MAY NOT APPLY TO YOU.", 22, Color.white, TextAnchor.UpperLeft);

		//*****Sixth
		gui.Label (15, 3607, 800, 800, "• Liability\n\n1. You agree to use the Services harmlessly and help Tormero Data Intelligence Private Limited to avoid bearing any lawsuit, complaint, loss, damage, responsibility, cost and fees (including but not limited to counsel fees) from any third party caused by the use of any item of the Services or the Applications, Your user content, or Your violation of this Agreement. Tormero Data Intelligence Private Limited reserves the exclusive right to defend and the right to claim for compensation.\n2. TO THE EXTENT NOT PROHIBITED BY LAW, IN NO EVENT SHALL TORMERO DATA INTELLIGENCE PRIVATE LIMITED BE LIABLE FOR PERSONAL INJURY, OR ANY INCIDENTAL, SPECIAL, INDIRECT OR CONSEQUENTIAL DAMAGES WHATSOEVER, INCLUDING, WITHOUT LIMITATION, DAMAGES FOR LOSS OF PROFITS, LOSS OF DATA, BUSINESS INTERRUPTION OR ANY OTHER COMMERCIAL DAMAGES OR LOSSES, ARISING OUT OF OR RELATED TO YOUR USE OR INABILITY TO USE THE APPLICATIONS OR THE SERVICES, HOWEVER CAUSED, REGARDLESS OF THE THEORY OF LIABILITY (CONTRACT, TORT OR OTHERWISE) AND EVEN IF TORMERO DATA INTELLIGENCE PRIVATE LIMITED HAS BEEN ADVISED OF THE POSSIBILITY OF SUCH DAMAGES. SOME JURISDICTIONS DO NOT ALLOW THE LIMITATION OF LIABILITY FOR PERSONAL INJURY, OR OF INCIDENTAL OR CONSEQUENTIAL DAMAGES, SO THIS LIMITATION MAY NOT APPLY TO YOU.", 22, Color.white, TextAnchor.UpperLeft);

		//*****Seventh
		gui.Label (15, 4259, 800, 1350, "• Intellectual Property\n\nYou agree that the Services and the Applications contain proprietary content, information and material that is protected by applicable intellectual property and other laws, including but not limited to copyright, and that You will not use such proprietary content, information or materials in any way whatsoever except for permitted use of the Services and the Applications. No portion of the Services or the Applications may be reproduced in any form or by any means. You agree not to modify, rent, lease, loan, sell, distribute, or create derivative works based on the Services or the Applications, in any manner, and You shall not exploit the Services in any unauthorized way whatsoever, including but not limited to, by trespassing or burdening network capacity. You further agree not to use the Services or the Applications in any manner to harass, abuse, stalk, threaten, defame or otherwise infringe or violate the rights of any other party, and that neither the Application Service Provider nor any of the Providers is in any way responsible for any such use by You, nor for any harassing, threatening, defamatory, offensive or illegal messages or transmissions that You may receive as a result of using any of the Services or the Applications.\n1. Any information posted on the Services or interactive platform should not infringe the intellectual property of any third party. You cannot upload, release, change, spread or copy any material or trademark under copyright protection, or proprietary information of others, without the written consent of the owner. If Tormero Data Intelligence Private Limited receives the appropriate notice from any copyright owner or its legal representative, Tormero Data Intelligence Private Limited will remove the related content after investigation.\n2. Graphics, words and composition involving any of the Application Service Provider’s or the Providers’ logos appear in the Services are the trademarks of the Application Service Provider or the relevant Providers. Without written consent, you cannot display or use them in other manners in any way. By no means can any entity or individual use, copy, change, spread, transcribe any part of the trademark or bundling sell with other products.\n3. In addition to the provisions therefore, you can promptly contact the Application Service Provider, if you think someone copies or publishes Your work on the Services, and also infringe Your copyright. Please also include the following information in the written notice: (i) materials evidencing that You have copyright or You are authorized to exercise copyright of the allegedly infringing content; (ii) Your explicit identification, address and contact information; (iii) the network address of the allegedly infringing content; (iv) the description of the allegedly infringing copyright works; (v) materials evidencing that Your copyright infringed; (vi) under the premise that You agree to bear all consequences of perjury, You issue written statement of the accuracy and authenticity of the content in Your written notice.", 22, Color.white, TextAnchor.UpperLeft);

		//*****Eighth
		gui.Label (15, 5559, 800, 650, "• Modification and Termination\n\n1. Modified Terms. The Application Service Provider may change or modify this Agreement at any time with the relevant notification being posted on the website. Your use of the Services after modifications to the terms indicates that (i) You agree to such changes and (ii) You consent to the adequacy of such way of notification.\n2. Termination. This Agreement becomes valid and stays valid during Your use of the Services, until the termination according to this Agreement. In spite of the preceding previsions, this Agreement becomes effective the first time You use any item of the Services or the Applications if that happens before You accept this Agreement. This stays valid unless the early termination applies. The Application Service Provider may reserve Your right to access the Services; The Application Service Provider may terminate this Agreement at any time for any reason without notice, in the event that the Application Service Provider, solely at its own discretion, determines that You violate or are likely to violate the Application Service Provider acceptable policies or other terms of this Agreement.", 22, Color.white, TextAnchor.UpperLeft);

		// *****Ninth
		gui.Label (15, 6074, 800, 550, "• Feedback\n\nAny of Your suggestion to the Application Service Provider or any of the Providers (“Feedback”), regardless of its form, is regarded as transferring all right of Feedback to the Application Service Provider or the relevant Providers; the Application Service Provider or the relevant Providers have the right to use the Feedback in any appropriate method. The Application Service Provider or the relevant Providers also consider the Feedback unclassified and non-exclusive. You agree to not provide any information You regard as private and proprietary to the Application Service Provider or the relevant Providers. Each of the Application Service Provider and the Providers reserves the rights to examine Your content solely at their respective discretion. The Application Service Provider and the relevant Providers have the right to remove Your content at any time for any reason and has the right to reserve or terminate Your account.", 22, Color.white, TextAnchor.UpperLeft);

		// *****Tenth
		gui.Label (15, 6524, 800, 550, "• Notification\n\nEach of the Application Service Provider or the Providers may include advertisements, etc. in the Services or the Applications. You agree to the display of advertisements and other events from the Application Service Provider, the Providers or the related parties or cooperators while enjoying the Services or the Applications unless You disable the Notification service. Each of the Application Service Provider and the Providers has the right to suspend, at their respective sole discretion or determination, any content that violates laws or regulations in any jurisdiction or any terms of this Agreement; that infringes, prejudices, threatens any right or safety; or that impersonates others. Each of the Application Service Provider and the Providers also retains the right to take proper legal actions, including but not limited to removing any illegal or infringing content, suspending the qualification of violators and saving relative information and reporting to relevant authorities based on the applicable laws and regulations.", 22, Color.white, TextAnchor.UpperLeft);

		// *****Eleventh
		gui.Label (15, 6988, 800, 550, "• Governing Law\n\nThis Agreement shall be governed in all respects by the laws of India without regard to principles of conflicts of law. Any dispute, controversy or claim arising out of or relating to this Agreement or any breach thereof shall be finally settled by binding arbitration conducted in India administered in accordance with the Arbitration and Conciliation Act, 1996 and rules made thereunder, which rules are deemed to be incorporated by reference into this clause.  The decision of the arbitrator shall be final and binding and judgment upon the award so rendered may be entered in a court having jurisdiction or application may be made to such court for judicial acceptance of any award and an order of enforcement, as the case may be.", 22, Color.white, TextAnchor.UpperLeft);

		// *****Twelth
		gui.Label (15, 7360, 800, 550, "• Severability\n\nThe invalidity or unenforceability of any provision of this Agreement shall not affect the validity of any other provision of this Agreement or this Agreement, and if any provision is determined to be invalid or otherwise illegal by a court of competent jurisdiction, then this Agreement shall remain in effect and be construed in accordance with its terms as if the invalid or illegal provision were not contained therein, provided that You and the Application Service Provider shall negotiate in good faith an equitable adjustment to this Agreement so as to give maximum effect to the intent so expressed and the benefits so provided by such invalid or illegal provision.", 22, Color.white, TextAnchor.UpperLeft);

		//******Last Date
		gui.Label (15, 7745, 800, 550, "Date of Last Revision: 14th, September 2018", 22, Color.white, TextAnchor.UpperLeft);

		// Must pair with the BeginScrollView above. Every label between the two is clipped to the
		// viewport and shifted by the scroll offset.
		GUI.EndScrollView ();
	}

	/// <summary>
	/// Shown after the agreement is declined. It reuses the agreement's panel and heading layout
	/// with a fixed notice text. Exit quits the application. Reconsider returns to whatever state
	/// GameStates.previousState holds.
	/// </summary>
	private void Reconsideration_Screen ()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture (35, 82, 886, 476, IMAGE_TYPE.Bk_Tex_EULA_PopUP_BG); // Scroll Img
		gui.DrawTexture (35, 82, 886, 83, IMAGE_TYPE.Bk_Tex_EULA_PopUP_Heading_BG); // Heading Img

		gui.Label (326, 98, 310, 50, "Notice", 30,  Color.white, TextAnchor.MiddleCenter );

		// ***** Notice *****
		gui.Label (75, 205, 821, 310, "Unfortunately, we are unable to provide you the Star Bowler: Official Cricket Game services at this moment. Further if you don’t want to proceed can exist the game by tapping the button or any concern or issues, please email us on support@evraren.example.", 24, Color.white, TextAnchor.UpperLeft );

		if (gui.Button (120, 450, 186, 42, IMAGE_TYPE.Bk_Tex_EULA_Exit_Btn, IMAGE_TYPE.Bk_Tex_EULA_Exit_Btn)) {
			// *****Exit Button ****
			Application.Quit ();
		}

		// The scroll offset is reset before leaving, so if the previous state is the agreement
		// screen, its text opens at the top again.
		if (gui.Button (660, 450, 186, 42, IMAGE_TYPE.Bk_Tex_EULA_Reconsider_Btn, IMAGE_TYPE.Bk_Tex_EULA_Reconsider_Btn)) {
			// ***** Reconsider button ****
			scrollPosition_EULA.y = 0;
			GameStates.SetCurrent_State_TO( GameStates.previousState );
		}

	}

	/// <summary>
	/// Same mapping from touch to row as TouchToRowIndex_EULA, but using the notice scroll offset,
	/// margins, row size and row cap. With the same example numbers it also gives row 5.
	/// </summary>
	private int TouchToRowIndex_Notice (Vector2 touchPos)
	{
		float pos = Screen.height - touchPos.y;
		pos += scrollPosition_Notice.y;
		pos -= windowMargin_Notice.y;
		pos -= listMargin_Notice.y;
		int row = (int)(pos / rowSize_Notice.y);
		row = Mathf.Min (row, numRows_Notice);
		return row;
	}
	
	// Make the contents of the window
	private void  DoWindow_Notice (int windowID)
	{
		// Uses the same viewport and height formula as the agreement window, but with
		// numRows_Notice. The single label sits at the top of the content, and the view scrolls
		// only as far as that row count allows.
		Rect controlPos = new Rect (6, 20, 840, 383);
		Rect viewRect = new Rect (0, 0, 80, 290 + (numRows_Notice * (60)));
		
		scrollPosition_Notice = GUI.BeginScrollView (controlPos, scrollPosition_Notice, viewRect, false, false);
		gui.Label (0, 0, 821, 125, "We are regretting to inform you that, we are unable to provide you the Star Bowler:Official Cricket Game services at this moment. If you have any concerns or issues please email us on support@evraren.example", 24, Color.white, TextAnchor.MiddleLeft );

		GUI.EndScrollView ();
	}

	/// <summary>
	/// Shows a "Coming Soon" message on a panel with a close control that returns to the previous
	/// state.
	/// </summary>
	private void ComingSoonScreen ()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.Bk_Tex_Common_Bg);
		gui.DrawTexture (36, 140, 886, 360, IMAGE_TYPE.Bk_Tex_QP_TeamSelect_BG);

		gui.Label (332, 265, 252, 50, "Coming Soon", 38,  Color.white, TextAnchor.MiddleCenter );

		// The invisible 100x100 button surrounds the 75x75 close image, so taps near the icon also
		// count. Because of the ||, the image button is not evaluated, and so not drawn, on a pass
		// where the invisible one reports a press.
		if (gui.Button (860, 96, 100, 100, string.Empty, GUIStyle.none) ||
			gui.Button (875, 110, 75, 75, IMAGE_TYPE.Bk_Tex_Ingame_Instruction_Close_Btn_Normal, IMAGE_TYPE.Bk_Tex_Ingame_Instruction_Close_Btn_Normal)) {
			GameStates.SetCurrent_State_TO( GameStates.previousState );
		}
	}

	/// <summary>
	/// Shows the loading background for five seconds, measured from StartTime, then moves to the
	/// sound screen. Resetting StartTime on exit makes the next screen that times itself from
	/// StartTime start counting from now. If StartTime is already more than five seconds old on
	/// entry, the switch happens on the first pass.
	/// </summary>
	private void  Loading ()
	{
		gui.DrawTexture (0, 0, 960, 640, IMAGE_TYPE.TEX_BG_LOADING);

		if (Time.time - StartTime >= 5.0f) {
			StartTime = Time.time;
			GameStates.SetCurrent_State_TO (GAME_STATE.SOUND_ONOFF);
		}
	}

	/// <summary>
	/// Either button, the image button or the "On" text button, leads to the splash screen. This
	/// method does not write any sound setting.
	/// </summary>
	private void  SoundOnOff ()
	{
		if (gui.Button (450, 70, 50, 30, IMAGE_TYPE.BTN_PLAY_NORMAL, IMAGE_TYPE.BTN_PLAY_ACTIVE, transform)) {
			GameStates.SetCurrent_State_TO (GAME_STATE.SPLASH_SCREEN);
		}
		if (gui.Button (570, 70, 50, 30, "On")) {
			GameStates.SetCurrent_State_TO (GAME_STATE.SPLASH_SCREEN);
		}
	}

	/// <summary>
	/// Reads Total_Runs from PlayerPrefs before saving, so the stored run total is kept and also
	/// copied into the field. PlayerPrefs.GetInt returns 0 for a missing key, so with no stored
	/// value both become 0. Coins are saved under "Initial_coin". SaveData runs after the keys are
	/// set.
	/// </summary>
	public void SaveInGameData()
	{
		Total_Runs = PlayerPrefs.GetInt ("Total_Runs");
		PlayerPrefs.SetInt ("Initial_coin", Total_Coins);
		PlayerPrefs.SetInt ("Total_PowerUp", Total_PowerUp);
		PlayerPrefs.SetInt ("Total_Runs", Total_Runs);
		SaveData ();
	}

	/// <summary>
	/// Stops the main-menu music on the main camera if one exists. Any exception from that is
	/// logged and swallowed, so the scene change still goes ahead. Before the switch it sets
	/// isLoading, saves DataPrefix to PlayerPrefs, and calls OnApplicationQuit and
	/// OnApplicationKill directly, so their work happens before the scene changes.
	/// </summary>
	public void LoadLevel( string LevelName )
	{
		try {
			if ( Camera.main != null ) {
				MySound.StopSound (SOUND_CLIP.MAIN_MENU, Camera.main.transform );

			}
		} catch( System.Exception ex) {
			Debug.Log( ">> " + ex);
		}
		isLoading = true;
		PlayerPrefs.SetString ("DataPrefix", DataPrefix);
		OnApplicationQuit ();
		OnApplicationKill ();
		Application.LoadLevel (LevelName);
	}

	/// <summary>
	/// Coroutine that must be started with StartCoroutine. It waits one second of scaled time
	/// before loading, so it never finishes while Time.timeScale is 0. It skips the music stop and
	/// saving steps that LoadLevel performs.
	/// </summary>
	IEnumerator  WaitForLoadingScreen( string LevelName)
	{
		yield return new WaitForSeconds( 1.0f );
		Application.LoadLevel( LevelName );
	}

}
