// Stand-in for the Unity engine: sounds and animations. A sound is a line that names the clip;
// animations are only started and stopped, no frames are played back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public float volume = 1;
		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1); }
		public void PlayOneShot(AudioClip clip, float volumeScale) { Console.WriteLine("sound: " + clip.name); }
	}

	public class AnimationState
	{
		public float speed = 1;
		public float normalizedTime;
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public bool isPlaying { get; private set; }

		public AnimationState this[string name] { get { return states[name]; } }
		public void AddClip(string name) { states[name] = new AnimationState(); }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}
