/*
 * Drives the settings controls through the Host's text commands and checks that each change
 * reaches Ana's static fields, the audio sources and the prefs file. It then starts a fresh game
 * on the same file to show that the stored values come back.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Settings.
public class AyarTests {
	[Fact]
	public void Settings_change_apply_save_and_load_at_the_next_start() {
		string prefs = Path.GetTempFileName();
		Host h = Oyun.Yeni(prefs);
		h.Run("slide Slider_music 0.4");
		Assert.Equal(0.4f, Ana.set_music);
		Assert.Equal(0.4f, Ana.Slider_music2_sets.value);
		Assert.Equal(0.4f, Ana.as_music.volume);

		h.Run("pick tempo fast");
		Assert.Equal(2, Ana.set_tempo);
		Assert.True(Ana.as_click1.isPlaying);
		// set_tempo must already be in the file at this point, while set_music is checked only
		// after the replay click further down.
		Assert.Contains("set_tempo=2", File.ReadAllText(prefs));

		Ana.set_dil = 1;
		h.Run("click language");
		Assert.False(Oyun.Go("Texture_language_0").GetComponent<UITexture>().enabled);
		Assert.True(Oyun.Go("Texture_language_1").GetComponent<UITexture>().enabled);

		Ana.set_sound = 0.25f;
		h.Run("frames 1");
		Assert.Equal(0.25f, Oyun.Go("akarsu_ses").GetComponent<AudioSource>().volume);

		h.Run("click menu_play");
		h.Run("frames 1");
		Ana.pause_set_b = true;
		h.Run("click pause_replay");
		Assert.False(Ana.pause_set_b);
		Assert.Contains("set_music=0.4", File.ReadAllText(prefs));

		Ana.set_tempo = 0;
		Ana.set_music = 1f;
		// The hand-set values above must be replaced by the reload, so passing shows that the file
		// is the source and not leftover static state.
		Oyun.Yeni(prefs);
		Assert.Equal(2, Ana.set_tempo);
		Assert.Equal("fast", Ana.uipoplist_play_tempo.value);
		Assert.Equal(0.4f, Ana.as_music.volume);
	}

	[Fact]
	public void The_tempo_change_of_the_first_frame_is_not_saved() {
		string prefs = Path.GetTempFileName();
		File.WriteAllLines(prefs, new[] { "set_tempo=1" });
		Oyun.Yeni(prefs);
		Assert.Equal("normal", Ana.uipoplist_play_tempo.value);
		// Loading tempo 1 into the popup at start-up must leave the file exactly as written and
		// must not play the click.
		Assert.Equal("set_tempo=1", File.ReadAllText(prefs).Trim());
		Assert.False(Ana.as_click1.isPlaying);
	}
}
