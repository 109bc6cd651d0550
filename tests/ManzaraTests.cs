/*
 * Runs one level with the eagle walking and checks that the scenery tracks play. The water bobs
 * just above su_y, the horizon object sits 300 units ahead of the eagle at height 5, the animal
 * animations run, trees hide and return on the Exp and Imp messages, and the water reflection
 * takes the play camera. The HUD text that Run returns is checked for the poison count.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Scenery and HUD.
public class ManzaraTests {
	[Fact]
	public void Scenery_moves_with_play_and_the_HUD_shows_the_game() {
		Host h = Oyun.Oyunda();
		h.Run("hold w");
		h.Run("frames 60");
		Transform e = Ana.aaaa.transform;

		float su = Oyun.Go("su").transform.position.y;
		Assert.InRange(su, Ana.su_y, Ana.su_y + 0.05f);
		// The water must be raised by less than 0.05, but it must not sit exactly on su_y.
		Assert.NotEqual(Ana.su_y, su);

		Vector3 ileri = e.position + e.TransformDirection(Vector3.forward * 300f);
		Transform ufuk = Oyun.Go("ufuk").transform;
		Assert.Equal(ileri.x, ufuk.position.x, 1);
		Assert.Equal(ileri.z, ufuk.position.z, 1);
		Assert.Equal(5f, ufuk.position.y);

		Assert.True(Oyun.Go("tiger").animation.IsPlaying("Run"));
		Assert.True(Oyun.Go("horse").animation.IsPlaying("gallop"));
		Assert.Equal(1.3f, Oyun.Go("sasa").animation["idleFloor"].speed);
		Ana.yilan_mode = 1;
		h.Run("frames 1");
		// yilan_mode 1 raises the sasa idle speed from 1.3 to 3.3 on the next frame. It is set
		// back to 0 so the later checks run in mode 0.
		Assert.Equal(3.3f, Oyun.Go("sasa").animation["idleFloor"].speed);
		Ana.yilan_mode = 0;

		// The click's own output still reads 5, and the decremented 4 appears only in the next
		// frame's output.
		Assert.Contains("zehir_sayisi: 5", h.Run("click tex2"));
		Assert.Contains("zehir_sayisi: 4", h.Run("frames 1"));

		GameObject agac = Oyun.Go("agac1");
		agac.SendMessage("Exp");
		Assert.False(agac.collider.enabled);
		Assert.True(agac.transform.position.y > 1000f);
		agac.SendMessage("Imp");
		Assert.True(agac.collider.enabled);

		PlanarReflection r = Oyun.Go("Water").GetComponent<PlanarReflection>();
		Ana.play_cam.transform.position = new Vector3(90f, 10f, -20f);
		Ana.play_cam.transform.rotation = Quaternion.Euler(20f, 0f, 0f);
		Ana.game_b = false;
		h.Run("frames 1");
		Assert.Same(Oyun.Go("WaterTile").transform, r.tile);
		Assert.Same(Ana.play_cam, r.cam);
		Assert.Same(Ana.play_cam, Oyun.Go("Water").GetComponent<WaterBase>().cam);

		Transform l1 = Oyun.Go("level1").transform;
		l1.position = new Vector3(7f, 8f, 0f);
		h.Run("frames 1");
		Assert.Equal(7f, Ana.lev1pos.x);

		h.Run("slide ng_slider1 0.75");
		Assert.Contains("0.75", File.ReadAllText(Debug.logFile));

		Assert.NotNull(Ana.select_youhavegold);
		Assert.NotNull(Ana.aferin_mainbt);
	}
}
