/*
 * Fires the poison button at an animal placed 8 units ahead of the eagle, then checks the shot
 * object, the poison count, the hit streak and the kill. The second test bites several species to
 * death first, so that poison on the body must not count again.
 */
using UnityEngine;
using Xunit;

// The poison button fires at the animals.
public class ZehirTests {
	[Fact]
	public void Poison_shot_flies_and_kills_the_animal_it_meets() {
		Host h = Oyun.Oyunda();
		GameObject av = h.ana.avlar[0];
		foreach (GameObject b in h.ana.avlar) if (b != av) b.SetActive(false);
		Vector3 p = Ana.aaaa.transform.position + Ana.aaaa.transform.TransformDirection(Vector3.forward * 8f);
		av.transform.position = new Vector3(p.x, Ana.TerH(p.x, p.z), p.z);
		av.transform.rotation = Ana.aaaa.transform.rotation;
		h.Run("click tex2");
		GameObject z = GameObject.Find("czehir1");
		Assert.Equal(4, Ana.zehir_sayisi);
		Assert.True(z.collider.enabled);
		// czehir1 leaves faster than 70 units per second with its collider on, while czehir2 keeps
		// its collider off.
		Assert.True(z.rigidbody.velocity.magnitude > 70f);
		Assert.False(GameObject.Find("czehir2").collider.enabled);
		string s = h.Run("frames 1");
		Assert.Contains("zehir_sayisi: 4", s);
		h.Run("frames 10");
		Assert.Equal(1, Ana.zehir_isabet_c);
		Assert.Equal(1, Ana.gorev_c);
		h.Run("frames 100");
		Assert.True(av.transform.position.y > 1000f);
	}

	[Fact]
	public void Poison_on_a_body_bitten_to_death_counts_no_second_kill() {
		foreach (int i in new[] { 0, 6, 7, 9, 10, 12, 14, 15 }) {
			GameObject av;
			Host h = Oyun.Tek(i, 0f, out av);
			h.Run("hold x");
			// The animal is held one frame at a time, for up to 3000 frames, until the first kill
			// counts.
			for (int f = 0; f < 3000 && Ana.gorev_c == 0; f++) IsirmaTests.Tut(h, av, 1);
			h.Run("release x");
			Assert.True(Ana.gorev_c == 1, av.name + " bitten to death");
			h.Run("click tex2");
			h.Run("frames 5");
			Assert.True(Ana.gorev_c == 1 && Ana.game_b, av.name + " counted once");
		}
	}
}
