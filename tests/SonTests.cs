/*
 * Covers the end of a level. It checks the complete screen after the mission count is reached and
 * its next, replay and main buttons, then the best score and stars per level, the wrap after the
 * last level, and the energy-finished screen with its overhead camera. Screen state is read from
 * Ana.m and game_b and from the label text that Run returns.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The mission met, and the energy run out.
public class SonTests {
	[Fact]
	public void Mission_met_shows_the_level_complete_screen_and_its_buttons_work() {
		string prefs = Path.GetTempFileName();
		Host h = Oyun.Oyunda(prefs);
		h.Run("frames 60");
		GameObject av = h.ana.avlar[0];
		foreach (GameObject b in h.ana.avlar) if (b != av) b.SetActive(false);
		Vector3 p = Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.forward * 8f);
		av.transform.position = new Vector3(p.x, Ana.TerH(p.x, p.z), p.z);
		// With gorev_c one short of gorev_h, a single poison kill of the animal placed 8 units
		// ahead meets the mission.
		Ana.gorev_c = Ana.gorev_h - 1;
		h.Run("click tex2");
		string s = h.Run("frames 10");
		Assert.Equal(5, Ana.m);
		Assert.False(Ana.game_b);
		Assert.Contains("aferin_newscore: " + Ana.puan, s);
		Assert.Contains("aferin_maxpuan: " + Ana.puan, s);
		Assert.Contains("aferin_missionok: " + Ana.gorev_h + "/" + Ana.gorev_h, s);
		// With lev_i at 1, the best score is stored under the key max1.
		Assert.Contains("max1=" + Ana.puan, File.ReadAllText(prefs));
		Assert.True(Oyun.Go("aferin_yildiz3") != null);

		h.Run("click aferin_next");
		h.Run("frames 1");
		Assert.Equal(2, Ana.lev_i);
		Assert.True(Ana.game_b);
		Assert.Null(Oyun.Go("aferin_next"));

		Ana.LevelOk();
		h.Run("click aferin_replay");
		h.Run("frames 1");
		Assert.Equal(2, Ana.lev_i);
		Assert.True(Ana.game_b);
		Assert.Equal(0u, Ana.puan);

		Ana.LevelOk();
		// After this LevelOk gecis_m reads 1. The main button must then show an interstitial and
		// leave gecis_m at 0.
		Assert.Equal(1, Ana.gecis_m);
		h.Run("click aferin_main");
		h.Run("frames 1");
		Assert.Equal(0, Ana.m);
		Assert.Contains("ShowInterstitialAd", AndroidAdMobController.instance.calls);
		Assert.Equal(0, Ana.gecis_m);
		Assert.Equal(Oyun.Go("Cube1").transform.position, Ana.play_cam.transform.position);
	}

	[Fact]
	public void Best_score_is_kept_per_level_and_stars_follow_the_energy_left() {
		string prefs = Path.GetTempFileName();
		File.WriteAllLines(prefs, new[] { "max1=500" });
		Host h = Oyun.Oyunda(prefs);
		// With a stored best of 500, a score of 300 leaves the best at 500, and half the energy
		// gives two stars. Later a score of 700 with 0.2 energy raises the best and gives one
		// star.
		Ana.puan = 300;
		Ana.enerji = 0.5f;
		Ana.LevelOk();
		string s = h.Run("frames 1");
		Assert.Contains("aferin_newscore: 300", s);
		Assert.Contains("aferin_maxpuan: 500", s);
		Assert.NotNull(Oyun.Go("aferin_yildiz2"));
		Assert.Null(Oyun.Go("aferin_yildiz3"));
		h.Run("click aferin_replay");
		h.Run("frames 1");
		Ana.puan = 700;
		Ana.enerji = 0.2f;
		Ana.LevelOk();
		s = h.Run("frames 1");
		Assert.Contains("aferin_maxpuan: 700", s);
		Assert.NotNull(Oyun.Go("aferin_yildiz1"));
		Assert.Null(Oyun.Go("aferin_yildiz2"));
	}

	[Fact]
	public void Next_after_the_last_level_wraps_to_the_first() {
		Host h = Oyun.Oyunda();
		// Next from lev_i 39 must go to 1, not 0, and must load that level's mission count.
		Ana.lev_i = 39;
		Ana.LevelOk();
		h.Run("click aferin_next");
		h.Run("frames 1");
		Assert.Equal(1, Ana.lev_i);
		Assert.Equal(Ana.levs[1].gorev_h, Ana.gorev_h);
	}

	[Fact]
	public void Energy_at_zero_ends_play_in_the_overhead_view() {
		Host h = Oyun.Oyunda();
		// Twenty cuts of 0.05 drain the starting energy of 1.
		for (int i = 0; i < 20; i++) Ana.EnerjiAzalt(0.05f);
		string s = h.Run("frames 2");
		Assert.Equal(7, Ana.m);
		Assert.False(Ana.game_b);
		Assert.Contains("enbitti_label: ENERGY FINISHED", s);
		// The end view looks down at 80 degrees from height 60, over aaaaBas's x.
		Assert.Equal(80f, Ana.play_cam.transform.rotation.eulerAngles.x, 1);
		Assert.Equal(60f, Ana.play_cam.transform.position.y, 1);
		Assert.Equal(Ana.aaaaBas.transform.position.x, Ana.play_cam.transform.position.x, 1);
		h.Run("click enbitti_sprite");
		Assert.Null(Oyun.Go("enbitti_sprite"));
		h.Run("click pause_replay");
		h.Run("frames 1");
		Assert.True(Ana.game_b);
		Assert.Equal(1f, Ana.enerji);
		Assert.Null(Oyun.Go("enbitti_label"));
	}
}
