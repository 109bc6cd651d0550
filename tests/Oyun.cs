using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as the example starts it, with settings kept in a file of its own.
static class Oyun {
	public static Host Yeni(string prefs = null) {
		PlayerPrefs.file = prefs ?? Path.GetTempFileName();
		PlayerPrefs.Reload();
		Debug.logFile = Path.Combine(Path.GetTempPath(), "game-tests.log");
		Ana.game_b = false;
		Ana.lev_i = 1;
		return new Host();
	}

	// a level started with the play button
	public static Host Oyunda(string prefs = null) {
		Host h = Yeni(prefs);
		h.Run("click menu_play");
		h.Run("frames 1");
		return h;
	}

	// a level in which only the animal of slot i is left, every slot's courage set to cesaret
	public static Host Tek(int i, float cesaret, out GameObject av) {
		Host h = Yeni();
		h.Run("frames 1");
		foreach (Ana.Lev lv in Ana.levs) foreach (Ana.Av a in lv.avlar) a.ekB = cesaret;
		h.Run("click menu_play");
		h.Run("frames 1");
		av = h.ana.avlar[i];
		foreach (GameObject b in h.ana.avlar) if (b != av) b.SetActive(false);
		return h;
	}

	public static GameObject Go(string name) { return GameObject.Find(name); }
}
