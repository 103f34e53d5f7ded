// Stand-in for the Unity engine (UnityEngine): animation, sound and on-screen text only keep what
// the scripts set. Nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine {
	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Component {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public void CrossFade (string animation, float fadeLength) { playing = animation; }
		public bool IsPlaying (string name) { return playing == name; }

		public AnimationState this[string name] {
			get {
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class AudioClip {
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		double end;

		public void Play () { end = Host.time + (clip == null ? 0 : clip.length); }
		public bool isPlaying { get { return Host.time < end; } }
	}

	public class GUIText : Component {
		public string text;
	}
}
