// Stand-in for the engine's frame loop and services (UnityEngine): PlayerLoop runs one frame (Start,
// FixedUpdate and physics, Update, LateUpdate, OnWillRenderObject); Time, Input, Screen, Debug,
// SystemInfo, Application and PlayerPrefs as the scripts call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal const float Step = 0.02f;

		internal static void Call(Component c, string method, params object[] args)
		{
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
				args.Select(a => a.GetType()).ToArray(), null);
			if (m != null) m.Invoke(c, args);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return GameObject.all.ToArray().Where(g => g.activeInHierarchy)
				.SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).Where(b => b.enabled && b.gameObject.activeInHierarchy);
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour b in Live().ToArray())
				if (b.enabled && b.gameObject.activeInHierarchy) Call(b, method);
		}

		public static void Frame()
		{
			// Every frame here advances game time by exactly 0.02 s, scaled by timeScale, unlike
			// Unity, where deltaTime follows the real frame time.
			Time.unscaledDeltaTime = Step;
			Time.deltaTime = Step * Time.timeScale;
			foreach (MonoBehaviour b in Live().Where(b => !b.started).ToArray()) { b.started = true; Call(b, "Start"); }
			// FixedUpdate and the physics step run exactly once per frame here, unlike Unity,
			// which may run them zero or several times in a frame.
			Each("FixedUpdate");
			Physics.Simulate(Time.deltaTime);
			Each("Update");
			Each("LateUpdate");
			foreach (Animation a in GameObject.all.SelectMany(g => g.GetComponents<Animation>()).ToArray()) a.Advance(Time.deltaTime);
			foreach (AudioSource a in GameObject.all.SelectMany(g => g.GetComponents<AudioSource>()).ToArray()) a.Advance(Time.deltaTime);
			foreach (ParticleSystem p in GameObject.all.SelectMany(g => g.GetComponents<ParticleSystem>()).ToArray()) p.Advance(Time.deltaTime);
			foreach (Camera cam in Camera.Enabled())
			{
				Camera.current = cam;
				foreach (MonoBehaviour b in Live().ToArray())
				{
					Renderer r = b.GetComponent<Renderer>();
					if (r != null && r.SeenBy(cam)) Call(b, "OnWillRenderObject");
				}
			}
			Camera.current = null;
		}

		// Clears the scene, so that another can be built in the same process.
		public static void Reset()
		{
			GameObject.all.Clear();
			Time.timeScale = 1f;
			Input.keys.Clear();
			Input.acceleration = Vector3.zero;
			Random.InitState(1);
		}
	}

	public static class Time
	{
		public static float deltaTime = PlayerLoop.Step;
		public static float unscaledDeltaTime = PlayerLoop.Step;
		public static float timeScale = 1f;
	}

	// Fed by the host.
	public static class Input
	{
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static bool GetKey(string name) { return keys.Contains(name); }
		public static Vector3 acceleration;
		public static int accelerationEventCount { get { return acceleration == Vector3.zero ? 0 : 1; } }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed size here, unlike Unity, which reports the real screen or window size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	// The log goes to a file, not the screen.
	public static class Debug
	{
		public static string logFile = Path.Combine(Path.GetTempPath(), "game.log");
		public static void Log(object o)
		{
			try { File.AppendAllText(logFile, o + Environment.NewLine); } catch (IOException) { }
		}
		/// <summary>
		/// Draws nothing here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Gives the core count here, unlike Unity, which names the processor.
		/// </summary>
		public static string processorType { get { return Environment.ProcessorCount + " cores"; } }
	}

	public static class Application
	{
		public static readonly List<string> openedURLs = new List<string>();
		/// <summary>
		/// Only records the URL; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { openedURLs.Add(url); }
	}

	// Kept in a file, so settings and best scores last between runs.
	public static class PlayerPrefs
	{
		public static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".game_prefs");
		static Dictionary<string, string> d;

		static Dictionary<string, string> D
		{
			get
			{
				if (d == null)
				{
					d = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string l in File.ReadAllLines(file))
						{
							int i = l.IndexOf('=');
							if (i > 0) d[l.Substring(0, i)] = l.Substring(i + 1);
						}
				}
				return d;
			}
		}

		public static void Reload() { d = null; }
		public static float GetFloat(string k, float def) { string v; return D.TryGetValue(k, out v) ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : def; }
		public static int GetInt(string k, int def) { string v; return D.TryGetValue(k, out v) ? int.Parse(v) : def; }
		public static void SetFloat(string k, float v) { D[k] = v.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static void SetInt(string k, int v) { D[k] = v.ToString(); }
		public static void Save() { File.WriteAllLines(file, D.Select(p => p.Key + "=" + p.Value)); }
	}
}
