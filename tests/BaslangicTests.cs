/*
 * Checks the state that a fresh start reaches at the menu, and the state that the play button
 * switches into. The start test seeds the prefs file and expects the slider, music volume and
 * tempo popup to show those values, the camera to sit at Cube1, and the ad and analytics stubs to
 * record their start-up calls. The play test reads each animal's fields by reflection and checks
 * its texture and energy sprite against the level table.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The start at the menu, and a level started with the play button.
public class BaslangicTests {
	[Fact]
	public void Start_shows_the_menu_with_settings_loaded_and_ads_started() {
		string prefs = Path.GetTempFileName();
		File.WriteAllLines(prefs, new[] { "set_music=0.3", "set_tempo=2" });
		Host h = Oyun.Yeni(prefs);
		h.Run("frames 2");
		Assert.Equal(0, Ana.m);
		Assert.False(Ana.game_b);
		Assert.Equal(Oyun.Go("Cube1").transform.position, Ana.play_cam.transform.position);
		Assert.Equal(0.3f, Ana.as_music.volume);
		Assert.Equal(0.3f, Ana.Slider_music2_sets.value);
		Assert.Equal("fast", Ana.uipoplist_play_tempo.value);
		Assert.Equal(2, Ana.set_tempo);
		Assert.Contains("Init YOUR_BANNER_AD_UNIT_ID", AndroidAdMobController.instance.calls);
		Assert.True(AndroidAdMobController.instance.banners[0].IsOnScreen);
		Assert.Contains("SendView Home Screen", AndroidGoogleAnalytics.instance.calls);
		Assert.Equal("YOUR_GAME_ID", UnityEngine.Advertisements.Advertisement.gameId);
	}

	[Fact]
	public void Play_button_starts_level_lev_i_with_every_animal_tuned_and_gauged() {
		Host h = Oyun.Oyunda();
		Ana.Lev lv = Ana.levs[Ana.lev_i];
		Assert.Equal(4, Ana.m);
		Assert.True(Ana.game_b);
		Assert.Equal(lv.gorev_h, Ana.gorev_h);
		Assert.Equal(0, Ana.gorev_c);
		Assert.Equal(1f, Ana.enerji);
		Assert.DoesNotContain(AndroidAdMobController.instance.banners, b => b.IsOnScreen);
		for (int i = 0; i < h.ana.avlar.Length; i++) {
			GameObject av = h.ana.avlar[i];
			// The first MonoBehaviour on each animal must have a public tx array and a non-public
			// eng_sp field, or GetField returns null and the test throws.
			MonoBehaviour sc = av.GetComponents<MonoBehaviour>()[0];
			Texture[] tx = (Texture[])sc.GetType().GetField("tx").GetValue(sc);
			Assert.Same(tx[lv.avlar[i].renk], av.GetComponent<Renderer>().material.mainTexture);
			// Slot i pairs with sprite_en_ plus i+1 in two digits, so slot 0 checks sprite_en_01
			// and slot 9 checks sprite_en_10.
			Assert.Same(Oyun.Go("sprite_en_" + (i + 1).ToString("00")).GetComponent<UISprite>(),
				sc.GetType().GetField("eng_sp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sc));
		}
		Assert.Equal(Scene.turler.Length, h.ana.avlar.Length);
	}
}
