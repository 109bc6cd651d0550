/*
 * Follows the two ad banners through the menu, play and level complete, and checks the events that
 * the analytics stub records.
 */
using UnityEngine;
using Xunit;

// Ads and analytics.
public class ReklamTests {
	[Fact]
	public void Banners_follow_the_states_and_the_store_link_is_reported() {
		Host h = Oyun.Yeni();
		h.Run("frames 1");
		GoogleMobileAdBanner ust = AndroidAdMobController.instance.banners[0], alt = AndroidAdMobController.instance.banners[1];
		Assert.Equal(TextAnchor.UpperLeft, ust.anchor);
		Assert.True(ust.IsOnScreen);
		Assert.False(alt.IsOnScreen);
		Assert.True(UnityEngine.Advertisements.Advertisement.allowPrecache);
		Assert.Contains("SendEvent Category_init Action_start label", AndroidGoogleAnalytics.instance.calls);

		h.Run("click menu_play");
		h.Run("frames 1");
		// During play both banners are hidden. LevelOk then shows only the second banner, not the
		// top-left one.
		Assert.False(ust.IsOnScreen || alt.IsOnScreen);

		Ana.LevelOk();
		h.Run("frames 1");
		Assert.False(ust.IsOnScreen);
		Assert.True(alt.IsOnScreen);

		h.Run("click nag_rek");
		Assert.Contains("id=Sample+Studio", Application.openedURLs[Application.openedURLs.Count - 1]);
		Assert.Contains("SendEvent Category_adv Action_nag nag", AndroidGoogleAnalytics.instance.calls);
	}
}
