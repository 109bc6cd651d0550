/*
 * Builds the scene once, runs one frame, then runs text commands one at a time against it and
 * reports what the screen shows. Run splits a line into words and checks argument shapes against
 * the args table. It then acts on the scene in one of these ways: frames, key names held in Input,
 * messages sent to widgets, widget values set, methods from Scene.wired run. Bad input throws
 * Refused, which the caller catches so the session continues. Status reads Ana's static game state
 * and every label, and the show command adds the animal list and Shown's camera, sound and ad
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part: builds the scene, runs the frame loop, takes one command a line and tells what
/// the screen shows.
/// </summary>
public class Host {

	/// <summary>
	/// The ana_sc component that Scene.Build returns; Status and Animals read its avlar array.
	/// </summary>
	public readonly ana_sc ana;

	// a command the host refuses; the session goes on
	public class Refused : Exception {
		public Refused(string message) : base(message) { }
	}

	public Host() {
		ana = Scene.Build();
		// Advances one frame before any command, so Program's first Status call sees the scene
		// after that frame.
		PlayerLoop.Frame();
	}

	// what each command takes; N a whole number, X Y Z V numbers
	static readonly Dictionary<string, string> args = new Dictionary<string, string> {
		{ "frames", "N" }, { "click", "NAME" }, { "press", "NAME" }, { "unpress", "NAME" },
		{ "tilt", "X Y Z" }, { "slide", "NAME V" }, { "pick", "NAME ITEM" } };

	static bool Takes(string[] w, string[] a) {
		// Word 0 is the command, so spec i checks w[i + 1]. Extra words pass, but missing ones
		// fail. "N" must parse as an int, a one-letter spec as an invariant float, and a longer
		// spec (NAME, ITEM) accepts anything. Example: "slide Slider_music 0.5" with NAME V gives
		// 3 > 2, NAME passes and "0.5" parses, so it is accepted; "tilt 1 2" fails because 3 > 3
		// is false.
		return w.Length > a.Length && a.Select((s, i) => s == "N" ? int.TryParse(w[i + 1], out _) : (s.Length > 1
			|| float.TryParse(w[i + 1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _))).All(b => b);
	}

	/// <summary>
	/// Invariant culture, so "0.5" reads the same whatever the machine's locale.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static GameObject Widget(string name) {
		GameObject g = GameObject.Find(name);
		// A name Find doesn't return ends only this command, as a Refused, instead of a null
		// reference later.
		if (g == null) throw new Refused("no active object " + name);
		return g;
	}

	static T Widget<T>(string name) where T : Component {
		T c = Widget(name).GetComponent<T>();
		// The object exists but lacks the expected component; the message names the type wanted.
		if (c == null) throw new Refused(name + " is no " + typeof(T).Name);
		return c;
	}

	static void Wired(string name) {
		Action a;
		// Names with no entry in Scene.wired do nothing, so clicks on unwired widgets only get the
		// SendMessage.
		if (Scene.wired.TryGetValue(name, out a)) a();
	}

	// Runs one command line and returns what the screen shows after it.
	public string Run(string line) {
		// A null separator splits on any whitespace, and RemoveEmptyEntries drops the gaps between
		// runs of it.
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and # notes give "", which Program prints nothing for.
		if (w.Length == 0 || w[0].StartsWith("#")) return "";
		string u;
		// hold, release and show aren't in args, so they skip the check and take any number of
		// words.
		if (args.TryGetValue(w[0], out u) && !Takes(w, u.Split(' '))) throw new Refused(w[0] + " takes " + u);
		switch (w[0]) {
		case "frames":
			// int.Parse is safe here because Takes has already checked it; zero or a negative
			// count runs no frame.
			for (int i = int.Parse(w[1]); i > 0; i--) PlayerLoop.Frame();
			break;
		case "hold":
			foreach (string k in w.Skip(1)) Input.keys.Add(k);
			break;
		case "release":
			foreach (string k in w.Skip(1)) Input.keys.Remove(k);
			break;
		case "click":
			// The message first, then the wired method, in the order NGUI would reach both for one
			// click.
			Widget(w[1]).SendMessage("OnClick");
			Wired(w[1]);
			break;
		case "press":
		case "unpress":
			// The same message for both, with true for press and false for unpress.
			Widget(w[1]).SendMessage("OnPress", w[0] == "press");
			break;
		case "tilt":
			Input.acceleration = new Vector3(F(w[1]), F(w[2]), F(w[3]));
			break;
		case "slide":
			UISlider s = Widget<UISlider>(w[1]);
			// The value is set before the wired method and the drag-finished callback run, so both
			// read the new value.
			s.value = F(w[2]);
			Wired(w[1]);
			if (s.onDragFinished != null) s.onDragFinished();
			break;
		case "pick":
			UIPopupList p = Widget<UIPopupList>(w[1]);
			// An unknown item is refused before value is set, so the list's onChange never fires
			// for it.
			if (!p.items.Contains(w[2])) throw new Refused(w[1] + " has no item " + w[2]);
			p.value = w[2];
			break;
		case "show":
			// Only show returns the extra sections; every other command falls through to Status
			// alone.
			return Status() + Animals() + Shown();
		default:
			throw new Refused("unknown command " + w[0]);
		}
		return Status();
	}

	public string Status() {
		Vector3 e = Ana.aaaa.transform.position;
		// h is the eagle's height above the ground beneath it, sampled through TerH, which keeps
		// the point on the map.
		float h = e.y - Ana.TerH(e.x, e.z);
		StringBuilder sb = new StringBuilder();
		// alive counts animals below y = 100000; Animals tags those at or above it as gone.
		sb.AppendFormat(CultureInfo.InvariantCulture,
			"state={0} play={1} level={2} score={3} energy={4:F2} mission={5}/{6} poison={7} eagle={8} h={9:F1} anim={10} alive={11}\n",
			Ana.m, Ana.game_b, Ana.lev_i, Ana.puan, Ana.enerji, Ana.gorev_c, Ana.gorev_h, Ana.zehir_sayisi, e, h, Ana.m_aaaa,
			ana.avlar.Count(a => a.transform.position.y < 100000f));
		foreach (UILabel l in UnityEngine.Object.FindObjectsOfType<UILabel>()) sb.AppendLine("  " + l.name + ": " + l.text);
		foreach (GUIText t in UnityEngine.Object.FindObjectsOfType<GUIText>()) sb.AppendLine("  " + t.name + ": " + t.text);
		return sb.ToString();
	}

	public string Animals() {
		StringBuilder sb = new StringBuilder();
		foreach (GameObject a in ana.avlar)
			sb.AppendLine("  " + a.name + " " + a.transform.position + (a.transform.position.y < 100000f ? "" : " gone"));
		return sb.ToString();
	}

	// what the screen holds beside labels: camera, sounds, language, tempo, ads and store page
	public string Shown() {
		Camera c = Ana.play_cam;
		AndroidAdMobController ad = AndroidAdMobController.instance;
		StringBuilder sb = new StringBuilder();
		sb.AppendLine("  camera " + c.transform.position + " rotation " + c.transform.rotation.eulerAngles + (c.enabled ? "" : " off"));
		// Only sources that are playing are listed, each with its volume to two decimals.
		sb.AppendLine("  sounds: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<AudioSource>().Where(a => a.isPlaying)
			.Select(a => a.name + " " + a.volume.ToString("F2", CultureInfo.InvariantCulture))));
		sb.AppendLine("  shown: " + string.Join(", ", UnityEngine.Object.FindObjectsOfType<UITexture>().Where(t => t.enabled).Select(t => t.name)));
		foreach (UIPopupList p in UnityEngine.Object.FindObjectsOfType<UIPopupList>()) sb.AppendLine("  " + p.name + ": " + p.value);
		sb.AppendLine("  banners: " + string.Join(", ", ad.banners.Where(b => b.IsOnScreen).Select(b => b.anchor)));
		// Counts the opened events that the ad controller has recorded, not the calls to show one.
		sb.AppendLine("  interstitials shown: " + ad.calls.Count(a => a == "on_interstitial_ad_opened"));
		foreach (string url in Application.openedURLs) sb.AppendLine("  opened: " + url);
		return sb.ToString();
	}
}
