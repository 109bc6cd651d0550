/*
 * Creates the whole scene in code, in an order that lets later steps find earlier objects by name.
 * First the terrain is sampled from Height, then the eagle and its parts, sounds, gauges, one
 * animal per type in turler, scenery, menu and play screens. The wired map is then filled with the
 * widget methods Host runs by object name. ana_sc is added last, after every object its Awake
 * looks up exists. Its avlar array is assigned only after AddComponent, because ana_sc first reads
 * avlar in Start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the game's scene in code, as the editor's scene would hold it: every object under the name
/// the scripts look for, each script on its object, inspector values set, blank placeholders for art.
/// </summary>
public static class Scene {

	/// <summary>
	/// Nineteen species scripts. Index i fixes each animal's place on the ring around the eagle and
	/// its slot in ana.avlar, which ana_sc uses to send Imp the value lev_i*1000+i.
	/// </summary>
	public static readonly Type[] turler = {
		typeof(aslan_sc), typeof(bear_sc), typeof(beastwolf_sc), typeof(boar_sc), typeof(crocodile_sc),
		typeof(deer_sc), typeof(dog_sc), typeof(elephant_sc), typeof(fil_sc), typeof(frog2_sc),
		typeof(gergedan_sc), typeof(goat_sc), typeof(lion_sc), typeof(pig_sc), typeof(rat2_sc),
		typeof(spider2_sc), typeof(tigerav_sc), typeof(wolf_sc), typeof(zebra_sc) };

	// the public methods NGUI's event lists wire to a widget
	public static readonly Dictionary<string, Action> wired = new Dictionary<string, Action>();

	/// <summary>
	/// With a null parent, localPosition is the world position. Components are added in the order
	/// given, and a repeated type adds two (animals get two AudioSources).
	/// </summary>
	public static GameObject Go(string name, Transform parent, Vector3 pos, params Type[] comps) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = pos;
		foreach (Type t in comps) g.AddComponent(t);
		return g;
	}

	/// <summary>
	/// Blank placeholder textures named name0 to name(n-1); for example, Tex("kartal", 4) gives
	/// kartal0 to kartal3.
	/// </summary>
	static Texture[] Tex(string name, int n) {
		Texture[] t = new Texture[n];
		for (int i = 0; i < n; i++) t[i] = new Texture { name = name + i };
		return t;
	}

	// the island: hills, a river below the water level, and sea past the map
	public static float Height(float x, float z) {
		// Outside the square |x|, |z| ≤ 260 lies sea at -3.
		if (Math.Max(Math.Abs(x), Math.Abs(z)) > 260f) return -3f;
		// The distance from the river's centre line x = 90 + 20·sin(z/50).
		float nehir = Math.Abs(x - 90f - 20f * (float)Math.Sin(z / 50f));
		float h = 2f + 1.5f * (float)(Math.Sin(x / 40f) * Math.Cos(z / 35f));
		// Within 6 units of that line the ground is at -1.5, under su_y = 0.5. Elsewhere the hills
		// run from 0.5 to 3.5. Example: Height(0, 0) has nehir = 90 and gives 2; Height(90, 0) has
		// nehir = 0 and gives -1.5.
		return nehir < 6f ? -1.5f : h;
	}

	public static ana_sc Build() {
		PlayerLoop.Reset();
		wired.Clear();

		GameObject ter = Go("Terrain", null, Vector3.zero, typeof(Terrain), typeof(TerrainCollider));
		Terrain terrain = ter.GetComponent<Terrain>();
		terrain.size = 600f;
		// 241 × 241 points 2.5 apart span -300 to 300, matching size 600. The first index runs
		// along x, the second along z, and each value is Height's world height.
		terrain.heights = new float[241, 241];
		for (int i = 0; i <= 240; i++)
			for (int j = 0; j <= 240; j++) terrain.heights[i, j] = Height(i * 2.5f - 300f, j * 2.5f - 300f);
		// Ana.TerH samples this terrain through activeTerrain.
		Terrain.activeTerrain = terrain;

		// Five empty markers at x = -30, 0, 30, 60, 90, at y = 25 and z = -60.
		for (int i = 1; i <= 5; i++) Go("Cube" + i, null, new Vector3(-60f + 30f * i, 25f, -60f));
		GameObject cam = Go("Main Camera", null, new Vector3(0f, 25f, -60f), typeof(Camera), typeof(takip_aaaa), typeof(menu_mod));

		// the eagle
		GameObject aaaa = Go("aaaa", null, new Vector3(0f, Height(0f, 0f), 0f), typeof(Rigidbody), typeof(Collider));
		aaaa.rigidbody.mass = 50f;
		GameObject skin = Go("EAGLEX", aaaa.transform, Vector3.zero, typeof(Animation), typeof(Renderer), typeof(aaaa_character));
		skin.GetComponent<aaaa_character>().tx = Tex("kartal", 4);
		// The head is a trigger collider, scaled down just after creation; Find succeeds because
		// the object is new and active.
		Go("aaaaBas", aaaa.transform, new Vector3(0f, 0.5f, 0.8f), typeof(Collider)).collider.isTrigger = true;
		GameObject.Find("aaaaBas").transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
		Go("yilannokta", aaaa.transform, new Vector3(0f, 0f, 1.5f));
		Go("kartal_ayak", aaaa.transform, new Vector3(0f, -0.5f, 0f));
		Go("aaaardr", aaaa.transform, Vector3.zero);
		Go("cubex0", aaaa.transform, new Vector3(0f, 0f, 3f));
		Go("cubex1", aaaa.transform, new Vector3(0f, 0f, -3f));
		Go("deathExplosion", aaaa.transform, Vector3.zero, typeof(ParticleSystem));
		for (int i = 1; i <= 3; i++) {
			// Three poison objects parked at y = -50, with no gravity and their collider off.
			GameObject z = Go("czehir" + i, null, new Vector3(0f, -50f, 0f), typeof(Rigidbody), typeof(Collider), typeof(agac_dene));
			z.rigidbody.useGravity = false;
			z.collider.isTrigger = true;
			z.collider.enabled = false;
			z.transform.localScale = new Vector3(1f, 1f, 1.5f);
		}
		// The aaaa script is added after its children and the poison objects exist, and hiz is set
		// from Ana.speed right after.
		aaaa.AddComponent<aaaa>().hiz = Ana.speed;
		Go("joy", null, Vector3.zero);

		// sounds and effects
		foreach (string n in new[] { "as_click1", "as_dustu", "as_attack1", "as_avyeme", "as_music", "as_wind" })
			Go(n, null, Vector3.zero, typeof(AudioSource));
		GameObject.Find("as_music").GetComponent<AudioSource>().loop = true;
		GameObject.Find("as_wind").GetComponent<AudioSource>().loop = true;
		foreach (string n in new[] { "bloodEff_ps", "blood_ps", "pss", "pss2", "pssb", "pssb2", "pssc", "pssc2" })
			Go(n, null, Vector3.zero, typeof(ParticleSystem));

		// the 20 gauge sets: energy sprite with its courage and anger sprites, each with a slider
		for (int i = 1; i <= 20; i++) {
			// Two-digit names (7 gives "07") match the Ana fields sprite_en_01 to _20 that ana_sc
			// fills by reflection. Courage and anger sit 10 and 20 above as children.
			GameObject en = Go("sprite_en_" + i.ToString("00"), null, Vector3.zero, typeof(UISprite), typeof(UISlider));
			Go("cesaret_" + i.ToString("00"), en.transform, new Vector3(0f, 10f, 0f), typeof(UISprite), typeof(UISlider));
			Go("kizginlik_" + i.ToString("00"), en.transform, new Vector3(0f, 20f, 0f), typeof(UISprite), typeof(UISlider));
		}

		// the animals, one of every species, round the eagle
		List<GameObject> avlar = new List<GameObject>();
		for (int i = 0; i < turler.Length; i++) {
			// Every "_sc" is removed, so aslan_sc becomes aslan and tigerav_sc becomes tigerav.
			string n = turler[i].Name.Replace("_sc", "");
			// Angles spread evenly over 19, and the radius cycles 15, 25, 35, 45 with i % 4.
			// Example: i = 5 gives a ≈ 1.653 rad and r = 25, so x ≈ 24.9 and z ≈ -2.1.
			float a = i * 2f * (float)Math.PI / turler.Length, r = 15f + (i % 4) * 10f;
			float x = r * (float)Math.Sin(a), z = r * (float)Math.Cos(a);
			GameObject av = Go(n, null, new Vector3(x, Height(x, z), z), typeof(Rigidbody), typeof(Collider), typeof(Renderer),
				typeof(Animation), typeof(AudioSource), typeof(AudioSource));
			// Scale 3 for elephant and fil, 0.6 for rat2, frog2 and spider2, and 1.5 for the rest.
			float s = n == "elephant" || n == "fil" ? 3f : n == "rat2" || n == "frog2" || n == "spider2" ? 0.6f : 1.5f;
			av.transform.localScale = new Vector3(s, s, s);
			Go("patla", av.transform, Vector3.zero, typeof(ParticleSystem));
			Component c = av.AddComponent(turler[i]);
			// Set by reflection because the species types share no shown base; each type needs a
			// public instance field named tx, or GetField returns null and SetValue throws.
			turler[i].GetField("tx").SetValue(c, Tex(n, 3));
			avlar.Add(av);
		}

		// scenery
		Go("Water", null, new Vector3(90f, Ana.su_y, 0f), typeof(PlanarReflection), typeof(WaterBase));
		// WaterTile hangs under Water, found by name just after creation.
		Go("WaterTile", GameObject.Find("Water").transform, Vector3.zero, typeof(Renderer), typeof(WaterTile));
		Go("su", null, new Vector3(90f, Ana.su_y, 20f), typeof(Renderer), typeof(sudalga));
		Go("ufuk", null, new Vector3(0f, 5f, 300f), typeof(sugez_sc));
		Go("tiger", null, new Vector3(-30f, 2f, 60f), typeof(Animation), typeof(tiger_sc));
		GameObject horse = Go("horse", null, new Vector3(30f, 2f, 60f), typeof(Animation));
		// Clip lengths: idle 2, gallop 1. sanim starts empty and anim_i at 1, set right after
		// AddComponent.
		horse.animation["idle"].length = 2f;
		horse.animation["gallop"].length = 1f;
		horse.AddComponent<horse_sc>().sanim = new List<string>();
		horse.GetComponent<horse_sc>().anim_i = 1;
		Go("sasa", null, new Vector3(10f, 2f, 40f), typeof(Animation), typeof(sasa));
		for (int i = 0; i < 4; i++) {
			float x = -40f + 25f * i, z = 70f;
			// Four tall trees 2 above the ground along z = 70 at x = -40, -15, 10, 35, with a rock
			// at each x along z = -70.
			Go("agac" + i, null, new Vector3(x, Height(x, z) + 2f, z), typeof(Collider), typeof(agac_dene)).transform.localScale = new Vector3(1f, 4f, 1f);
			Go("kaya" + i, null, new Vector3(x, Height(x, -70f) + 0.5f, -70f), typeof(Collider));
		}
		// prey items the eagle eats, a row across its way; the name's fifth character gives the kind
		for (int i = 0; i < 5; i++) {
			float x = -6f + 3f * i, z = 4f;
			// "02468"[i] gives avye0, avye2, avye4, avye6 and avye8, set at x = -6 to 6 in steps
			// of 3 and z = 4.
			GameObject yem = Go("avye" + "02468"[i], null, new Vector3(x, Height(x, z), z), typeof(Collider), typeof(Renderer));
			yem.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			yem.collider.isTrigger = true;
		}
		Go("TerrainRand", null, Vector3.zero, typeof(TerrainRand));
		Go("zems", null, Vector3.zero, typeof(zems)).GetComponent<zems>().tx = Tex("zemin", 3);
		GameObject akarsu = Go("akarsu", null, new Vector3(90f, 1f, 0f), typeof(akarsu_ses_sc));
		Go("akarsu_ses", akarsu.transform, Vector3.zero, typeof(AudioSource));

		// menu and settings
		Go("menu_play", null, Vector3.zero, typeof(menu_playbuton_sc));
		Go("menu_playwin_close", null, Vector3.zero, typeof(menu_playwin_close_sc));
		Go("pause_replay", null, Vector3.zero, typeof(menu_pause_replay_sc));
		GameObject ms = Go("music_sets", null, Vector3.zero, typeof(music_sets_sc));
		Go("Slider_music", ms.transform, Vector3.zero, typeof(UISlider));
		Go("Slider_music2", null, Vector3.zero, typeof(UISlider));
		GameObject tempo = Go("tempo", null, Vector3.zero, typeof(UIPopupList), typeof(menu_tempo_sc));
		// ana_sc.Start indexes these items by set_tempo, so a stored tempo must be 0, 1 or 2.
		tempo.GetComponent<UIPopupList>().items.AddRange(new[] { "slow", "normal", "fast" });
		Go("language", null, Vector3.zero, typeof(language_buton_sc));
		for (int i = 0; i < 3; i++) Go("Texture_language_" + i, null, Vector3.zero, typeof(UITexture));
		Go("level1", null, new Vector3(-200f, 100f, 0f), typeof(level1_sc));
		Go("face_btn", null, Vector3.zero, typeof(face_btn_sc));
		Go("nag_rek", null, Vector3.zero, typeof(nag_rek_sc));
		Go("youhavegold", null, Vector3.zero, typeof(UILabel), typeof(youhavegold_sc));
		Go("ng_slider1", null, Vector3.zero, typeof(UISlider), typeof(ng_slider1_sc));

		// play screen
		Go("fps_label", null, Vector3.zero, typeof(UILabel), typeof(fps_label_sc));
		Go("nisan", null, Vector3.zero, typeof(UISprite), typeof(nisan_sprite));
		Go("zehir_sayisi", null, Vector3.zero, typeof(GUIText), typeof(mn_zehirsayisi));
		Go("tex2", null, Vector3.zero, typeof(tex2_sc));
		Go("tex3", null, Vector3.zero, typeof(tex3_sc));
		Go("tex4", null, Vector3.zero, typeof(tex4_sc));
		Go("fpszoom", null, Vector3.zero, typeof(fpszoom_sc));

		// level complete and energy finished
		Go("aferin_newscore", null, Vector3.zero, typeof(UILabel), typeof(aferin_newscore));
		Go("aferin_maxpuan", null, Vector3.zero, typeof(UILabel), typeof(aferin_maxpuan_sc));
		Go("aferin_missionok", null, Vector3.zero, typeof(UILabel), typeof(aferin_missionok_sc));
		Go("aferin_yildiz1", null, Vector3.zero, typeof(UISprite), typeof(aferin_yildiz1_sc));
		Go("aferin_yildiz2", null, Vector3.zero, typeof(UISprite), typeof(aferin_yildiz2_sc));
		Go("aferin_yildiz3", null, Vector3.zero, typeof(UISprite), typeof(aferin_yildiz3_sc));
		Go("aferin_next", null, Vector3.zero, typeof(aferin_next_sc));
		Go("aferin_replay", null, Vector3.zero, typeof(mn_aferin_replay));
		Go("aferin_main", null, Vector3.zero, typeof(aferin_main_sc));
		Go("enbitti_sprite", null, Vector3.zero, typeof(UISprite), typeof(enbitti_sprite_sc));
		Go("enbitti_label", null, Vector3.zero, typeof(UILabel), typeof(enbitti_label_sc)).GetComponent<UILabel>().text = "ENERGY FINISHED";

		// ads and analytics
		Go("admob", null, Vector3.zero, typeof(my_admob_sc));
		Go("unads", null, Vector3.zero, typeof(myunads_sc));
		Go("goanl", null, Vector3.zero, typeof(my_goanl_sc));

		// Keys are the object names Host passes: click music_sets, slide Slider_music, click
		// tempo, click language and click enbitti_sprite.
		wired["music_sets"] = GameObject.Find("music_sets").GetComponent<music_sets_sc>().Tiklandi;
		wired["Slider_music"] = GameObject.Find("music_sets").GetComponent<music_sets_sc>().Degisti;
		wired["tempo"] = tempo.GetComponent<menu_tempo_sc>().Tiklandi;
		// XChange runs on every value set: Host's pick, and the value ana_sc.Start sets.
		tempo.GetComponent<UIPopupList>().onChange = tempo.GetComponent<menu_tempo_sc>().XChange;
		wired["language"] = GameObject.Find("language").GetComponent<language_buton_sc>().Degis;
		wired["enbitti_sprite"] = GameObject.Find("enbitti_sprite").GetComponent<enbitti_sprite_sc>().PasifEt;

		ana_sc ana = Go("ana", null, Vector3.zero).AddComponent<ana_sc>();
		// Filled from the animals in turler order, so slot i holds species i.
		ana.avlar = avlar.ToArray();
		return ana;
	}
}
