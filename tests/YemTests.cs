using UnityEngine;
using Xunit;

// The eagle eats prey items; in a level of mission kind 1 to 3 only items of that kind count.
public class YemTests {
	// the eagle set down 2 units before the item, facing it, walks into it
	static void Yut(Host h, string yem) {
		Vector3 p = Oyun.Go(yem).transform.position;
		Ana.aaaa.transform.position = new Vector3(p.x, Ana.TerH(p.x, p.z - 2f), p.z - 2f);
		h.Run("hold w");
		h.Run("frames 15");
		h.Run("release w");
	}

	[Fact]
	public void An_item_of_the_missions_kind_counts_and_another_kind_does_not() {
		Host h = Oyun.Yeni();
		Ana.lev_i = 2;
		h.Run("click menu_play");
		h.Run("frames 1");
		foreach (GameObject av in h.ana.avlar) av.SetActive(false);
		Assert.Equal(2, Ana.gorev_m);
		Yut(h, "avye2");
		Assert.Equal(1, Ana.gorev_c);
		Assert.True(Ana.as_avyeme.isPlaying);
		Assert.True(Ana.blood_ps.isPlaying);
		Yut(h, "avye8");
		Assert.Equal(1, Ana.gorev_c);
	}
}
