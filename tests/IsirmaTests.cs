using UnityEngine;
using Xunit;

// Biting an animal near the eagle.
public class IsirmaTests {
	// holds an animal in front of the eagle's beak, until the score changes, or the frames run out
	internal static void Tut(Host h, GameObject av, int frames, bool puanda = false) {
		uint puan = Ana.puan;
		for (int f = 0; f < frames && av.transform.position.y < 1000f && !(puanda && Ana.puan != puan); f++) {
			Vector3 p = Ana.yilannokta.transform.position;
			av.transform.position = new Vector3(p.x, Ana.TerH(p.x, p.z), p.z + 1.5f);
			h.Run("frames 1");
		}
	}

	[Fact]
	public void Biting_wears_the_animal_down_until_it_dies_and_counts() {
		GameObject av;
		Host h = Oyun.Tek(1, 0f, out av);
		h.Run("hold x");
		Tut(h, av, 50, true);
		Assert.Equal(10u, Ana.puan);
		Assert.Equal(0.1f, Ana.sprite_en_02.GetComponent<UISlider>().value, 3);
		Tut(h, av, 1000);
		Assert.True(av.transform.position.y > 1000f);
		Assert.Equal(1, Ana.gorev_c);
		Assert.Equal(200u, Ana.puan);
	}

	[Fact]
	public void No_bite_while_the_blood_effect_plays() {
		GameObject av;
		Host h = Oyun.Tek(1, 0f, out av);
		h.Run("hold x");
		Tut(h, av, 50, true);
		Assert.True(Ana.bloodEff_ps.isPlaying);
		Tut(h, av, 45);
		Assert.Equal(10u, Ana.puan);
		Tut(h, av, 10);
		Assert.Equal(20u, Ana.puan);
	}
}
