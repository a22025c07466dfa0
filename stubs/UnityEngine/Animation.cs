// Part of the stand-in for the Unity engine (not Unity itself): legacy Animation without any pose. Each
// state's time advances with scaled time times its speed over its clip's length; a state stops at its
// end. States for names never added are made on asking, one second long.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length { get { return 1f; } }
	}

	public class AnimationState
	{
		internal float time;
		internal bool playing;

		public string name { get; internal set; }
		public float length { get; internal set; }
		public float speed { get; set; } = 1f;

		public float normalizedTime
		{
			get { return length > 0f ? time / length : 0f; }
		}

		internal AnimationState Copy() { return (AnimationState)MemberwiseClone(); }

		internal void Advance(float dt)
		{
			time += dt * speed;
			if (time >= length || time < 0f)
			{
				time = time < 0f ? 0f : length;
				playing = false;
			}
		}
	}

	public class Animation : Behaviour
	{
		List<AnimationState> states = new List<AnimationState>();

		AnimationState State(string name, float length)
		{
			AnimationState s = states.Find(x => x.name == name);
			if (s is null)
				states.Add(s = new AnimationState { name = name, length = length });
			return s;
		}

		public void AddClip(AnimationClip clip, string newName) { State(newName, clip.length).length = clip.length; }

		public AnimationState this[string name] { get { return State(name, 1f); } }

		public bool Play() { return states.Count > 0 && Play(states[0].name); }

		// A state already playing goes on from where it is; the others stop.
		public bool Play(string animation)
		{
			AnimationState target = State(animation, 1f);
			foreach (AnimationState s in states)
				if (s != target)
					s.playing = false;
			if (!target.playing)
				target.time = 0f;
			target.playing = true;
			return true;
		}

		public void CrossFade(string animation) { Play(animation); }

		public bool isPlaying { get { return states.Exists(s => s.playing); } }
		public bool IsPlaying(string name) { return states.Exists(s => s.name == name && s.playing); }

		internal void Advance(float dt)
		{
			foreach (AnimationState s in states)
				if (s.playing)
					s.Advance(dt);
		}

		internal override void AfterClone() { states = states.ConvertAll(s => s.Copy()); }
	}
}
