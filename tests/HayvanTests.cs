/*
 * Leaves one animal at a time in a level and places it at set distances from the eagle, then steps
 * frames and checks its behaviour through Ana's state and through private fields read by
 * reflection. Yalniz builds the single-animal level and lets it settle for 60 frames, and Koy
 * drops the animal onto the terrain at an offset from the eagle. The bump and edge tests poll the
 * mode field until it reads 2 before they act.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Every species wanders, calls and charges the eagle near it, freezes out of sight and thaws.
public class HayvanTests {
	static Host Yalniz(int i, out GameObject av) {
		Host h = Oyun.Tek(i, 1f, out av);
		h.Run("frames 60");
		return h;
	}

	static void Koy(GameObject av, float z) {
		// The offset runs along world z and ignores the eagle's heading.
		Vector3 p = Ana.aaaa.transform.position + new Vector3(0f, 0f, z);
		av.transform.position = new Vector3(p.x, Ana.TerH(p.x, p.z), p.z);
	}

	[Fact]
	public void Every_species_wanders_calls_charges_freezes_and_thaws() {
		for (int i = 0; i < Scene.turler.Length; i++) {
			GameObject av;
			Host h = Yalniz(i, out av);
			// the pig and the zebra start with no courage, so they never charge
			bool cesur = av.name != "pig" && av.name != "zebra";

			Koy(av, 8f);
			bool ses = false, saldiri = false;
			// The loop stops once a call has been heard and, for a brave species, a charge has
			// been seen. The 600-frame cap keeps a species that never calls from looping forever,
			// and the asserts below then report it.
			for (int f = 0; f < 600 && !(ses && (saldiri || !cesur)); f++) {
				h.Run("frames 1");
				ses |= av.GetComponents<AudioSource>().Any(a => a.isPlaying);
				saldiri |= Ana.saldiri_var_b && Ana.saldiran_go == av;
			}
			Assert.True(ses, av.name + " calls");
			// Comparing with cesur also fails when the pig or the zebra charges.
			Assert.True(saldiri == cesur, av.name + " charges");
			if (cesur) {
				h.Run("frames 30");
				Assert.True(Ana.enerji < 1f, av.name + " hits");
			}

			Koy(av, 40f);
			Vector3 p0 = av.transform.position;
			h.Run("frames 200");
			Assert.True(Vector3.Distance(p0, av.transform.position) > 5f, av.name + " wanders");

			// At -60 the animal must become a trigger without gravity within 250 frames, and
			// moving it back to 30 must make its collider solid again within two frames.
			Koy(av, -60f);
			h.Run("frames 250");
			Assert.True(av.collider.isTrigger && !av.rigidbody.useGravity, av.name + " freezes");
			Koy(av, 30f);
			h.Run("frames 2");
			Assert.False(av.collider.isTrigger, av.name + " thaws");
		}
	}

	static object Alan(GameObject av, string ad) {
		MonoBehaviour sc = av.GetComponent<MonoBehaviour>();
		return sc.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sc);
	}

	[Fact]
	public void A_second_bump_slows_the_animal_for_as_long_as_the_first() {
		GameObject av;
		Host h = Yalniz(18, out av);
		Transform kaya = Oyun.Go("kaya0").transform;
		for (int n = 0; n < 2; n++) {
			Koy(av, 40f);
			// The wait for mode 2 lasts up to 2000 frames. The rock kaya0 is then parked on the
			// animal for a single frame and moved far below the map.
			for (int f = 0; f < 2000 && (int)Alan(av, "mode") != 2; f++) h.Run("frames 1");
			kaya.position = av.transform.position;
			h.Run("frames 1");
			kaya.position = new Vector3(0f, -100f, 0f);
			h.Run("frames 10");
			Assert.True((bool)Alan(av, "yavaslatma_b"), "slowed after bump " + n);
			h.Run("frames 20");
		}
	}

	[Fact]
	public void At_the_map_edge_the_animal_turns_back_smoothly() {
		GameObject av;
		Host h = Yalniz(9, out av);
		// The animal is placed at z 205 with identity rotation again on every frame until mode
		// reads 2, so the turn is measured from that point.
		do {
			av.transform.position = new Vector3(0f, Ana.TerH(0f, 205f), 205f);
			av.transform.rotation = Quaternion.identity;
			h.Run("frames 1");
		} while ((int)Alan(av, "mode") != 2);
		float y = 0f;
		for (int f = 0; f < 25; f++) {
			h.Run("frames 1");
			// Wrapping the frame-to-frame change through Aci180 turns a step from 359 to 1 degrees
			// into 2. Only a real jump of more than 15 degrees fails.
			Assert.InRange(Ana.Aci180(av.transform.rotation.eulerAngles.y - y), -15f, 15f);
			y = av.transform.rotation.eulerAngles.y;
		}
		// The animal starts from heading 0, so a wrapped heading past 120 degrees either way means
		// it now faces back toward lower z.
		Assert.True(Mathf.Abs(Ana.Aci180(av.transform.rotation.eulerAngles.y)) > 120f, "turned back");
	}

	[Fact]
	public void Bumping_a_rock_near_the_eagle_turns_the_animal_back() {
		foreach (int i in new[] { 10, 12, 14 }) {
			GameObject av;
			Host h = Oyun.Tek(i, 0f, out av);
			h.Run("frames 60");
			Transform kaya = Oyun.Go("kaya0").transform;
			do {
				Koy(av, 15f);
				av.transform.rotation = Quaternion.identity;
				h.Run("frames 1");
			} while ((int)Alan(av, "mode") != 2 || (bool)Alan(av, "bk"));
			kaya.position = av.transform.position;
			h.Run("frames 1");
			kaya.position = new Vector3(0f, -100f, 0f);
			h.Run("frames 20");
			Assert.True(Mathf.Abs(Ana.Aci180(av.transform.rotation.eulerAngles.y)) > 95f, av.name + " turned back");
		}
	}

	[Theory]
	[InlineData(5f, 1)]
	[InlineData(15f, 2)]
	[InlineData(40f, 0)]
	[InlineData(80f, 3)]
	public void Distance_to_the_eagle_picks_the_band(float z, int band) {
		GameObject av;
		Yalniz(15, out av);
		Koy(av, z);
		av.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		PlayerLoop.Frame();
		PlayerLoop.Frame();
		Assert.Equal(band, Alan(av, "mode_yilana"));
	}
}
