using UnityEngine;

/// <summary>
/// Plays the game's music, sound and commentary.
/// </summary>
public class MySound : MonoBehaviour
{
	private static MySound _instance = null;

	public static MySound SharedInstance
	{
		get
		{
			if (_instance == null) _instance = FindObjectOfType(typeof(MySound)) as MySound;
			return _instance;
		}
	}

	public static void playSound(SOUND_CLIP clip, Transform source, bool loop) { }
	public static void playCommentary(SOUND_CLIP clip, Transform source, bool loop = false) { }
	public static void StopSound(SOUND_CLIP clip, Transform source) { }
	public static void setVolume(float volume) { }
	public void PauseSound() { }
	public void ResumeSound() { }
	public void setSoundMode(bool isOn) { }
	public void setCommentaryMode(bool isOn) { }
}
