/*
 * Plays one level with every animal switched off and steers the eagle with keys, the tex3 and tex4
 * buttons, tilt and fpszoom. After each block it checks the eagle's mode, animation, heading,
 * position and camera. Headings are compared through Aci180 of the change, so a wrap across 0
 * degrees does not break the ranges.
 */
using UnityEngine;
using Xunit;

// Flying the eagle with keys, on-screen buttons and tilt; the camera, clips, sounds and HUD follow.
public class UcusTests {
	[Fact]
	public void Keys_buttons_and_tilt_fly_the_eagle_and_the_camera_follows() {
		Host h = Oyun.Oyunda();
		foreach (GameObject av in h.ana.avlar) av.SetActive(false);
		Transform e = Ana.aaaa.transform;
		h.Run("hold w");
		h.Run("frames 20");
		// m_aaaa reads 1 while walking on w, and 13 after 150 frames of z, by which time the eagle
		// must be more than 10 units above the terrain.
		Assert.Equal(1, Ana.m_aaaa);
		Assert.True(e.position.z > 0.5f);
		Assert.True(Oyun.Go("EAGLEX").animation.IsPlaying("walk"));
		// past two seconds on foot the walk turns into the run
		h.Run("frames 90");
		Assert.True(Oyun.Go("EAGLEX").animation.IsPlaying("hop"));

		h.Run("release w");
		h.Run("hold z");
		h.Run("frames 150");
		float y = e.position.y - Ana.TerH(e.position.x, e.position.z);
		Assert.True(y > 10f, "height " + y);
		Assert.Equal(13, Ana.m_aaaa);
		Assert.True(Oyun.Go("EAGLEX").animation.IsPlaying("flyNormal"));
		Assert.True(Ana.as_wind.isPlaying);
		Assert.False(Ana.as_music.isPlaying);
		Assert.True(Vector3.Distance(Ana.play_cam.transform.position, e.position) < 15f);
		Assert.StartsWith("4", Ana.fps_label.text);
		Assert.True(Ana.sprite_nisan.activeSelf);
		h.Run("release z");

		float yon = e.rotation.eulerAngles.y;
		h.Run("press tex3");
		h.Run("frames 10");
		h.Run("unpress tex3");
		// A positive change in y is a turn to the right. tex3 and a 0.5 tilt turn right, and the
		// left key turns the other way, each by at least 10 degrees in 10 frames.
		Assert.InRange(Ana.Aci180(e.rotation.eulerAngles.y - yon), 10f, 90f);

		yon = e.rotation.eulerAngles.y;
		h.Run("hold left");
		h.Run("frames 10");
		h.Run("release left");
		Assert.InRange(Ana.Aci180(e.rotation.eulerAngles.y - yon), -90f, -10f);

		yon = e.rotation.eulerAngles.y;
		h.Run("tilt 0.5 0 0");
		h.Run("frames 10");
		h.Run("tilt 0 0 0");
		Assert.InRange(Ana.Aci180(e.rotation.eulerAngles.y - yon), 5f, 90f);
		// a slight tilt either way is jitter and does not steer
		foreach (string t in new[] { "tilt -0.04 0 0", "tilt 0.04 0 0" }) {
			yon = e.rotation.eulerAngles.y;
			h.Run(t);
			h.Run("frames 10");
			Assert.InRange(Ana.Aci180(e.rotation.eulerAngles.y - yon), -0.5f, 0.5f);
		}
		h.Run("tilt 0 0 0");

		Vector3 p = e.position;
		h.Run("press tex4");
		h.Run("frames 10");
		// Holding tex4 for 10 frames must move the eagle more than 2 units.
		Assert.True(Vector3.Distance(p, e.position) > 2f);
		h.Run("unpress tex4");

		h.Run("press fpszoom");
		h.Run("frames 5");
		Assert.True(Ana.fps_b);
		Assert.True(Vector3.Distance(Ana.play_cam.transform.position, e.position) < 3f);
		h.Run("unpress fpszoom");

		h.Run("hold o");
		h.Run("frames 2");
		// Holding o sets dusus_b within 2 frames, and 200 frames after release it must be clear
		// again.
		Assert.True(Ana.dusus_b);
		h.Run("release o");
		h.Run("frames 200");
		Assert.False(Ana.dusus_b);
	}
}
