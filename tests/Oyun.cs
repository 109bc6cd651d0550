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

	public static GameObject Go(string name) { return GameObject.Find(name); }
}
