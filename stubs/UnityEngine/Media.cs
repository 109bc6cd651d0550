// Stand-in for the engine's animation, sound, particles, cameras and renderers (UnityEngine). Clip
// states are made on first use by name and run with time; sounds and particles keep their state and
// stop after their length; a renderer is visible while an enabled camera has it in view.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AnimationState
	{
		public string name;
		public float speed = 1f;
		/// <summary>
		/// Every clip lasts one second here, unlike Unity, where the length comes from the clip.
		/// </summary>
		public float length = 1f;
		internal float time;
		internal bool playing;

		public float normalizedTime { get { return time / length; } set { time = value * length; } }
		public float normalizedSpeed { get { return speed / length; } set { speed = value * length; } }
	}

	public class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// An unknown name makes a new state here; Unity returns null.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}

		public bool IsPlaying(string name) { return this[name].playing; }

		public bool Play(string name)
		{
			foreach (AnimationState s in states.Values) s.playing = false;
			AnimationState st = this[name];
			st.playing = true;
			st.time = 0f;
			return true;
		}

		/// <summary>
		/// Switches at once and ignores any fade time, unlike Unity, which blends over it.
		/// </summary>
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fade) { Play(name); }
		public void Stop() { foreach (AnimationState s in states.Values) s.playing = false; }
		public void Stop(string name) { this[name].playing = false; }

		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values.Where(s => s.playing))
			{
				s.time += dt * s.speed;
				if (s.time >= s.length) { s.time = s.length; s.playing = false; }
			}
		}

		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		/// <summary>
		/// Every sound lasts two seconds here, whatever the clip; Unity uses the clip's length.
		/// </summary>
		const float length = 2f;
		public bool loop;
		float time;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; time = 0f; }
		public void Stop() { isPlaying = false; time = 0f; }
		public void Pause() { isPlaying = false; }

		internal void Advance(float dt)
		{
			if (!isPlaying) return;
			time += dt;
			if (time >= length) { if (loop) time = 0f; else Stop(); }
		}
	}

	public class ParticleSystem : Component
	{
		const float duration = 1f;
		float time;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; time = 0f; }
		public void Play(bool withChildren) { Play(); }

		internal void Advance(float dt)
		{
			if (isPlaying && (time += dt) >= duration) isPlaying = false;
		}
	}

	public class Texture : Object { }

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		public bool isVisible { get { return Camera.Enabled().Any(SeenBy); } }

		internal bool SeenBy(Camera cam)
		{
			if (!enabled || !gameObject.activeInHierarchy) return false;
			Vector3 v = cam.WorldToViewportPoint(transform.position);
			return v.z > 0.3f && v.z < 1000f && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera current;
		public float fieldOfView = 60f;

		internal static Camera[] Enabled()
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled).ToArray();
		}

		// x and y from 0 to 1 across the view, z the depth in front of the camera.
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float t = (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float a = (float)Screen.width / Screen.height;
			float z = System.Math.Abs(l.z) < 1e-4f ? 1e-4f : l.z;
			return new Vector3(0.5f + l.x / (z * t * a) * 0.5f, 0.5f + l.y / (z * t) * 0.5f, l.z);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public Vector2 pixelOffset;
	}

	public enum TextAnchor { UpperLeft, LowerCenter }
}
