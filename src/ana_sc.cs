using System;
using UnityEngine;

/// <summary>
/// The game's start, on one scene object: registers in Ana what no script registers, loads the
/// settings and the levels, and runs the states the buttons set in Ana.m (0 menu, 4 start level
/// lev_i; 5 level complete and 7 energy finished come from Ana's rules).
/// </summary>
public class ana_sc : MonoBehaviour {

	const int ZEHIR=5;
	const float DUSUS_T=3f;

	// the animals, slot by slot
	public GameObject[] avlar;

	Vector3[] avpos;
	Vector3 aaaapos;
	Quaternion aaaarot;
	GameObject admob;
	int m_son=-1;

	void Awake () {
		Ana.ilk_frame_b=true;
		Ana.play_cam=GameObject.Find("Main Camera").camera;
		Ana.aaaa=GameObject.Find("aaaa");
		Ana.aaaaBas=GameObject.Find("aaaaBas");
		Ana.yilannokta=GameObject.Find("yilannokta");
		Ana.kartal_ayak_go=GameObject.Find("kartal_ayak");
		Ana.joy_go=GameObject.Find("joy");
		Ana.Slider_music2_sets=GameObject.Find("Slider_music2").GetComponent<UISlider>();
		foreach(string n in new string[]{"as_click1","as_dustu","as_attack1","as_avyeme","as_music","as_wind"})
			typeof(Ana).GetField(n).SetValue(null,GameObject.Find(n).GetComponent<AudioSource>());
		foreach(string n in new string[]{"bloodEff_ps","blood_ps","pss","pss2","pssb","pssb2","pssc","pssc2"})
			typeof(Ana).GetField(n).SetValue(null,GameObject.Find(n).GetComponent<ParticleSystem>());
		for(int i=1;i<=Ana.AV_SAYISI;i++) {
			foreach(string n in new string[]{"sprite_en_","cesaret_","kizginlik_"})
				typeof(Ana).GetField(n+i.ToString("00")).SetValue(null,GameObject.Find(n+i.ToString("00")).GetComponent<UISprite>());
		}
		admob=GameObject.Find("admob");
	}

	void Start () {
		aaaapos=Ana.aaaa.transform.position;
		aaaarot=Ana.aaaa.transform.rotation;
		avpos=Array.ConvertAll(avlar,a=>a.transform.position);
		Ana.LoadSet();
		Ana.LoadLevs(System.IO.Path.Combine(AppContext.BaseDirectory,"levs.txt"));
		Ana.SetMusic();
		Ana.as_music.Play();
		Ana.uipoplist_play_tempo.value=Ana.uipoplist_play_tempo.items[Ana.set_tempo];
		Ana.Slider_music2_sets.value=Ana.set_music;
		Ana.m=0;
		Ana.re_b=true;
	}

	void Update () {
		if(Ana.dusus_b) {
			Ana.dusus_to_c+=Time.deltaTime;
			if(Ana.dusus_to_c>DUSUS_T) Ana.dusus_b=false;
		}
		if(Ana.re_b) {
			Ana.re_b=false;
			if(Ana.m==0) Menu();
			else if(Ana.m==4) Basla();
		}
		// a banner outside play, none in play
		if(Ana.m!=m_son) {
			m_son=Ana.m;
			admob.SendMessage(Ana.m==0 ? "SolUste" : Ana.m==4 ? "Hide" : "Alta");
		}
	}

	void LateUpdate () {
		Ana.ilk_frame_b=false;
	}

	void Gizle () {
		foreach(GameObject g in new GameObject[]{Ana.aferin_nextbt,Ana.aferin_replaybt,Ana.aferin_mainbt,Ana.aferin_yildiz1_sprite,
			Ana.aferin_yildiz2_sprite,Ana.aferin_yildiz3_sprite,Ana.aferinnewscore_label.gameObject,Ana.aferinmaxscore_label.gameObject,
			Ana.missionok_label.gameObject,Ana.enbitti_sprite,Ana.engbitti_label.gameObject})
			NGUITools.SetActive(g,false);
	}

	void Menu () {
		Ana.game_b=false;
		Gizle();
	}

	// level lev_i: mission, score, energy and poison reset, eagle and animals set up
	void Basla () {
		Gizle();
		Ana.Lev lv=Ana.levs[Ana.lev_i];
		Ana.gorev_m=lv.gorev_m;
		Ana.gorev_h=lv.gorev_h;
		Ana.gorev_c=0;
		Ana.puan=0;
		Ana.enerji=1f;
		Ana.zehir_sayisi=ZEHIR;
		Ana.zehir_isabet_c=0;
		Ana.saldiri_var_b=false;
		Ana.dusus_b=false;
		Ana.saldiran_go=Ana.prey_go=Ana.preyToDie_go=null;
		Ana.m_aaaa=0;
		Ana.ozelanim_b=false;
		Ana.aaaa.transform.position=aaaapos;
		Ana.aaaa.transform.rotation=aaaarot;
		Ana.aaaa.SendMessage("Imp");
		for(int i=0;i<avlar.Length;i++) {
			avlar[i].transform.position=avpos[i];
			avlar[i].SendMessage("Imp",(uint)(Ana.lev_i*1000+i));
		}
		Time.timeScale=1f;
		Ana.play_cam.enabled=true;
		Ana.game_b=true;
	}
}
