/*
 * Checks Ana's angle and terrain-height helpers and the poison hit streak.
 */
using UnityEngine;
using Xunit;

// The rules in Ana that play rests on.
public class KuralTests {
	[Theory]
	[InlineData(45f, 45f)]
	[InlineData(190f, -170f)]
	[InlineData(-190f, 170f)]
	[InlineData(360f, 0f)]
	[InlineData(725f, 5f)]
	public void Aci180_wraps_into_minus_180_to_180(float a, float beklenen) {
		// Aci180 folds any angle into -180 to 180. For example, 725 loses two full turns and
		// becomes 5, and 190 becomes -170.
		Assert.Equal(beklenen, Ana.Aci180(a), 3);
	}

	[Fact]
	public void TerH_keeps_the_point_inside_the_map_and_TerHLimitsiz_does_not() {
		Oyun.Yeni();
		Assert.Equal(Ana.TerHLimitsiz(30f, 40f), Ana.TerH(30f, 40f));
		// Past THLIMB, TerH returns the height at the limit, which lies above water, while the
		// unclamped height out there lies below it.
		Assert.Equal(Ana.TerHLimitsiz(Ana.THLIMB, 0f), Ana.TerH(Ana.THLIMB + 30f, 0f));
		Assert.True(Ana.TerHLimitsiz(Ana.THLIMB + 30f, 0f) < Ana.su_y);
		Assert.True(Ana.TerH(Ana.THLIMB + 30f, 0f) > Ana.su_y);
	}

	[Fact]
	public void A_poison_hit_keeps_the_streak_and_a_missed_shot_resets_it() {
		Host h = Oyun.Oyunda();
		foreach (GameObject av in h.ana.avlar) av.SetActive(false);
		Ana.PuanAddZehir(10u);
		Assert.Equal(10u, Ana.puan);
		Assert.Equal(1, Ana.zehir_isabet_c);
		// A second click straight after the hit keeps the streak. Only after 60 frames, with no
		// animal left to hit, does a click reset it to 0.
		h.Run("click tex2");
		Assert.Equal(1, Ana.zehir_isabet_c);
		h.Run("frames 60");
		h.Run("click tex2");
		Assert.Equal(0, Ana.zehir_isabet_c);
	}
}
