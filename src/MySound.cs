using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the game's music, sound and commentary. Each clip plays on an AudioSource of its own,
/// on a child named after the clip under the transform it is played from, so a clip can be
/// stopped there by name. The sound and commentary switches are kept for the whole run, since
/// every scene brings its own MySound.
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

	static bool isSoundOn = true;
	static bool isCommentaryOn = true;

	/// <summary>
	/// The sources made so far, so turning sound off can stop them all.
	/// </summary>
	static List<AudioSource> sources = new List<AudioSource>();

	/// <summary>
	/// The source played last; setVolume sets its volume.
	/// </summary>
	static AudioSource lastSource;

	public static void playSound(SOUND_CLIP clip, Transform source, bool loop)
	{
		if (isSoundOn)
		{
			play(clip, source, loop);
		}
	}

	public static void playCommentary(SOUND_CLIP clip, Transform source, bool loop = false)
	{
		if (isCommentaryOn)
		{
			play(clip, source, loop);
		}
	}

	/// <summary>
	/// Music asked for every frame keeps playing; anything else starts again.
	/// </summary>
	static void play(SOUND_CLIP clip, Transform source, bool loop)
	{
		AudioSource audio = getSource(clip, source);
		if (audio == null)
		{
			GameObject holder = new GameObject(clip.ToString());
			holder.transform.parent = source;
			holder.transform.position = source.position;
			audio = holder.AddComponent<AudioSource>();
			audio.clip = Resources.Load("Sounds/" + clip) as AudioClip;
			sources.Add(audio);
		}
		lastSource = audio;
		if (loop && audio.loop && audio.isPlaying)
		{
			return;
		}
		audio.loop = loop;
		audio.Play();
	}

	static AudioSource getSource(SOUND_CLIP clip, Transform source)
	{
		Transform holder = source.Find(clip.ToString());
		return holder == null ? null : holder.GetComponent<AudioSource>();
	}

	public static void StopSound(SOUND_CLIP clip, Transform source)
	{
		AudioSource audio = getSource(clip, source);
		if (audio != null)
		{
			audio.Stop();
		}
	}

	public static void setVolume(float volume)
	{
		if (lastSource != null)
		{
			lastSource.volume = volume;
		}
	}

	public void PauseSound()
	{
		AudioListener.pause = true;
	}

	public void ResumeSound()
	{
		AudioListener.pause = false;
	}

	public void setSoundMode(bool isOn)
	{
		isSoundOn = isOn;
		if (!isOn)
		{
			sources.RemoveAll(audio => audio == null);
			foreach (AudioSource audio in sources)
			{
				audio.Stop();
			}
		}
	}

	public void setCommentaryMode(bool isOn)
	{
		isCommentaryOn = isOn;
	}
}
