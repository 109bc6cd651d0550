/*
 * Runs one wolf-like animal each frame. Update exits unless Ana.game_b and expimp are set. It
 * freezes the body while the renderer stays unseen long enough, and keeps the body upright and
 * damped. It then sorts the distance to Ana.yilannokta into a band, picks idle or moving, and
 * steers by queuing yaw turns that Rot spreads over time before moving forward, animating and
 * playing sounds. Instances coordinate through static fields of Ana such as prey_go, saldiran_go,
 * saldiri_var_b and dusus_b. Start caches components and clip names, Imp resets the state and
 * derives speed and turn settings from level data, and Exp retires the animal after its death
 * clip.
 */
using UnityEngine;

public class beastwolf_sc : MonoBehaviour {

   private Renderer rende;
   /// <summary>
   /// Gates Update and Prey2. Start and Imp set it true, and Exp sets it false.
   /// </summary>
   public bool expimp = false;
   
   //RotKontrol için
   private float bk_c = 0.0f;
   private float bk_t = 0.0f;
   private bool bk = false;
   
   public Rigidbody rb;
   public Texture[] tx;
   private Collider cldr;
   /// <summary>
   /// Distance band to Ana.yilannokta, set by Yilana: 1 below yakin_mesa, 2 below kova_mesa, 3
   /// beyond uzak_mesa, 0 otherwise.
   /// </summary>
   private int mode_yilana = 0;
   private Vector3 pos;
   //don kontrol için
   private bool don_b = false;
   /// <summary>
   /// 0 plays the death clip and skips all AI, 1 idles, 2 steers and moves. Prey and SnakeBite set
   /// it to 0, and Imp starts it at 2.
   /// </summary>
   private int mode = 0;
   private bool carpma = false;
   /// <summary>
   /// Counts seconds spent unseen. Don runs when it passes Ana.donma_t.
   /// </summary>
   private float c_don = 0.0f;   
   //Yavaslama Tamp.
   private bool yavaslatma_b = false;
   /// <summary>
   /// Slow-down window started by a rock or tree collision. MovCtrl holds mov_mode 1 for it and
   /// closes it after 0.5 s.
   /// </summary>
   private float yavaslatma_c = 0.0f;
   private bool carpzip = false;
   public bool sleep = false;
   //Avlan inu
   private AudioSource as_1;
   private AudioSource as_2;
   /// <summary>
   /// Timer for Au: a new sound choice is made each time c_au passes t_au.
   /// </summary>
   private float c_au = 0.0f;
   private float t_au = 0.0f;
   
   /// <summary>
   /// Animation clip names, filled in Start. an4/an5 and an6/an8 name the same clips.
   /// </summary>
   private string an0="";
   private string an1="";
   private string an2="";
   private string an3="";
   private string an4="";
   private string an5="";
   private string an6="";
   private string an7="";
   private string an8="";
   private string an9="";
   
   
	void Start () {
   	   expimp = true;
   	   
   	   rende = gameObject.GetComponentInChildren< Renderer >();
       rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
       
       rb.mass = 100.0f;
       
       cldr = gameObject.GetComponentInChildren< Collider >();
       
       pos = transform.position;
       
       // Expects at least two AudioSources on this object and one ParticleSystem in its children,
       // taken by index.
       AudioSource[] aus = gameObject.GetComponents<AudioSource>();
       as_1 = aus[ 0 ];
       as_2 = aus[ 1 ];
       
       ParticleSystem[] pss = gameObject.GetComponentsInChildren<ParticleSystem>();
       patla_ps = pss[ 0 ];

       an0 = "Idle";
       an1 = "Idle_Stealth";
       an2 = "Walk";
       an3 = "Run";
       an4 = "Death";
       an5 = "Death";
       an6 = "Bite_Attack";
       an7 = "Jump_Attack";
       an8 = "Bite_Attack";
       an9 = "Jog";

       // Idle starts at 0.9 speed, but Anim later resets a stopped Idle to speed 1.
       animation[an0].speed = 0.9f;
       animation[an1].speed = 0.9f;
       animation[an2].speed = 0.5f;
       animation[an3].speed = 1f;
       animation[an4].speed = 0.5f;
       animation[an5].speed = 0.5f;
       animation[an6].speed = 0.5f;
       animation[an7].speed = 0.5f;
       animation[an8].speed = 0.5f;
       animation[an9].speed = 0.5f;

	}
	
#region OTO

	
	/// <summary>
	/// Look-ahead distances: LIM_SU probes for water and the outer limit in MovCtrl, LIM_SINIR
	/// probes the Ana.TH square. AGAC_MESAFE is the obstacle ray length.
	/// </summary>
	private const float LIM_SU = 7.0f;
	private const float LIM_SU_RED = 7.0f;
	private const float LIM_SINIR = 9.0f;
	
	private const float AGAC_MESAFE = 5.0f;
	
	/// <summary>
	/// rot_emir_b marks a queued turn, and rot_sureci_b marks one in progress. rot_nihai_y is the
	/// signed total yaw change, rot_hedef_t its duration in seconds, and rot_top_y the yaw applied
	/// so far.
	/// </summary>
	private bool rot_sureci_b = false; //true ise Rot Fonksiyonu çalışır.
	private bool rot_emir_b = false;

	private float rot_nihai_y = 0.0f;
	private float rot_hedef_t = 0.0f;
	private float rot_dy = 0.0f;
	private float rot_top_y = 0.0f;
	
	/// <summary>
	/// 0 moves at hiz, 1 at hiz_sinirli, 2 stands still, and 3 closes on Ana.aaaaBas at twice
	/// hiz_sinirli until within 1 unit.
	/// </summary>
	private int mov_mode = 0; // 0 Normal, 1 : Agaca ve kayaya CARPMA 
	
	/// <summary>
	/// Chance passed to Ana.Sans to stay idle; 0.95 is used instead in band 3. Imp overwrites it
	/// together with the idle timer range.
	/// </summary>
	private float idle_o = 0.0f;
	private float idle_min_t = 100.0f;
	private float idle_max_t = 100.0f;
	//---//
	private float idle_t = 0.0f;
	private float idle_c = 0.0f;
	
	/// <summary>
	/// Cruise speed and its re-roll timer. IdleCtrl redraws hiz in hiz_min..hiz_max every hiz_t
	/// seconds, and Imp replaces every default here.
	/// </summary>
	private float hiz = 5.0f;
	private float hiz_c = 0.0f;
	private float hiz_t = 2.0f;
	private float hiz_min = 3.3f;
	private float hiz_max = 5.4f;
	private float hiz_min_t = 0.2f;
	private float hiz_max_t = 0.5f;
	private float hiz_sinirli = 1f; //Sinir Mod - Agac Kaya Mod
	
	/// <summary>
	/// Interval timer for RotSerbest. RotKontrol stretches rot_t near the square's edge and near
	/// water.
	/// </summary>
	private float rot_t = 1f;
	private float rot_c = 0.0f;
	private float rot_min_t = 0.2f;
	private float rot_max_t = 0.5f;
	private float rot_denge_o = 0.3f; // 0.0 Eksi tarafa 1.0 da arti tarafa Doner
	
	/// <summary>
	/// Multiplied by 10 in RotSerbest to give the duration in seconds of each free turn.
	/// </summary>
	private float roty_sertlik = 0.15f;
	private float roty_genis_min = 30.0f;
	private float roty_genis_max = 30.0f;


   /// <summary>
   /// The order matters: pos is refreshed before Duzeltme and RotKontrol read it, RotKontrol queues
   /// a turn before Rot applies it, and MovCtrl picks mov_mode before Mov and Anim use it.
   /// </summary>
   void Update () {
      if(!Ana.game_b) return;
      
      if(!expimp) return;
      
      EngBar();
      
      // While frozen, no AI runs. The freeze lifts once the renderer is visible again or the
      // animal is dead (mode 0).
      if(don_b){
      if( rende.isVisible )
      {
         DonCoz();
      }
         if(mode==0) {DonCoz();
         }
         return;
      }
      
      
      // Unseen and within 0.7 of the terrain while in band 0 or 3, the timer jumps to 10, so Don
      // runs this frame whenever Ana.donma_t is below about 10. Unseen and higher up, the timer
      // restarts from zero every frame.
      if( rende.isVisible == false )// Jimnastik var Acı boyutta sorun.
      {
         if( transform.position.y - Ana.TerH( transform.position.x, transform.position.z) < 0.7f )
         {
            if(mode_yilana == 0 || mode_yilana == 3) c_don = 10.0f;
         }else {c_don = 0.0f;}
         
         c_don += Time.deltaTime;
         if( c_don > Ana.donma_t )
         {
            c_don = 0.0f;
            Don();
            return;
         }
      }
      
      pos = transform.position;
      
      Duzeltme();
      
      // Mode 0 skips all AI but still reaches Anim, which plays the death clip and eventually
      // calls Exp.
      if(mode != 0)
      {
         Yilana();
         
         IdleCtrl(); // Bu Zorunlu
         
         Prey();
         
         if( mode == 2 )// Rot ve Move
         {
      	   RotKontrol();
      	   Rot();
      	   
      	   MovCtrl();
      	   Mov();
         }
      }
      Anim();
      Au();
      
      // Checked again because Anim may have called Exp this frame. The snap runs last, so it
      // overrides this frame's movement.
      if(expimp == true) Prey2();
   }

   /// <summary>
   /// Mirrors the global prey slots. Being Ana.prey_go forces idle and a frozen pose. Being
   /// Ana.preyToDie_go kills the animal, and the first time (Ana.dusus_b still false) gives it a
   /// random spin and a slight downward speed and arms the one-shot impact effect.
   /// </summary>
   void Prey()
   {
      if(Ana.prey_go == gameObject)
      {
         if(mode != 0) mode = 1;
         prey_b = true;
      }else
      {
         prey_b = false;
         if(Ana.preyToDie_go == gameObject)
         {
            mode = 0;
            if(!Ana.dusus_b)
            {
               tekseferPatla_b = true;
               rigidbody.angularVelocity = new Vector3(Random.Range(100.0f, 1000.0f), 0.0f , Random.Range(100.0f, 1000.0f));
               rigidbody.velocity = new Vector3(rigidbody.velocity.x, -0.1f, rigidbody.velocity.z);
            }
            Ana.dusus_b = true; Ana.dusus_to_c = 0.0f;
         }
      }
      
   }
   
   /// <summary>
   /// While this object is Ana.prey_go, it is pinned below Ana.kartal_ayak_go, lowered by 0.99 of
   /// its own vertical scale.
   /// </summary>
   void Prey2()
   {
      if(Ana.prey_go == gameObject)
      {
         transform.position = new Vector3(Ana.kartal_ayak_go.transform.position.x, Ana.kartal_ayak_go.transform.position.y - transform.lossyScale.y*0.99f, Ana.kartal_ayak_go.transform.position.z);

      }
      
   }
   
   /// <summary>
   /// Band 1 loops as_2 and band 2 loops as_1. Bands 0 and 3 stop both. Each choice re-rolls t_au,
   /// so a band change is heard only after the current interval ends.
   /// </summary>
   void Au()
   {
      if(mode == 0)
      {
         if(as_1.isPlaying) as_1.Stop();
         if(as_2.isPlaying) as_2.Stop();
         return;
      }
      
      as_1.volume = 0.9f * Ana.set_sound;
      as_2.volume = 0.9f * Ana.set_sound;
      
      c_au += Time.deltaTime;
      if(c_au > t_au)
      {
         c_au = 0.0f;
         int rdm = 0;
         
         if(mode_yilana == 0) rdm = 0;
         if(mode_yilana == 1) rdm = 2;
         if(mode_yilana == 2) rdm = 1;
         if(mode_yilana == 3) rdm = 0;
         
         switch(rdm)
         {
            case 0:
               if(as_1.isPlaying) as_1.Stop();
               if(as_2.isPlaying) as_2.Stop();
               t_au = Random.Range(0.5f, 1.0f);
            break;
            case 1:
               t_au = Random.Range(0.5f, 1.5f);
               if(as_2.isPlaying) as_2.Stop();
               if(!as_1.isPlaying) as_1.Play();
            break;
            case 2:
               t_au = Random.Range(0.3f, 0.9f);
               if(as_1.isPlaying) as_1.Stop();
               if(!as_2.isPlaying) as_2.Play();
            break;
         }
         
      }
      
   }
   
   /// <summary>
   /// Measures from a point 0.1 ahead. Within 4 units it claims Ana.saldiran_go and sets zebra_var
   /// unless an attack is already under way. Farther out it clears zebra_var only if it holds the
   /// claim.
   /// </summary>
   void Yilana()
   {
      Vector3 pos_ck = transform.position;
      pos_ck += transform.TransformDirection( Vector3.forward * 0.1f);
      float me = Vector3.Distance(pos_ck, Ana.yilannokta.transform.position);
      if( me < 4f )
      {
         if(!Ana.saldiri_var_b)
         {
            Ana.saldiran_go = gameObject;
            Ana.zebra_var = true;
         }
      }else
      {
         if(Ana.saldiran_go == gameObject) Ana.zebra_var = false;
      }
      
      // Bands are tested nearest first. Zeroing bk_t makes any RotKontrol cooldown end on its next
      // call, so the animal reacts at once.
      if(me < Ana.yakin_mesa)
      {
         mode_yilana = 1;
         bk_t = 0.0f;// hemen atlasin
      }
      else if( me < Ana.kova_mesa )
      {
         mode_yilana = 2;
      }
      else if( me > Ana.uzak_mesa )
      {
         mode_yilana = 3;
      }else
      {
         mode_yilana = 0;
      }
   }

   /// <summary>
   /// Issues at most one turn order per call, in priority order: cooldown, leaving the ±Ana.TH
   /// square, water ahead, collision reactions, attack steering, obstacle ray, heading relative to
   /// the player, then free wandering. Each order starts a cooldown of its own length.
   /// </summary>
   void RotKontrol( )// Sinira çok yaklasinca normalde Otomatik Dönüs.
   {
   
   if(bk)
   {
      bk_c += Time.deltaTime;
      if(bk_c > bk_t)
      {
         bk_c = 0.0f;
         bk = false;
      }
      return;
   }

   bool not_in_limit = false;
   
   if(Mathf.Abs(transform.position.x) > Ana.TH)
   {
      not_in_limit = true;
   }

   if(Mathf.Abs(transform.position.z) > Ana.TH)
   {
      not_in_limit = true;
   }
   
//--
   bool su_var = false;
   bool yakin = false;
   
//--

   if(not_in_limit)
   {
      // Lengthens the next free-wander interval so RotSerbest does not undo the turn back inside.
      rot_t = 3f;
      
      int deneme = 0;
      // Transform is a reference type, so sinir_tr is the wolf's own transform. Every trial Rotate
      // turns the wolf, so the final yaw is read and the wolf turned back before the order.
      Transform sinir_tr = transform;
      Quaternion sinir_rot = sinir_tr.rotation;
      // Starts 10–319 degrees off (integer Random.Range) and adds 30 degrees up to 11 times until
      // the point 9 units ahead lies inside the square. If no heading fits, it keeps the last one
      // tried.
      sinir_tr.Rotate(0.0f, Random.Range(10, 320), 0.0f);
      Vector3 sinir_v = pos + sinir_tr.TransformDirection(Vector3.forward * LIM_SINIR);
      
      while((Mathf.Abs(sinir_v.z) > Ana.TH || Mathf.Abs(sinir_v.x) > Ana.TH) && deneme < 11)// Sinirdan Her Denemede 30 Derece Artirilacak
      {
         sinir_tr.Rotate(0.0f, 30.0f, 0.0f);
         
         deneme++;
         sinir_v = pos + sinir_tr.TransformDirection(Vector3.forward * LIM_SINIR);
      }
      
      // The yaw is read before restoring the rotation. RotEmirVerEuler then converts it into a
      // signed change from the current yaw.
      float sinir_y = sinir_tr.rotation.eulerAngles.y;
      sinir_tr.rotation = sinir_rot;
      RotEmirVerEuler(sinir_y, 0.3f); bk = true; bk_c = 0.0f; bk_t = 2.0f; return;
   }
      
//---
   
      Vector3 vd = pos + transform.TransformDirection(Vector3.forward * LIM_SU);
      // Water ahead means terrain 7 units forward lies below Ana.su_y. That case skips everything
      // below and goes to the water search at the end.
      float t=0.0f;
      t =  Ana.TerHLimitsiz(vd.x , vd.z);
      if(t < Ana.su_y) su_var = true;

      if(mode_yilana == 1 || mode_yilana == 2) yakin = true;
      
      // While attacking, collisions are ignored and the player-heading branch below is skipped.
      if(saldiri_b){yakin = false; carpma = false;}
      if(!su_var
         )
      {
                  // Bumping into rock or a tree away from the target turns the animal 150–210
                  // degrees so it heads back roughly the way it came.
                  if(!yakin && carpma)
                  {
                     carpma = false;
                     
                                       RotEmirVerSagaSola(Random.Range(150.0f, 210.0f), 0.3f); bk = true; bk_c = 0.0f; bk_t = 0.4f; return;
                  }
                  
                  // Bumping while near the target picks a yaw inside both the range within 75
                  // degrees of the adjusted player heading and the range 100–260 degrees from its
                  // own yaw. Example: own 0 and heading 180 give 105..255 and 100..260, so the
                  // draw is from 105..255. With no overlap it draws from the second range.
                  if(yakin && carpma)
                  {
                     carpma = false;
                     
                     float heda = Ana.aaaaBas.transform.rotation.eulerAngles.y; // DOnusum Edilen
                     // the player's heading within 180 degrees of our back, so neither range wraps at ±180
                     heda = Ana.Aci180(heda - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
                     float dun = transform.rotation.eulerAngles.y;
                     
                     // Iki secenek yaratiliyor ve optimum olani seciliyor.
                     
                     float a, b, c, d;
                     float s1;
                     float s2;
                     
                     b = heda + 75f;
                     a = heda - 75f;
                     if(a < b) // 1.seçenek sinir
                     {
                        s1 = a;
                        s2 = b;
                     }else
                     {
                        s1 = b;
                        s2 = a;
                     }
                     
                     d = dun + 260f;
                     c = dun + 100f;
                     if(c < d) // 2.seçenek
                     {
                        a= c;//a kucuk;
                        b= d;//b buyuk;
                     }else
                     {
                        a= d;
                        b= c;
                     }
                     
                     // Kesisim var mi?
                     
                     float ks1;
                     float ks2;
                     
                     // ks1 is the larger lower bound and ks2 the smaller upper bound. They form a
                     // range only when ks1 < ks2.
                     if(s1 < a) ks1 = a; else ks1 = s1;
                     if(s2 < b) ks2 = s2; else ks2 = b;
                     
                     float hedef;
                     if(ks1 < ks2)
                     {
                        hedef = Random.Range(ks1, ks2);
                     }else
                     {
                        hedef = Random.Range(a, b);
                     }
                     
                     RotEmirVerEuler(hedef, 0.3f); bk = true; bk_c = 0.0f; bk_t = 1.0f; return;
                  }
                  
                  // Updates saldiri_b before deciding whether to steer toward the target.
                  Saldiri();
                  
                  if(saldiri_b)
                  {
                     
                     // Oyuncuya Sadece Kösedən Sagdan Sola Dönüs. Saldirirken
                     if(mode_yilana == 1)
                     {
                     // In band 1 while attacking, if its own heading is within 90 degrees of
                     // Ana.aaaaBas's heading, it turns 120–155 degrees to the same side as the
                     // difference.
                     float sa1 = Ana.Aci180(transform.rotation.eulerAngles.y);
                     float sa2 = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
                     
                     float heda = sa1 - sa2;
                     
                     heda = Ana.Aci180(heda);
                     
                     if( Mathf.Abs(heda) < 90f)
                     {
                     heda =  Mathf.Sign(heda) * Random.Range(120f,155f);
                     RotEmirVerSagaSola(heda, 0.4f); bk = true; bk_c = 0.0f; bk_t = 0.45f; return;
                     }
                     }
                     
                  // Otherwise it faces Ana.yilannokta directly over 0.4 s and re-aims every 0.45
                  // s.
                  Vector3 yilan_pos = Ana.yilannokta.transform.position;
                  
                  yilan_pos += Ana.yilannokta.transform.TransformDirection( Vector3.forward * -0.0f);
                  
                  Vector3 pp = transform.position;
                  
                  pp += transform.TransformDirection( Vector3.forward * -0.0f);
                  
                  Quaternion r = Quaternion.LookRotation(yilan_pos - pp);
                  
                  RotEmirVerQuad(r, 0.4f); bk = true; bk_c = 0.0f; bk_t = 0.45f; return;
                  }
                  
                  if(!yakin) // Kaya Agac Kosesi Yalanca
                  {
                  // A 5-unit forward ray. Any hit not named with the "agac" prefix causes a small
                  // 10–30 degree turn. The "12345" suffix lets Substring(0, 4) work on names
                  // shorter than 4 characters.
                  Vector3 ray_pos = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                  Vector3 ray_dir = transform.TransformDirection(Vector3.forward * 1f);
                  Ray ray = new Ray(ray_pos, ray_dir);
                  
                  Debug.DrawRay(ray_pos, ray_dir);
                  
                  RaycastHit hitInfo;
                  
                  if (Physics.Raycast(ray, out hitInfo, AGAC_MESAFE))
                  {
                     string ad = hitInfo.collider.name + "12345";
                     if (ad.Substring(0, 4) != "agac")
                     {
                        RotEmirVerSagaSola(Random.Range(10.0f, 30f), 0.1f); bk = true; bk_c = 0.0f; bk_t = 0.12f; return;
                     }
                  }
                  
                     RotSerbest();
                     return;
                  
                  }
                  
                  
                  // Near but not attacking: if stepping 0.2 forward brings it closer to
                  // Ana.aaaaBas, it turns toward that object's heading plus an integer offset from
                  // -75 to 74 degrees.
                  float bas_y = Ana.aaaaBas.transform.rotation.eulerAngles.y; // DOnusum Edilen
                  // + Farkli Yönlerden Geliyorsa
                  Vector3 ileri = pos + transform.TransformDirection( Vector3.forward * 0.2f);
                  if( Vector3.Distance(ileri, Ana.aaaaBas.transform.position) < 
                   Vector3.Distance(pos, Ana.aaaaBas.transform.position) )
                  {
                     float tas_yon = Random.Range(-75, 75);
                  bas_y = bas_y + tas_yon;
                  RotEmirVerEuler((bas_y), 0.3f); bk = true; bk_c = 0.0f; bk_t = 0.2f;
                   return;}

                  
                  
                  
                  RotSerbest();
                  return;
                  
         }
         
      
      // Water branch: this is reached only when water lies ahead. It lengthens the wander interval
      // fivefold and then runs the same rotate-and-probe search as the boundary case, at 7 units
      // against Ana.su_y plus 0.1.
      rot_t *= 5f;
      
      int sayi = 0;
      float dönüs_ac = Random.Range(10, 320);
      Transform tr = transform;
      Quaternion ilk_rot = tr.rotation;
      tr.Rotate(0.0f, dönüs_ac, 0.0f);
      
      vd = pos + tr.TransformDirection(Vector3.forward * LIM_SU);
      t =  Ana.TerHLimitsiz(vd.x , vd.z);
      
      while(t < Ana.su_y + 0.1f && sayi < 11)// Sinirdan Her Denemede 30 Derece Artirilacak
      {
         tr.Rotate(0.0f, 30.0f, 0.0f);
         
         sayi++;
         vd = pos + tr.TransformDirection(Vector3.forward * LIM_SU);
         t =  Ana.TerHLimitsiz(vd.x , vd.z);
   
      }

      
      float yeni_y = tr.rotation.eulerAngles.y;
      tr.rotation = ilk_rot;
      RotEmirVerEuler(yeni_y, 0.3f);
      bk = true; bk_c = 0.0f; bk_t = 2.0f;
      return;
   }
   
   /// <summary>
   /// Each time rot_c passes rot_t, it redraws the interval and turns by roty_genis_min..max
   /// degrees over roty_sertlik×10 seconds. Example with Imp values and zorluk 0.5: the angle is
   /// 13.5..54 degrees over 1.05 s. When Ana.Sans(rot_denge_o) is true, the turn is negated.
   /// </summary>
   void RotSerbest()
   {
   
      rot_c += Time.deltaTime; // Serbest
      if(rot_c > rot_t)
      {
         rot_c = 0.0f;
         rot_t = Random.Range(rot_min_t, rot_max_t);
         
         float sertlik = roty_sertlik * 10f;
         float aci = Random.Range( roty_genis_min, roty_genis_max);
         if(Ana.Sans(rot_denge_o)) { aci *= -1.0f; }
         
         RotEmirVerSagaSola(aci, sertlik);
      }
   }
   
   // Verilen Bilgilere Göre Ek Rotasyon Gerceklestirilmesi Sürecini Baslatır...
   void RotEmirVerSagaSola(float y, float t) //t saniye olk. dönüs. Artık saga sola hangisi daha kisa sürekdarsia o seciliyor.
   {
      // All three order methods cancel any turn in progress and queue a new one for Rot to start
      // on its next call. This one takes y as a change relative to the current yaw.
      rot_sureci_b = false;
      rot_nihai_y = Ana.Aci180(y);
      rot_hedef_t = t;
      rot_emir_b = true;
   }

   void RotEmirVerQuad(Quaternion q, float t) //t saniye olk. dönüs. Artık saga sola hangisi daha kisa sürekdarsia o seciliyor.
   {
      rot_sureci_b = false;
      // Converts the target rotation's yaw into a change from the current yaw.
      rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
      rot_hedef_t = t;
      rot_emir_b = true;
   }
   
   void RotEmirVerEuler(float y, float t) //t saniye olk. dönüs. Artık saga sola hangisi daha kisa sürekdarsia o seciliyor.
   {
      rot_sureci_b = false;
      // Takes y as an absolute world yaw and stores the difference from the current yaw.
      rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
      rot_hedef_t = t;
      rot_emir_b = true;
   }

   /// <summary>
   /// Spreads rot_nihai_y evenly over rot_hedef_t seconds and clamps the last step to what remains.
   /// Example: 90 degrees over 0.3 s at 0.02 s per frame is 6 degrees per frame for 15 frames. Each
   /// step rebuilds the rotation from yaw alone, which drops any pitch or roll.
   /// </summary>
   void Rot()// Zaten Kompleks donuyor bunu yapiyoruz.
   {
      if(rot_sureci_b != true &&  rot_emir_b == true)
      {
         rot_emir_b = false;
         rot_sureci_b = true;
         rot_top_y = 0;
      }
      
      if( rot_sureci_b == true)
      {
      rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
      
      float kalan_y = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
      
      if(kalan_y < Mathf.Abs(rot_dy))
      {
         rot_dy = Mathf.Sign(rot_dy) * kalan_y;
         rot_sureci_b = false;
      }
      
      float y_rot = transform.rotation.eulerAngles.y;
      transform.rotation = Quaternion.Euler(0.0f, y_rot + rot_dy, 0.0f);
      
      rot_top_y += rot_dy;
      }
   }
   
   /// <summary>
   /// In idle (mode 1), band 1 or 2 starts moving at once. Otherwise every idle_t seconds it stays
   /// idle with chance idle_o (0.95 in band 3) and returns early between checks, so the speed logic
   /// below runs only after a check.
   /// </summary>
   void IdleCtrl()
   {
      if( mode == 1 ) // Calisma Dursunma
      {
         if(mode_yilana == 1 || mode_yilana == 2)
         {
            mode = 2;
         }else
         {
      
         idle_c += Time.deltaTime;
         if(idle_c > idle_t)
         {
            float ido = idle_o;
            if(mode_yilana == 3) ido = 0.95f;// Uzaksa Idle kalsin
            
            idle_c = 0.0f;
            idle_t = Random.Range(idle_min_t, idle_max_t);
            if(!Ana.Sans(ido)) mode = 2;
         }else return;
         }
      }
      
      hiz_c += Time.deltaTime; // hiz dusmesine rastgele
   
      // Every hiz_t seconds, away from the target, it either goes idle with chance idle_o (0.95 in
      // band 3) or draws a new cruise speed. In bands 1 and 2 both stay unchanged.
      if(hiz_c > hiz_t)
      {
         hiz_c = 0.0f;
         hiz_t = Random.Range(hiz_min_t, hiz_max_t); 
         
         
         float ido = idle_o; // hiz dusmesine rastgele Idle Oraninda. Idle Oranı arttikça hız dusmesi arttirilacak. Uzakta ise iki kat artsın.
         if(mode_yilana == 3) ido = 0.95f;
         else if(mode_yilana == 1 || mode_yilana == 2) return;
         
         if(Ana.Sans(ido)) mode = 1;
         else  {hiz = Random.Range(hiz_min, hiz_max);}
      }
      
      
   }

   /// <summary>
   /// Chooses mov_mode in priority order: stop if 7 units ahead leaves ±Ana.THLIM (also shortening
   /// the rotation cooldown), charge when attacking in band 1, keep cruising while any attack is
   /// running, stop when near and facing toward Ana.aaaaBas, then slow down inside the collision
   /// window.
   /// </summary>
   void MovCtrl()
   {
      // Temel
      mov_mode = 0;

      Vector3 posn = transform.position + transform.TransformDirection( Vector3.forward * LIM_SU);
      if(Mathf.Abs(posn.x) > Ana.THLIM || Mathf.Abs(posn.z) > Ana.THLIM) 
      {mov_mode = 2;
      bk_t = 0.1f;
      return;}
      
      if(mode_yilana == 1 && saldiri_b){mov_mode = 3; return;}
      
      if(Ana.saldiri_var_b) return;
      
      if( mode_yilana == 1 || mode_yilana == 2)
      {
         float mes1 = Vector3.Distance(Ana.aaaaBas.transform.position, pos); // Su anki mesafe
         
         Vector3 poss = pos + transform.TransformDirection( Vector3.forward * 0.1f);
         float mes2 = Vector3.Distance(Ana.aaaaBas.transform.position, poss);
         
         if(mes2 < mes1)
         {
            mov_mode = 2; return;
         }
      }
      
      if(yavaslatma_b)
      {
         mov_mode = 1;
         yavaslatma_c += Time.deltaTime;
         if(yavaslatma_c > 0.5f) //0.5f Sonra kesin kapatacagim...
         {
            yavaslatma_b = false;
            yavaslatma_c = 0.0f;
         }
      }
   }
   
   void Mov()
   {
      switch(mov_mode)
      {
         case 0:
            // A local pos that shadows the field. The field keeps its value from Update.
            Vector3 pos = this.transform.position;
            pos += transform.TransformDirection( Vector3.forward * hiz * Time.deltaTime);
            this.transform.position = pos;
         break;
         
         case 1:// Duvar e Agaca Carpinca
            Vector3 pos1 = this.transform.position;
            pos1 += transform.TransformDirection( Vector3.forward * hiz_sinirli * Time.deltaTime);
            this.transform.position = pos1;
         break;
         
         case 2: // Agac Kaya yok duvar Degen
            
         break;
         
         case 3:
            float me = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
            if(me > 1.0f)
            {
            Vector3 pos2 = this.transform.position;
            pos2 += transform.TransformDirection( Vector3.forward * hiz_sinirli * 2f * Time.deltaTime);
            this.transform.position = pos2;
            }
         break;
      }
   }
   
   /// <summary>
   /// Parks the body: no gravity, trigger collider, zeroed velocities, and a sleeping rigidbody.
   /// DonCoz restores only the collider and gravity.
   /// </summary>
   void Don()
   {
      gameObject.rigidbody.useGravity = false;
   
      cldr.isTrigger = true;
      
      rigidbody.velocity = new Vector3(0.0f, 0.0f, 0.0f);
      rigidbody.angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
      rigidbody.Sleep();
      don_b = true;
   }
   
   void DonCoz()
   {
      cldr.isTrigger = false;
      
      gameObject.rigidbody.useGravity = true;
      
      don_b = false;
   }
   
   /// <summary>
   /// Runs only within uzak_mesa−5 of Ana.aaaaBas. Every saldiri_t seconds (integer 2–4) it stops
   /// attacking with chance 1−courage, or starts with chance courage. The timer keeps counting
   /// while another attack runs, but the decision waits. Out of range it resets, and the first
   /// decision comes after 1 s.
   /// </summary>
   void Saldiri()
   {
      if (MesafeLim())
      {
         saldiri_c += Time.deltaTime; // En dusuk 2 sn olacak
         if(Ana.saldiri_var_b) return;
         
         if (saldiri_c > saldiri_t)
         {
            saldiri_c = 0.0f;
            saldiri_t = Random.Range(2, 5);

            if (saldiri_b)
            {
               float kor = 1.0f - courage; // Artik cesareti dusukse korkup vazgeciyor!
               if (Ana.Sans(kor))
               {
                  saldiri_b = false;
               }
            }else
            {
               float kor = courage;
               if (Ana.Sans(kor))
               {
                  saldiri_b = true;
               }
            }
         }
      }else
      {
         saldiri_b = false;
         saldiri_c = 0.0f;
         saldiri_t = 1.0f;
      }
   }
   
   bool MesafeLim()
   {
      // In range means closer than Ana.uzak_mesa minus 5 units.
      float mes = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
      float sinir = Ana.uzak_mesa - 5f;
      if(mes < sinir){ return true;}
      return false;
   }
   
   float MesafeKac()
   {
      // Plain distance to Ana.aaaaBas.
      float mes = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
      return mes;
   }
#endregion   

#region Can_Ekmek_Cubugu
   
   /// <summary>
   /// Per-animal UI sprites chosen in Imp. eng runs from 1 down to 0, and its slider shows 1−eng.
   /// Imp sets courage and anger from level data.
   /// </summary>
   UISprite eng_sp;
   UISprite ces_sp;
   UISprite kiz_sp;
   float eng = 1.0f;
   float anger = 1.0f;
   float courage = 1.0f;

   /// <summary>
   /// Hides the bar when unseen or in band 0 or 3. Otherwise it refreshes the courage and anger
   /// sliders and places the bar over a point 2 units above the animal.
   /// </summary>
   void EngBar()
   {
      if(!rende.isVisible || mode_yilana == 3 || mode_yilana == 0) // Gözükmüyor
      {
         if(eng_sp != null)
         NGUITools.SetActive(eng_sp.gameObject, false);
         return;
      }else
      {
         if(eng_sp != null)
         NGUITools.SetActive(eng_sp.gameObject, true);
      }

      ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f, 0.001f); // Güncel değer yazılmalı garanti olsun diye!
      kiz_sp.GetComponent<UISlider>().value = 2.6f-anger + Random.Range(0.0001f, 0.001f);



      Vector3 posof = transform.position + transform.TransformDirection( Vector3.up * 2f);
         Vector3 worldToScreenPos =  Ana.play_cam.WorldToViewportPoint(posof);    

        float w = Screen.width, h = Screen.height;
        
        //Belirlenen oran
        float ideal_w = 1280f;
        float ideal_h = 720f;
        
        //Karsilastirma
        w = Screen.width; h = Screen.height;
        // Fits the viewport point onto a 1280×720 reference, widening or heightening it to the
        // screen's aspect. Example: 1024×768 gives k 0.75 and duzeltici 0.75, so h is 960 and w is
        // 1280. Subtracting half of each puts the viewport centre at local (0,0).
        float k = h / w;
        
        float ideal_k = ideal_h / ideal_w;
        
        float duzeltici = ideal_k / k;
        
        if (k <= ideal_k)
         {
            w = ideal_w * duzeltici;
            h = 720f;
         }else
         {
            h = 720f * (1 / duzeltici);
            w = 1280;
         }
      
        worldToScreenPos.x *= w;
        worldToScreenPos.x-=w/2;

        worldToScreenPos.y *= h;
        worldToScreenPos.y-=h/2;

      eng_sp.transform.localPosition = worldToScreenPos; 
      
   }
#endregion

#region Anim

   void Anim()
   {
      
      // Dying: it crossfades to Death, and once the clip passes 85% it clears Ana.dusus_b, awards
      // 100 points, counts the task, may end the level, and retires via Exp.
      if(mode == 0)
      {
         if (!animation.IsPlaying(an4))
         {
            animation.CrossFade(an4,0.03f);
         }else
         {
            if(animation[an4].normalizedTime > 0.85f)
            {
                  Ana.dusus_b = false;
                  
                  Ana.PuanAdd(100); Ana.gorev_c++;
                  if(Ana.gorev_c >= Ana.gorev_h) Ana.LevelOk();
                  
                  Exp();
                  return;
            }
         }

      }
      
      // A bite plays Jog for 0.5 s and blocks the other clips for that time.
      if(hit_b)
      {
         hit_c += Time.deltaTime;
         if(hit_c > 0.5f) {hit_b = false;}else
         {
         if(!animation.IsPlaying(an9)) animation.CrossFade(an9,0.03f);
         return;
         }
      }else
   if(mode == 2)
   {
      if(mov_mode == 0)
      {
         if (!animation.IsPlaying(an3)) animation.CrossFade(an3,0.05f);
      }else if(mov_mode == 1)
      {
         if(!animation.IsPlaying(an2)) animation.CrossFade(an2,0.05f);
      }else if(mov_mode == 2)
      {
         if(!animation.IsPlaying(an1)) animation.CrossFade(an1,0.1f);
      }else if(mov_mode == 3)
      {


      // Charging: the current attack clip starts only when no attack is running globally, and it
      // claims Ana.saldiran_go with a 300-unit push forward, left or right and duration anger.
      // Past 85% it stops, falls back to Walk, and picks the next clip, 0 to 2.
      switch(saldiri_anim)
      {
      case 0:
         if(!animation.IsPlaying(an6))
         {
         if(!Ana.saldiri_var_b) {Ana.saldiran_go = gameObject; Ana.saldiri_var_b = true; Ana.darbe_direk_b = true; Ana.darbe_c = 0.0f; Ana.darbe_t = anger; Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection( Vector3.forward * 300.0f); animation.CrossFade(an6,0.1f);}
         }else
         if(animation[an6].normalizedTime > 0.85f)
         {
         animation.Stop(an6);
         if(!animation.IsPlaying(an2)) animation.CrossFade(an2,0.05f);
         saldiri_anim = Random.RandomRange(0, 3);
         Debug.Log(saldiri_anim);
         }
      break;
      case 1:
         if(!animation.IsPlaying(an7))
         {
         if(!Ana.saldiri_var_b) {Ana.saldiran_go = gameObject; Ana.saldiri_var_b = true; Ana.darbe_direk_b = true; Ana.darbe_c = 0.0f; Ana.darbe_t = anger; Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection( Vector3.left * 300.0f); animation.CrossFade(an7,0.1f);}
         }else
         if(animation[an7].normalizedTime > 0.85f)
         {
         animation.Stop(an7);
         if(!animation.IsPlaying(an2)) animation.CrossFade(an2,0.05f);
         saldiri_anim = Random.RandomRange(0, 3);
         Debug.Log(saldiri_anim);
         }
      break;
      case 2:
         if(!animation.IsPlaying(an8))
         {
         if(!Ana.saldiri_var_b) {Ana.saldiran_go = gameObject; Ana.saldiri_var_b = true; Ana.darbe_direk_b = true; Ana.darbe_c = 0.0f; Ana.darbe_t = anger; Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection( Vector3.right * 300.0f); animation.CrossFade(an8,0.1f);}
         }else
         if(animation[an8].normalizedTime > 0.85f)
         {
         animation.Stop(an8);
         if(!animation.IsPlaying(an2)) animation.CrossFade(an2,0.05f);
         saldiri_anim = Random.RandomRange(0, 3);
         Debug.Log(saldiri_anim);
         }
      break;
      
      
      }
      }
      
   }else
   if(mode == 1)
   {
      // As prey, Idle is held still at 10% with speed 0. Once released, the speed is set back to
      // 1.
      if(prey_b) // Bütün Animasyon ondanmıs gösteriliyor.
      {
         if(!animation.IsPlaying(an0)) {animation.Play(an0); animation[an0].normalizedTime = 0.1f; animation[an0].speed = 0.0f;}
       return;
      }else
      {
         if(animation[an0].speed == 0) animation[an0].speed = 1f;
      }
      
      if( Ana.Sans(0.3f) )
      {
         if(!animation.IsPlaying(an0) && !animation.IsPlaying(an1))  animation.CrossFade(an1,0.2f);
      }else
      {
         if(!animation.IsPlaying(an1) && !animation.IsPlaying(an0))  animation.CrossFade(an0,0.2f);
      }
   }
   }

#endregion   

#region DUZELTME

   /// <summary>
   /// Straightens pitch and roll from their Ana.Aci180 values. Roll beyond 20 degrees loses 3
   /// degrees per frame and pitch 0.5. Idle adds 20-degree steps and freezes physics rotation.
   /// Moving unfreezes it and corrects by 20 degrees beyond 36.
   /// </summary>
   void Duzeltme()
   {
      
      float x = Ana.Aci180(transform.rotation.eulerAngles.x);
      float z = Ana.Aci180(transform.rotation.eulerAngles.z);
      float per; //Zorluk orani
      
      float sert = 70.0f;
      
      per = 3.0f; // Zorluk 
      sert = 20.0f;


      float Xz;
      float can_stuff = 0.5f; // sabit dursun.
      
      
      
      Xz = per;
      
      if(z > sert) {transform.Rotate(0.0f, 0.0f , -Xz);}
      if(z < -sert) {transform.Rotate(0.0f, 0.0f , 0.0f - -Xz);}
      if(x > sert) {transform.Rotate(0.0f - can_stuff, 0.0f, 0.0f);}
      if(x < -sert) {transform.Rotate(0.0f - -can_stuff/1, 0.0f, 0.0f);}


      if(mode == 1)
      {
         if(z > sert) {transform.Rotate(0.0f, 0.0f , -sert);}
         if(z < -sert) {transform.Rotate(0.0f, 0.0f , sert);}
         if(x > sert) {transform.Rotate(-sert, 0.0f, 0.0f);}
         if(x < -sert) {transform.Rotate(sert, 0.0f, 0.0f);}
         rigidbody.freezeRotation = true;
      }else
      {
      sert = 36f;
      
         rigidbody.freezeRotation = false;
      
         if(z > sert) {transform.Rotate(0.0f, 0.0f , -(sert - 16f));}
         if(z < -sert) {transform.Rotate(0.0f, 0.0f , sert - 16f);}
         if(x > sert) {transform.Rotate(-(sert - 16f), 0.0f, 0.0f);}
         if(x < -sert) {transform.Rotate(sert - 16f, 0.0f, 0.0f);}
      }

      
      // Dead bodies lose horizontal speed at once and fall with damping.
      if(mode == 0)
      {
         rigidbody.velocity = new Vector3(0.0f, rigidbody.velocity.y*0.98f, 0.0f);
      }
      
      rigidbody.angularVelocity *= 0.97f;
      
   // Rising speed is halved each frame, and other speed loses 2%. The climb boost below runs after
   // this damping, so a falling body more than 1.3 above terrain speeds up by about 7.8% per
   // frame.
   if(rigidbody.velocity.y > 0.0f)
   {
      rigidbody.velocity = new Vector3(rigidbody.velocity.x*0.98f, rigidbody.velocity.y*0.5f, rigidbody.velocity.z*0.98f);
   }else
   {
      rigidbody.velocity = new Vector3(rigidbody.velocity.x*0.98f, rigidbody.velocity.y*0.98f, rigidbody.velocity.z*0.98f);
   }
      
      if(transform.position.y - Ana.TerH( transform.position.x, transform.position.z) > 1.3f)
      {
         rigidbody.velocity = new Vector3(rigidbody.velocity.x*1.0f, rigidbody.velocity.y*1.10f, rigidbody.velocity.z*1.0f); // Yukari Dogru Gitmesindense yarar.
      }
   }
#endregion

   /// <summary>
   /// A name starting with 'T' plays the impact sound and particles once for the dying prey while
   /// Ana.dusus_b holds. A "kaya" or "agac" prefix sets carpma for RotKontrol and opens the
   /// slow-down window.
   /// </summary>
   void OnCollisionEnter (Collision co) {
      
      if(co.collider.name[0] == 'T') // carpinca Melodi Cal
      {
         if(tekseferPatla_b && Ana.dusus_b && Ana.preyToDie_go == gameObject){ Ana.as_dustu.Play(); patla_ps.Play(); tekseferPatla_b = false; }
      }else
      {
      string ad = co.collider.name + "12345";
      if (ad.Substring(0, 4) == "kaya")
      {
         carpma = true;
      }else     
      if (ad.Substring(0, 4) == "agac")
      {
         carpma = true;
      }
      
      if(carpma) yavaslatma_b = true;
      }
   }
   
   void OnTriggerEnter (Collider co) {
      
   }






#region ION
   //Zorluk Parametreleri

   bool saldiri_b = false;
   bool hit_b = false;

   float saldiri_c = 0.0f;
   float saldiri_t = 0.0f;
   
   float hit_c = 0.0f;

   /// <summary>
   /// Selects the attack clip: 0 an6, 1 an7, 2 an8.
   /// </summary>
   int saldiri_anim = 0;
   
   /// <summary>
   /// Ignored once dead. Each bite awards 10 points and lowers eng. At zero or below it clamps and
   /// sets mode 0, so the death path starts on the next Update. Example: eng 1 with a 0.3 leaves
   /// 0.7, and the slider shows 0.3.
   /// </summary>
   private void SnakeBite(float a) // Skor hesapl.
   {
      if (mode == 0) return;
      
      eng -= a;
      
      if(mode != 0) Ana.PuanAdd(10);
      
      if(eng <= 0)
      {
         eng = 0.0f;
         mode = 0;
      }
      
      eng_sp.GetComponent<UISlider>().value = 1 - eng;
      if(mode != 0) { hit_b = true; hit_c = 0.0f; }
   }
   
   private ParticleSystem patla_ps;
   
   /// <summary>
   /// Stops animation and physics, moves the object away, and disables its collider and bar. Update
   /// then stops at the expimp check.
   /// </summary>
   private void Exp()
   {
      expimp = false;
      
      animation.Stop();
      gameObject.transform.position = new Vector3(0, 1234567.0f, 0); // Yok ediyoruz. Ama Sound devam ediyor.
      
      gameObject.rigidbody.useGravity = false;
      cldr.isTrigger = true;
      cldr.enabled = false;
      
      rigidbody.velocity = new Vector3(0.0f, 0.0f, 0.0f);
      rigidbody.angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
      rigidbody.Sleep();
      
      
      
      if(eng_sp != null)
         NGUITools.SetActive(eng_sp.gameObject, false);
   }

   private bool prey_b = false;
   
   /// <summary>
   /// Armed in Prey on the first death frame and cleared after the impact effect plays once.
   /// </summary>
   private bool tekseferPatla_b = false;
   
   /// <summary>
   /// renk_zorluk packs the level in the thousands and the slot below it. Example: 2017 gives level
   /// 2 and slot 17, and (17 % 100) + 1 = 18 selects set 18. Each difficulty factor is
   /// (Ana.man_zorluk + 0.5) × a per-slot value, capped at 1.
   /// </summary>
   private void Imp(uint renk_zorluk)
   {     
      uint leveli = renk_zorluk / 1000;
      uint avi = renk_zorluk % 1000;

      switch ((avi % 100) + 1 )
      {
         case 1: eng_sp = Ana.sprite_en_01; ces_sp = Ana.cesaret_01; kiz_sp = Ana.kizginlik_01; break;
         case 2: eng_sp = Ana.sprite_en_02; ces_sp = Ana.cesaret_02; kiz_sp = Ana.kizginlik_02; break;
         case 3: eng_sp = Ana.sprite_en_03; ces_sp = Ana.cesaret_03; kiz_sp = Ana.kizginlik_03; break;
         case 4: eng_sp = Ana.sprite_en_04; ces_sp = Ana.cesaret_04; kiz_sp = Ana.kizginlik_04; break;
         case 5: eng_sp = Ana.sprite_en_05; ces_sp = Ana.cesaret_05; kiz_sp = Ana.kizginlik_05; break;
         case 6: eng_sp = Ana.sprite_en_06; ces_sp = Ana.cesaret_06; kiz_sp = Ana.kizginlik_06; break;
         case 7: eng_sp = Ana.sprite_en_07; ces_sp = Ana.cesaret_07; kiz_sp = Ana.kizginlik_07; break;
         case 8: eng_sp = Ana.sprite_en_08; ces_sp = Ana.cesaret_08; kiz_sp = Ana.kizginlik_08; break;
         case 9: eng_sp = Ana.sprite_en_09; ces_sp = Ana.cesaret_09; kiz_sp = Ana.kizginlik_09; break;
         case 10: eng_sp = Ana.sprite_en_10; ces_sp = Ana.cesaret_10; kiz_sp = Ana.kizginlik_10; break;
         case 11: eng_sp = Ana.sprite_en_11; ces_sp = Ana.cesaret_11; kiz_sp = Ana.kizginlik_11; break;
         case 12: eng_sp = Ana.sprite_en_12; ces_sp = Ana.cesaret_12; kiz_sp = Ana.kizginlik_12; break;
         case 13: eng_sp = Ana.sprite_en_13; ces_sp = Ana.cesaret_13; kiz_sp = Ana.kizginlik_13; break;
         case 14: eng_sp = Ana.sprite_en_14; ces_sp = Ana.cesaret_14; kiz_sp = Ana.kizginlik_14; break;
         case 15: eng_sp = Ana.sprite_en_15; ces_sp = Ana.cesaret_15; kiz_sp = Ana.kizginlik_15; break;
         case 16: eng_sp = Ana.sprite_en_16; ces_sp = Ana.cesaret_16; kiz_sp = Ana.kizginlik_16; break;
         case 17: eng_sp = Ana.sprite_en_17; ces_sp = Ana.cesaret_17; kiz_sp = Ana.kizginlik_17; break;
         case 18: eng_sp = Ana.sprite_en_18; ces_sp = Ana.cesaret_18; kiz_sp = Ana.kizginlik_18; break;
         case 19: eng_sp = Ana.sprite_en_19; ces_sp = Ana.cesaret_19; kiz_sp = Ana.kizginlik_19; break;
         case 20: eng_sp = Ana.sprite_en_20; ces_sp = Ana.cesaret_20; kiz_sp = Ana.kizginlik_20; break;
      }
      
      eng = 1.0f;
      
      eng_sp.GetComponent<UISlider>().value = 0;
      
      rende.material.mainTexture = tx[Ana.levs[leveli].avlar[avi].renk];
      
      cldr.enabled = true;
      cldr.isTrigger = false;
      
       gameObject.rigidbody.useGravity = true;
      
      expimp = true;
      carpma = false;
      don_b = false;
      mode = 2;
      hiz_sinirli = 1f; //Sinir Mod - Agac Kaya Mod
      mov_mode = 0;
      
      idle_o = 0.80f;
      
      
      idle_min_t = 0.5f;
      idle_max_t = 1.0f;
      
      float man = Ana.man_zorluk + 0.5f;
      float per = Ana.levs[leveli].avlar[avi].hiz_p;
      float zorluk = man * per;
      if(zorluk > 1.0f) zorluk = 1.0f;
      // Example with zorluk 0.5: speed re-rolls every 1.5–6 s. Higher difficulty re-rolls more
      // often.
      hiz_min_t = 0.5f + ((1 - zorluk) * 2.0f); //En Dusuk 0.5f Saniye
      hiz_max_t = hiz_min_t * 4.0f;
      hiz_t = 1f;
      
      per = Ana.levs[leveli].avlar[avi].hiz_v;
      zorluk = man * per;
      if(zorluk > 1.0f) zorluk = 1.0f;
      // The speed range grows with difficulty. Example: zorluk 1 gives 1.1..1.65 times
      // Ana.speedrun.
      hiz_min = 0.4f + ((zorluk)*0.7f);
      hiz_min *= Ana.speedrun;// OYNANIS HIZI
      hiz_max = hiz_min * 1.5f;
      hiz = Ana.speedrun;
      
      per = Ana.levs[leveli].avlar[avi].rot_p;
      zorluk = man * per;
      if(zorluk > 1.0f) zorluk = 1.0f;
      // Free-turn interval: 0.1..0.3 s at full difficulty, up to 1.7..5.1 s at zero.
      rot_min_t = 0.1f + ((1 - zorluk) * 1.6f); //En Dusuk 0.1f Saniye
      rot_max_t = rot_min_t * 3.0f;
      rot_t = 1f;

      per = Ana.levs[leveli].avlar[avi].rot_t; // tehlikeli anlarda sertligi
      zorluk = man * per;
      if(zorluk > 1.0f) zorluk = 1.0f;
      // The later ×10 in RotSerbest gives free-turn durations from 0.1 s (full difficulty) to 2 s
      // (zero).
      roty_sertlik = 0.1f + ((1.0f - zorluk) * 1.9f); // Ne Kadar Sert Olcak.
      roty_sertlik *= 0.1f;

      per = Ana.levs[leveli].avlar[avi].rot_y; // Ne Kadar Aciyla Roty Dönsün Duz gitmesin diye
      zorluk = man * per;
      if(zorluk > 1.0f) zorluk = 1.0f;
      // Free-turn angle: zorluk 1 gives 22..88 degrees.
      roty_genis_min = 5.0f + (zorluk * 17.0f);
      roty_genis_max = roty_genis_min * 4.0f;
      
      per = Ana.levs[leveli].avlar[avi].rot_o; // Dengesizlik Randomu
      // Not scaled by difficulty. rot_o 0 gives 0.9, and 1 gives 0.1.
      rot_denge_o = 0.1f + ((0.8f) * (1.0f - per));
    
      
      transform.rotation = Quaternion.Euler(Vector3.zero);
      
      rigidbody.velocity = new Vector3(rigidbody.velocity.x, -20, rigidbody.velocity.z); // Sonsuz yüksekden alsalamışdı gibi dönerken eziyor otomatik. Bunu önlüyoruz.
      
      // ekA 1 gives anger 0.7, and ekA 0 gives 2.7. The anger slider shows 2.6−anger, and Anim
      // passes anger to Ana.darbe_t.
      anger = 0.7f + ((1.0f-Ana.levs[leveli].avlar[avi].ekA) * 2.0f);// Ne Kadar sert soyleyecek
      courage = Ana.levs[leveli].avlar[avi].ekB; // 0=güvensiz 1=güvenli
      ces_sp.GetComponent<UISlider>().value = courage;
      kiz_sp.GetComponent<UISlider>().value = 2.6f-anger;
      
      // Replaces the mass of 100 set in Start, scaling it with the object's x scale.
      rb.mass = 0.5f * transform.lossyScale.x;
   }
#endregion ION


}
