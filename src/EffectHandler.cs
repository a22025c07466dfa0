using System;
using System.Collections;
using UnityEngine;

//Handling for effects with color, texture, material, camera and rendering.


public class EffectHandler : MonoBehaviour
{
	//object storing
	public GameObject glowRight;
	public GameObject glowLeft;
	public GameObject EffectType;
	public GameObject Yellow_Patch;
	public GameObject BlurEffect;

	//boolean variables
	public bool startBlurEffect;
	public bool showEffect = false;

	//camera variable
	public Camera effectCamera;

	//animation variable
	public Animation EffectUmpireDecision;

	//Effect variables
	private static EffectHandler _instance = null;
	public EFFECTS curentEffet = EFFECTS.NONE;

	//rotation speed of the glow patches.
	public int Speed = 300;

	//other blur effect variables.
	public int colCount = 3;// Col Count of sprite sheet
	public int rowCount = 3; // Row Count of sprite sheet 
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	public int totalCells = 9; //Total Cells
	public int fps = 3; // the speed of sprite animation plays at
	private float blurStartTime; // when the blur sprite started, so it plays from its first cell




	//INSTANCE Variable handling.
	public static EffectHandler SharedInstance
	{
		get
		{
			if (_instance == null)
			{
				//Single Effect handler instance at one time...
				_instance = FindObjectOfType(typeof(EffectHandler)) as EffectHandler;
			}
			return _instance;
		}


	}

	/// <summary>
	/// Shows every effect part and turns on the effect camera, then schedules the blur sprite to
	/// appear after 0.05 s and the whole effect to be torn down after 1.4 s.
	/// </summary>
	public void StartEffect(EFFECTS effect)
	{
		showEffect = true;

		glowRight.GetComponent<Renderer>().enabled = true;
		glowLeft.GetComponent<Renderer>().enabled = true;
		EffectType.GetComponent<Renderer>().enabled = true;
		Yellow_Patch.GetComponent<Renderer>().enabled = true;

		effectCamera.enabled = true;
		curentEffet = effect;

		//animation started for respective effect.
		switch (effect)
		{
		case EFFECTS.EFFECT_WIDE:
		case EFFECTS.EFFECT_RUN_OUT:
			{
				EffectType.GetComponent<Animation>().Play();
				break;

			}
		default:
			{
				EffectType.GetComponent<Animation>().Play();
				break;
			}
		}

		//animation speeding up in case of fun mode...
		if (GameManager.SharedInstance.isFunMode)
		{
			// In fun mode the umpire decision clip plays at four times normal speed so the effect
			// finishes sooner.
			EffectType.GetComponent<Animation>()["EffectUmpireDecision"].speed = 4.0f;
		}

		//setting materials and textures for respective effect.
		EffectType.GetComponent<Renderer>().material.mainTexture = Images.getTexture(IMAGE_TYPE.TEX_EFFECT_1_RUN + (int)effect);


		// A null glow texture means this is the first run, so the shared textures are loaded only
		// once and later calls reuse them.
		if (glowRight.GetComponent<Renderer>().material.mainTexture == null)
		{
			glowRight.GetComponent<Renderer>().material.mainTexture = Images.getTexture(IMAGE_TYPE.TEX_ROUND_GLOW_PATCH);
			glowLeft.GetComponent<Renderer>().material.mainTexture = Images.getTexture(IMAGE_TYPE.TEX_ROUND_GLOW_PATCH);
			BlurEffect.GetComponent<Renderer>().material.mainTexture = Images.getTexture(IMAGE_TYPE.TEX_BLUR_SPRITE);
			Yellow_Patch.GetComponent<Renderer>().material.mainTexture = Images.getTexture(IMAGE_TYPE.TEX_YELLOW_PATCH);
		}

		//Corutines
		// An earlier effect's waits are dropped, so its teardown does not end this one early.
		StopAllCoroutines();
		//BlurEffect coroutine
		StartCoroutine(blurEffectWait(0.05f));

		//EffectWaittime coroutine
		StartCoroutine(effectWaittime(1.4f));
	}

	// Update is called once per frame
	void Update()
	{
		//effect started
		if (showEffect == true)
		{
			// The glows turn in opposite directions and the yellow patch turns at twice the speed.
			// With Speed 300 at 60 fps that is about 5 degrees per frame for the glows and 10 for
			// the patch.
			glowRight.transform.Rotate(Vector3.up * Time.deltaTime * Speed);
			glowLeft.transform.Rotate(Vector3.down * Time.deltaTime * Speed);
			Yellow_Patch.transform.Rotate(Vector3.down * Time.deltaTime * Speed * 2.0f);

			//making sprite animation till the specified fps.
			if (startBlurEffect == true)
			{
				// Runs only while startBlurEffect is set, and SetSpriteAnimation clears that flag
				// itself.
				SetSpriteAnimation(colCount, rowCount, rowNumber, colNumber, totalCells, fps, BlurEffect.transform);
			}

		}
	}

	//Blur Animation sprite waiting...
	IEnumerator blurEffectWait(float sec)
	{
		startBlurEffect = true;
		blurStartTime = Time.time;
		yield return new WaitForSeconds(sec);

		//Blur effect started
		BlurEffect.GetComponent<Renderer>().enabled = true;
	}

	//Reset all boolean and disable the GameObjects.
	public void resetEffectVariables()
	{
		showEffect = false;

		glowRight.GetComponent<Renderer>().enabled = false;
		glowLeft.GetComponent<Renderer>().enabled = false;
		EffectType.GetComponent<Renderer>().enabled = false;
		Yellow_Patch.GetComponent<Renderer>().enabled = false;
		BlurEffect.GetComponent<Renderer>().enabled = false;

		effectCamera.enabled = false;

		EffectType.GetComponent<Renderer>().material.mainTexture = null;

		EffectType.GetComponent<Animation>().Play();

	}

	//Effect waiting time...
	IEnumerator effectWaittime(float sec)
	{
		yield return new WaitForSeconds(sec);

		//effect animation waiting completed for the specified time

		showEffect = false;

		//diabling all GameObjects and camera..


		glowRight.GetComponent<Renderer>().enabled = false;
		glowLeft.GetComponent<Renderer>().enabled = false;
		EffectType.GetComponent<Renderer>().enabled = false;
		Yellow_Patch.GetComponent<Renderer>().enabled = false;
		BlurEffect.GetComponent<Renderer>().enabled = false;

		effectCamera.enabled = false;

		EffectType.GetComponent<Renderer>().material.mainTexture = null;

		EffectType.GetComponent<Animation>().Play();


		//setting game state to PITCH again after effect animation completes...
		if ((InGamecontroller.SharedInstance != null) && (curentEffet <= EFFECTS.EFFECT_3_RUNS))
		{
			// Only the 1, 2 and 3 run effects send play back to SHOW_PITCH. For any
			// other effect the game state is left as it is.
			InGamecontroller.SharedInstance.setCurrentInGameStateTo(INGAME_STATES.SHOW_PITCH);
		}

		curentEffet = EFFECTS.NONE;

		CancelInvoke("UpdateEffect");

	}

	//SetSpriteAnimation function for making the effect effective for showing....
	void SetSpriteAnimation(int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps, Transform effectTransform)
	{
		// The cell comes from the time since the blur started. 2.5 s at fps 3 gives 7, and 7 % 9
		// stays 7.
		int cells = (int)((Time.time - blurStartTime) * fps);
		cells %= totalCells;

		// Once past cell 5 the blur stops advancing and stays on the last cell it drew.
		if (cells > 5)
		{
			startBlurEffect = false;
		}

		var size = new Vector2(1.0f / colCount, 1.0f / rowCount);

		var xIndex = cells % colCount;
		var yIndex = cells / colCount;

		// V is counted from the top of the sheet. For cell 4 on a 3x3 sheet, x index 1 and y index
		// 1 give offset (0.333, 1 - 0.333 - 0.333 = 0.333).
		var offset = new Vector2((xIndex + colNumber) * size.x, 1 - size.y - (yIndex + rowNumber) * size.y);

		effectTransform.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", offset);
		effectTransform.GetComponent<Renderer>().material.SetTextureScale("_MainTex", size);

		BlurEffect.GetComponent<Renderer>().enabled = true;

	}
}
