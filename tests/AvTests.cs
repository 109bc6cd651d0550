/*
 * Builds a level with one animal through Oyun.Tek and drives it with Host commands. Yakala puts
 * the animal on the ground 1.5 units past Ana.yilannokta and holds z until Ana.m_aaaa reaches 55
 * and Ana.prey_go is that animal. Both tests then press x for one frame. Whether the animal is let
 * go depends on how high Ana.aaaa is above Ana.TerH.
 */
using UnityEngine;
using Xunit;

// Catching an animal and dropping it from the air.
public class AvTests {
	// a level with one calm bear in front of the eagle, caught with z
	static GameObject Yakala(out Host h) {
		GameObject av;
		h = Oyun.Tek(1, 0f, out av);
		Vector3 p = Ana.yilannokta.transform.position;
		av.transform.position = new Vector3(p.x, Ana.TerH(p.x, p.z), p.z + 1.5f);
		h.Run("hold z");
		// Stops on the frame m_aaaa becomes 55; if 20 frames pass without it, the Assert below
		// fails.
		for (int f = 0; f < 20 && Ana.m_aaaa != 55; f++) h.Run("frames 1");
		Assert.Equal(55, Ana.m_aaaa);
		Assert.Same(av, Ana.prey_go);
		return av;
	}

	static float Yukseklik() {
		Vector3 e = Ana.aaaa.transform.position;
		return e.y - Ana.TerH(e.x, e.z);
	}

	[Fact]
	public void Caught_prey_is_carried_and_dies_when_dropped() {
		Host h;
		GameObject av = Yakala(out h);
		h.Run("frames 40");
		Assert.True(Yukseklik() > 6f);
		Assert.Equal(Ana.kartal_ayak_go.transform.position.x, av.transform.position.x, 2);
		Assert.True(av.transform.position.y < Ana.kartal_ayak_go.transform.position.y);
		h.Run("release z");
		h.Run("hold x");
		h.Run("frames 1");
		h.Run("release x");
		Assert.Same(av, Ana.preyToDie_go);
		Assert.Null(Ana.prey_go);
		uint puan = Ana.puan;
		bool dustu = false;
		// Runs one frame at a time so that the check below sees every frame; the loop ends once
		// the animal is above 1000 or after 200 frames.
		for (int f = 0; f < 200 && av.transform.position.y < 1000f; f++) {
			h.Run("frames 1");
			dustu |= Ana.as_dustu.isPlaying && av.GetComponentInChildren<ParticleSystem>().isPlaying;
		}
		Assert.True(dustu);
		Assert.True(av.transform.position.y > 1000f);
		Assert.Equal(1, Ana.gorev_c);
		Assert.Equal(puan + 100u, Ana.puan);
	}

	[Fact]
	public void Prey_is_not_dropped_below_the_drop_height() {
		Host h;
		GameObject av = Yakala(out h);
		// Releasing z at once leaves Ana.aaaa close to the ground, below 4.5 units, so x must not
		// let the animal go.
		h.Run("release z");
		Assert.True(Yukseklik() < 4.5f);
		h.Run("hold x");
		h.Run("frames 1");
		Assert.Same(av, Ana.prey_go);
		Assert.Null(Ana.preyToDie_go);
	}
}
