using System.IO;
using UnityEngine;

/// <summary>
/// The game's shared state: scene objects registered by the scripts and by ana_sc, settings, the
/// level data, and the rules of score, energy and level end.
/// </summary>
public static class Ana {

	// one animal slot of a level: texture and tuning read by every Imp(uint)
	public class Av {
		public int renk;
		public float hiz_p,hiz_v,rot_o,rot_p,rot_t,rot_y,ekA,ekB;
	}

	// one level: mission (gorev_m kind, gorev_h count) and its animal slots
	public class Lev {
		public int gorev_m,gorev_h;
		public Av[] avlar;
	}

	public const int LEV_SAYISI=40;
	public const int AV_SAYISI=20;

	//harita
	public static float TH=200f;
	public static float THLIM=220f;
	public static float THLIMB=240f;
	public static float su_y=0.5f;

	//mesafe
	public static float yakin_mesa=10f;
	public static float kova_mesa=25f;
	public static float uzak_mesa=60f;
	public static float donma_t=3f;

	public static float speed=4f;
	public static float speedrun=26f;
	public static float man_zorluk=0.5f;

	public static Lev[] levs;

	//durum
	public static int m;
	public static bool re_b;
	public static int m4a,m5a,m5b,m7a;
	public static bool game_b;
	public static bool ilk_frame_b;
	public static int lev_i=1;
	public static int select_i;

	//puan, enerji, gorev
	public static uint puan;
	public static float enerji=1f;
	public static int gorev_m,gorev_h,gorev_c;
	public static int zehir_sayisi;
	public static int zehir_isabet_c;
	public static bool zehir_isabet_b;
	public static float zehir_t;
	public static bool zehirdevrede_b;

	//ayarlar
	public static float set_music=0.8f;
	public static float set_sound=0.8f;
	public static float set_sensor=0.5f;
	public static int set_cam;
	public static int set_dil;
	public static int set_tempo;
	public static bool pause_set_b;

	//kartal
	public static GameObject aaaa,aaaaBas,yilannokta,kartal_ayak_go,joy_go,go_zehir;
	public static Camera play_cam;
	public static int m_aaaa,mb_aaaa,z_anim;
	public static bool ozelanim_b,aaaa_donuyor_b,fps_b,run_b;
	public static float joy_x,joy_y;
	public static int rand_cam_m=4;
	public static uint yilan_mode;
	public static bool yilandur,snake_die;
	public static float visible_yuruyen_c,zzaman;
	public static bool ctrl_attack_b,ctrl_fps_b,ctrl_run_b,ctrl_uc_b,ctrl_walk_b,ctrl_zehir_b;

	//saldiri, av
	public static bool saldiri_var_b,darbe_direk_b,zebra_var;
	public static float darbe_c,darbe_t;
	public static Vector3 darbe_kuvvet;
	public static GameObject saldiran_go,prey_go,preyToDie_go;
	public static bool dusus_b;
	public static float dusus_to_c;

	//ses, efekt
	public static AudioSource as_click1,as_dustu,as_attack1,as_avyeme,as_music,as_wind;
	public static ParticleSystem bloodEff_ps,blood_ps,pss,pss2,pssb,pssb2,pssc,pssc2;

	//reklam
	public static int gecis_m,gecis_showed_c;
	public static float gecis_timer_c;

	//arayuz
	public static UILabel fps_label,aferinnewscore_label,aferinmaxscore_label,missionok_label,engbitti_label,select_youhavegold;
	public static GameObject aferin_nextbt,aferin_replaybt,aferin_mainbt,aferin_yildiz1_sprite,aferin_yildiz2_sprite,aferin_yildiz3_sprite;
	public static GameObject enbitti_sprite,sprite_nisan;
	public static UIPopupList uipoplist_play_tempo;
	public static UISlider Slider_music2_sets;
	public static Vector2 lev1pos;

	public static UISprite sprite_en_01,sprite_en_02,sprite_en_03,sprite_en_04,sprite_en_05,sprite_en_06,sprite_en_07,sprite_en_08,sprite_en_09,sprite_en_10;
	public static UISprite sprite_en_11,sprite_en_12,sprite_en_13,sprite_en_14,sprite_en_15,sprite_en_16,sprite_en_17,sprite_en_18,sprite_en_19,sprite_en_20;
	public static UISprite cesaret_01,cesaret_02,cesaret_03,cesaret_04,cesaret_05,cesaret_06,cesaret_07,cesaret_08,cesaret_09,cesaret_10;
	public static UISprite cesaret_11,cesaret_12,cesaret_13,cesaret_14,cesaret_15,cesaret_16,cesaret_17,cesaret_18,cesaret_19,cesaret_20;
	public static UISprite kizginlik_01,kizginlik_02,kizginlik_03,kizginlik_04,kizginlik_05,kizginlik_06,kizginlik_07,kizginlik_08,kizginlik_09,kizginlik_10;
	public static UISprite kizginlik_11,kizginlik_12,kizginlik_13,kizginlik_14,kizginlik_15,kizginlik_16,kizginlik_17,kizginlik_18,kizginlik_19,kizginlik_20;

	// angle into -180..180
	public static float Aci180(float a) {
		a%=360f;
		if(a>180f) a-=360f;
		if(a<-180f) a+=360f;
		return a;
	}

	// true with chance p
	public static bool Sans(float p) {
		return Random.Range(0f,1f)<p;
	}

	// terrain height, the point kept inside the map
	public static float TerH(float x,float z) {
		return TerHLimitsiz(Mathf.Clamp(x,-THLIMB,THLIMB),Mathf.Clamp(z,-THLIMB,THLIMB));
	}

	public static float TerHLimitsiz(float x,float z) {
		return Terrain.activeTerrain.SampleHeight(new Vector3(x,0f,z));
	}

	public static void PuanAdd(uint p) {
		puan+=p;
	}

	// a poison hit: counts the hits in a row, which the next shot resets if this one missed
	public static void PuanAddZehir(uint p) {
		PuanAdd(p);
		zehir_isabet_b=true;
		zehir_isabet_c++;
	}

	// at zero energy the game is over (state 7)
	public static void EnerjiAzalt(float e) {
		enerji-=e;
		if(enerji>0f || !game_b) return;
		enerji=0f;
		game_b=false;
		m=7;
		NGUITools.SetActive(enbitti_sprite,true);
		NGUITools.SetActive(engbitti_label.gameObject,true);
	}

	// mission met: play stops and the level-complete screen is filled
	public static void LevelOk() {
		if(!game_b) return;
		game_b=false;
		m=5;
		int max=PlayerPrefs.GetInt("max"+lev_i,0);
		if(puan>max) {
			max=(int)puan;
			PlayerPrefs.SetInt("max"+lev_i,max);
			PlayerPrefs.Save();
		}
		foreach(UILabel l in new UILabel[]{aferinnewscore_label,aferinmaxscore_label,missionok_label}) NGUITools.SetActive(l.gameObject,true);
		aferinnewscore_label.text=puan.ToString();
		aferinmaxscore_label.text=max.ToString();
		missionok_label.text=gorev_c+"/"+gorev_h;
		// stars by the energy left
		NGUITools.SetActive(aferin_yildiz1_sprite,true);
		NGUITools.SetActive(aferin_yildiz2_sprite,enerji>=0.34f);
		NGUITools.SetActive(aferin_yildiz3_sprite,enerji>=0.67f);
		NGUITools.SetActive(aferin_nextbt,true);
		NGUITools.SetActive(aferin_replaybt,true);
		NGUITools.SetActive(aferin_mainbt,true);
	}

	public static void SetMusic() {
		as_music.volume=set_music;
	}

	public static void SaveSet() {
		PlayerPrefs.SetFloat("set_music",set_music);
		PlayerPrefs.SetFloat("set_sound",set_sound);
		PlayerPrefs.SetFloat("set_sensor",set_sensor);
		PlayerPrefs.SetInt("set_cam",set_cam);
		PlayerPrefs.SetInt("set_dil",set_dil);
		PlayerPrefs.SetInt("set_tempo",set_tempo);
		PlayerPrefs.Save();
	}

	public static void LoadSet() {
		set_music=PlayerPrefs.GetFloat("set_music",set_music);
		set_sound=PlayerPrefs.GetFloat("set_sound",set_sound);
		set_sensor=PlayerPrefs.GetFloat("set_sensor",set_sensor);
		set_cam=PlayerPrefs.GetInt("set_cam",set_cam);
		set_dil=PlayerPrefs.GetInt("set_dil",set_dil);
		set_tempo=PlayerPrefs.GetInt("set_tempo",set_tempo);
	}

	// levs.txt: per level its mission (gorev_m gorev_h), then a line per animal slot
	// (renk hiz_p hiz_v rot_o rot_p rot_t rot_y ekA ekB); lines starting with # are notes
	public static void LoadLevs(string dosya) {
		System.Collections.Generic.List<string> t=new System.Collections.Generic.List<string>();
		foreach(string l in File.ReadAllLines(dosya)) if(!l.StartsWith("#")) t.AddRange(l.Split((char[])null,System.StringSplitOptions.RemoveEmptyEntries));
		int k=0;
		levs=new Lev[LEV_SAYISI];
		for(int i=0;i<LEV_SAYISI;i++) {
			levs[i]=new Lev{gorev_m=int.Parse(t[k++]),gorev_h=int.Parse(t[k++]),avlar=new Av[AV_SAYISI]};
			for(int j=0;j<AV_SAYISI;j++) {
				float[] f=new float[8];
				int renk=int.Parse(t[k++]);
				for(int n=0;n<8;n++) f[n]=float.Parse(t[k++],System.Globalization.CultureInfo.InvariantCulture);
				levs[i].avlar[j]=new Av{renk=renk,hiz_p=f[0],hiz_v=f[1],rot_o=f[2],rot_p=f[3],rot_t=f[4],rot_y=f[5],ekA=f[6],ekB=f[7]};
			}
		}
	}
}
