// Stand-in for the Unity engine (not Unity's code): legacy Animation, AudioSource (no sound is
// made), SkinnedMeshRenderer with its material colour, and Animator (held only).
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float length;
		public float speed = 1f;
	}

	// A clip plays until its length, scaled by its speed, has run out; a clip with no length plays
	// until another starts. The host gives lengths through this[name].length.
	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string current;
		double startedAt;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state))
					states[name] = state = new AnimationState();
				return state;
			}
		}

		public bool IsPlaying(string name)
		{
			AnimationState state = this[name];
			return name == current && (state.length <= 0 || (Host.time - startedAt) * state.speed < state.length);
		}

		// Like Unity, starting the clip that is already playing does not rewind it.
		public void Play(string name)
		{
			if (!IsPlaying(name))
			{
				current = name;
				startedAt = Host.time;
			}
		}

		public void CrossFade(string name) { Play(name); }

		internal override void Cloned()
		{
			Dictionary<string, AnimationState> copied = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> pair in states)
				copied[pair.Key] = new AnimationState { length = pair.Value.length, speed = pair.Value.speed };
			states = copied;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (clip != null)
				isPlaying = true;
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class SkinnedMeshRenderer : Component
	{
		public Material material = new Material();
	}

	public class Animator : Component
	{
	}
}
