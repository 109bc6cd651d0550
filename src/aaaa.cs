/*
 * Runs the player body each frame. Update reads keys, on-screen control flags and device tilt in
 * Multi, moves the body forward by hiz, keeps it inside a square of half-width Ana.THLIMB, damps
 * its rigidbody and limits its tilt in Duzeltme, applies hits from an attacker in Saldiri and
 * places the aiming sprite in Nisan. LateUpdate copies the joystick angles in Ana onto the body
 * and the skin child object. FixedUpdate adds upward impulses while "z" or Ana.ctrl_uc_b is held.
 * Most state is shared through static fields on Ana; m_aaaa holds the current animation mode that
 * the handlers test and change.
 */
using UnityEngine;

public class aaaa : MonoBehaviour {

	private const float HIZ = 4f;
	private const float HIZRUN = 26f;
	private const float DONUSHIZI = 0.1f;
	private const float ACI = 2.5f;
	private const float BOYUNOYNATACI = 30f;
	private const float BASOYNATACI = 20f;
	private const float BASOYNATHIZ = 4f;
	
	private float aci;
	private float c;
	private float yon;
	
	private int came;

	/// <summary>
	/// Frame counter for the music/wind switch in Multi; once it passes 60, the sound state is
	/// checked again and the counter goes back to zero.
	/// </summary>
	private int wind_c;
	
	
	
	private Camera cam1, cam2, cam3, cam4;		// birinci, içeriden zoom, dışarıdan takip, dışaradan uzak 4.kam

	/// <summary>
	/// Distance per second that Pozisyon moves the body along its forward axis, before the select_i
	/// multiplier; the input handlers set it each frame to Ana.speed, Ana.speedrun or a reduced
	/// value.
	/// </summary>
	public float hiz;
	private float basoynat;
	private bool basoynatyon;
	/// <summary>
	/// Frames counted in the current short fps window; PerformansOlcer closes the window once this
	/// passes 0.5 / deltaTime.
	/// </summary>
	private float c_fizikivme;
	/// <summary>
	/// total/totalc are the summed frame time and frame count of the short window; totalt/totaltc
	/// hold the same for the ten-second window.
	/// </summary>
	private float total;
	private float totalc;
	private float totalt;
	private float totaltc;
	private float fps_cc = 0f;
	private string fps;
	private string fpst;
	
	private bool donusdevamediyor;
	
	private bool wPress;
	private bool aPress;
	private bool sPress;
	private bool dPress;
	private bool cPress;
	
	private float h;		// screen height
	private float w;		// screen width
	
	Rect wRect;
	Rect aRect;
	Rect sRect;
	Rect dRect;
	Rect cRect;

	GameObject[] allobject ;
	GameObject[] allObjects ;
	float totalPoly ;
	int totalVertex;
	string str1;

	/// <summary>
	/// Seconds gathered since the last damping step in Duzeltme; damping runs once this passes
	/// 0.052.
	/// </summary>
	float iv=0;
	/// <summary>
	/// Tilt x reading from the previous frame, used to tell whether the tilt is growing or
	/// shrinking.
	/// </summary>
	float accelX_z=0;
	float accelX_t=0;
	
	GameObject rdr;
	
	/// <summary>
	/// While positive, Update lowers this by 5 per frame and skips input and movement, so 100 lasts
	/// 20 frames; Imp sets it to zero.
	/// </summary>
	int donkal_c = 0;
	
	int cam_m;
	
	/// <summary>
	/// Cooldown in seconds between shots; BtZehir sets it to 1.05 and Update counts it down.
	/// </summary>
	float zehir_t;
	
	bool right_b;
	bool left_b;
	bool shark_yedi_b;
	float shark_yedi_c;
	/// <summary>
	/// Pose that LateUpdate writes back every frame while shark_yedi is set, which holds the body
	/// in place.
	/// </summary>
	Vector3 sonpos;
	Quaternion sonrot;
	bool shark_yedi;
	bool sinek_b;
	
	Renderer rende;
	
	float cam_c;
	/// <summary>
	/// Yaw in degrees after the last SagaSola call; Pozisyon copies it into yon.
	/// </summary>
	float y_aci;
	
	/// <summary>
	/// Set while touching a collider whose name starts with "ka" or "od"; Update clears it after
	/// 0.5 s of unscaled time and OnCollisionExit clears it at once.
	/// </summary>
	public bool col_stay_b;
	

	/// <summary>
	/// Finds scene objects by name, so every name must exist in the scene; later code uses these
	/// references without null checks. Ana.go_zehir gets the first projectile object.
	/// </summary>
	void Start () {
		cx0=GameObject.Find("cubex0");
		cx1=GameObject.Find("cubex1");
		z=GameObject.Find("czehir1");
		z2=GameObject.Find("czehir2");
		z3=GameObject.Find("czehir3");
		Ana.go_zehir=z;
		
		h = Screen.height;
		w = Screen.width;
		
		rdr=GameObject.Find("aaaardr");
		
		skin = GameObject.Find("EAGLEX");
		rende = gameObject.GetComponentInChildren<Renderer>();
		
		// The particle system is looked up with a string type name, so the cast fails if that
		// object has no ParticleSystem.
		deathExp_ps=(ParticleSystem) GameObject.Find("deathExplosion").GetComponent("ParticleSystem") ;
	}
	
	/// <summary>
	/// col_stay_t counts time while col_stay_b is set; col_stay_tb is true only on the frame that
	/// timer runs out.
	/// </summary>
	float col_stay_t;
	bool col_stay_tb;
	GameObject cx0;
	GameObject cx1;
	GameObject z;
	GameObject skin;
	GameObject z2;
	GameObject z3;
	
	void Update () {
		if(!Ana.game_b) return;
		if(col_stay_b) {
			col_stay_t+=Time.unscaledDeltaTime;
			if(col_stay_t>0.5f) {
				col_stay_t=0f;
				col_stay_b=false;
				col_stay_tb=true;
			} else {
				col_stay_tb=false;
			}
		}
		
		// Padding with "0000" keeps Substring from throwing on short strings or on the null fps
		// strings before the first measurement. Example: fps "59.88" and fpst "60.1" give
		// "59x60.10".
		string _fps=fps+"0000";
		string _fpst=fpst+"0000";
		string _fpsd = _fps.Substring(0,2) + "x" + _fpst.Substring(0,4);
		if(Ana.fps_label != null) Ana.fps_label.text = _fpsd+"-"+SystemInfo.processorType;
	
		
		if(zehir_t>0) zehir_t-=Time.deltaTime;
		
		if(Ana.snake_die) rende.enabled=false;
		
		PerformansOlcer();
		// During the donkal_c countdown only position limits and damping run; Multi and all
		// movement are skipped.
		if(donkal_c>0) {
			donkal_c-=5;
			Ana.yilandur=true;
			Duzeltme();
			return;
		} else {
			Ana.yilandur=false;
			Multi();
		}
		
		// right_b and left_b come from the BtRightx/BtLeftx press handlers and stay set until the
		// matching release handler runs.
		if(right_b) BtRight();
		if(left_b) BtLeft();
		Pozisyon();
		Duzeltme();
		Saldiri();
		Nisan();
	}

	/// <summary>
	/// Outside gameplay, the fps totals are cleared so the first window after play resumes does not
	/// include paused time.
	/// </summary>
	void LateUpdate() {
		if(!Ana.game_b) {
			// eğer bu satır olmaz ise ölünce yavaş yavaş kayarak ilerliyordu
			rigidbody.velocity = Vector3.zero;
			rigidbody.angularVelocity=Vector3.zero;
			totalc=0f;
			total=0f;
			totaltc=0f;
			totalt=0f;
			return;
		}
		Ana.visible_yuruyen_c=0f;
    	
    	
		if(shark_yedi) {			// köpekbalığı tarafından yenilince
			transform.position = sonpos;
			transform.rotation = sonrot;
		}
		
		// Maps yuruuc_m to a mode when no special animation is running: 1 becomes 13 and 2 becomes
		// 14.
		if(!Ana.ozelanim_b) {
			if(yuruuc_m==1) Ana.m_aaaa = 13;
			else if(yuruuc_m==2) Ana.m_aaaa = 14;
		}
	
		// Skin roll follows -joy_y and body pitch follows joy_x, with the current yaw and roll of
		// the body kept.
		skin.transform.localRotation=Quaternion.Euler(0f,0f,-Ana.joy_y);
		transform.rotation=Quaternion.Euler(Ana.joy_x,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z);
    	
    	float _h;
    	// Below 0.5 units above the terrain the roll is not straightened back.
    	_h=transform.position.y-Ana.TerH(transform.position.x,transform.position.z);
    	if(_h<0.5f) return;
		float _z = Ana.Aci180(skin.transform.localRotation.eulerAngles.z);
		if(_z < -2f) {
			skin.transform.Rotate(0f,0f,(_z + 2f) / 10.0f * -1f);
			Ana.joy_y = -1 * Ana.Aci180(skin.transform.localRotation.eulerAngles.z);
			Ana.joy_go.transform.rotation = Quaternion.Euler(Ana.joy_go.transform.rotation.eulerAngles.x,Ana.joy_go.transform.rotation.eulerAngles.y,Ana.joy_y);
		} else if(_z > 2f) {
			skin.transform.Rotate(0f,0f,(_z - 2f) / 10.0f * -1f);
			Ana.joy_y = -1 * Ana.Aci180(skin.transform.localRotation.eulerAngles.z);
			Ana.joy_go.transform.rotation = Quaternion.Euler(Ana.joy_go.transform.rotation.eulerAngles.x,Ana.joy_go.transform.rotation.eulerAngles.y,Ana.joy_y);
		}
		
		
	}
	
	/// <summary>
	/// While an attack is active, darbe_c counts up until it passes darbe_t. After 0.35 s the
	/// knock-back impulse, the particle burst and an energy loss of 0.05 fire together. deathExp_pp
	/// lets this happen once per hit: it is set only while darbe_c is at or under 0.35 and cleared
	/// when the hit fires.
	/// </summary>
	void Saldiri() {		// rakipler size saldırır
		if(Ana.saldiri_var_b) {
			Ana.darbe_c += Time.deltaTime;
			if(Ana.darbe_c > Ana.darbe_t) {
				Ana.saldiri_var_b=false;
			}
			if(Ana.darbe_c > 0.35f) {
				if(!deathExp_ps.isPlaying && deathExp_pp) {
					Ana.aaaa.rigidbody.AddForce(Ana.darbe_kuvvet,ForceMode.Impulse);
					deathExp_pp = false;
					deathExp_ps.Play();
					Ana.EnerjiAzalt(0.05f);
				}
			} else deathExp_pp=true;
			return;
		}
	}
	
	/// <summary>
	/// Reports the average fps as 1 / mean frame time over two windows. The short window closes
	/// after about half a second of frames: at 0.02 s per frame it closes on the 26th frame, since
	/// 26 &gt; 25. The long window closes after 10 s.
	/// </summary>
	void PerformansOlcer() {
		float f = Time.deltaTime;
		total += f;
		totalc++;
		totalt += f;
		totaltc++;
		
		if(++c_fizikivme > ( 0.5 / Time.deltaTime )) {
			c_fizikivme = 0;
			fps = ( 1f / ( total / totalc ) ).ToString();
			total = 0f;
			totalc = 0f;
		}
		fps_cc += Time.deltaTime;
		if(fps_cc > 10f) {
			fps_cc = 0f;
			fpst = ( 1f / ( totalt / totaltc ) ).ToString();
			totalt = 0f;
			totaltc = 0f;
		}
	}

	/// <summary>
	/// Keeps x and z within ±Ana.THLIMB, then every 0.052 s damps spin by 0.7. A rising body loses
	/// 20% of its velocity. Otherwise horizontal velocity is cut to 40% and vertical velocity to
	/// 99%, so falling is barely slowed.
	/// </summary>
	void Duzeltme() {
		
		if(transform.position.x > Ana.THLIMB) transform.position = new Vector3(Ana.THLIMB,transform.position.y,transform.position.z);
		if(transform.position.x < -Ana.THLIMB) transform.position = new Vector3(-Ana.THLIMB,transform.position.y,transform.position.z);
		if(transform.position.z > Ana.THLIMB) transform.position = new Vector3(transform.position.x,transform.position.y,Ana.THLIMB);
		if(transform.position.z < -Ana.THLIMB) transform.position = new Vector3(transform.position.x,transform.position.y,-Ana.THLIMB);
		
		iv += Time.deltaTime;
		
		if(iv > 0.052f ) {
			iv = 0f;
			rigidbody.angularVelocity*=0.70f;
			
			if(rigidbody.velocity.y > 0f) {
				rigidbody.velocity *= 0.8f;
			} else {
				rigidbody.velocity = new Vector3(rigidbody.velocity.x*0.4f,rigidbody.velocity.y*0.99f,rigidbody.velocity.z*0.4f);
			}
		}
							
		float x = transform.rotation.eulerAngles.x;
		float z = transform.rotation.eulerAngles.z;
		
		// Euler angles come in 0..360; shifting them to -180..180 (350 becomes -10) lets the
		// limits below work on signed values.
		if( x > 180 ) x = x-360f;
		if( z > 180 ) z = z-360f;
		
		float ax = 60.0f;	// x θ가를 제한
		float az = 89f;		// z θ가를 제한
		float pb = 0.5f;	// 뒤집어질때 돌려줌
		
		// Roll is always removed entirely. Pitch beyond ±60 is nudged back by 0.5 degrees per
		// call, and pitch beyond ±89 is turned back by 89 at once.
		if( z != 0 ) transform.Rotate(0,0,-z);
		if(x > ax) transform.Rotate(-pb,0,0);			// backa_ku
		if(x < -ax) transform.Rotate(-(-pb/1),0,0);		// backa_ku
		if(x > az) transform.Rotate(-az,0,0);			// ileri_ku
		if(x < -az) transform.Rotate(-(-az/1),0,0);		// ileri_ku
	}
	
	/// <summary>
	/// Scales the turn to the frame time against a 60 fps frame and then by 0.7. At 30 fps a turn
	/// of 2.5 becomes 2.5 × 2 × 0.7 = 3.5 degrees of yaw. Any non-zero turn sets
	/// Ana.aaaa_donuyor_b, which Multi clears at the start of each frame.
	/// </summary>
	void SagaSola(float a) {

		if(a != 0.0f) {
    		Ana.aaaa_donuyor_b = true;
		}
		float b=Time.deltaTime/0.01666f;
		a *= b;
		a *= 0.7f;
		transform.Rotate(0,a,0);
		y_aci = transform.rotation.eulerAngles.y;
	}
	
	/// <summary>
	/// Moves the transform directly along local forward by deltaTime × hiz. select_i 2 or 3 scales
	/// this by 1.4 and select_i 1 by 1.24; e.g. hiz 4, a 0.02 s frame and select_i 1 give 0.0992.
	/// </summary>
	void Pozisyon() {
		float hiz = this.hiz;
		yon = y_aci;
		float f = Time.deltaTime * hiz;
		if(Ana.select_i == 3) { f *= 1.4f; }
		else if(Ana.select_i == 2) { f *= 1.4f; }
		else if(Ana.select_i == 1) { f *= 1.24f; }
		Vector3 v=transform.position + transform.TransformDirection(Vector3.forward * f);
		transform.position = v;
	}

	/// <summary>
	/// Press and release handlers that only set the flags Update reads, so a turn continues every
	/// frame until release.
	/// </summary>
	void BtRightx() {
		right_b=true;
	}
	void BtRightn() {
		right_b=false;
	}
	void BtLeftx() {
		left_b=true;
	}
	void BtLeftn() {
		left_b=false;
	}
	
	void BtRight() {
		SagaSola(2.5f);
	}
	
	void BtLeft() {
		SagaSola(-2.5f);
	}
	
	/// <summary>
	/// Mode 5 blocks running. In mode 55 only the speed changes. From modes 12, 13 or 14, yuruuc_m
	/// becomes 2 so LateUpdate switches to mode 14; from any other mode, mode 2 is set. mb_aaaa = 1
	/// tells BtWalkNot that running is active.
	/// </summary>
	void BtRun() {
		if(Ana.m_aaaa == 5) return;
		hiz = Ana.speedrun;
		if(Ana.m_aaaa == 55) return;
		if(Ana.m_aaaa == 13 || Ana.m_aaaa == 14 || Ana.m_aaaa == 5 || Ana.m_aaaa == 12) {
			yuruuc_m=2;
		} else Ana.m_aaaa = 2;
		Ana.mb_aaaa = 1;
	}
	
	/// <summary>
	/// Restores Ana.speed when leaving run mode 2 or when in modes 13, 14 or 55; only mode 2 is
	/// reset to 0 and sets Ana.run_b.
	/// </summary>
	void NotRun() {
		if(Ana.m_aaaa == 2) {
			Ana.run_b = true;
			hiz = Ana.speed;
			Ana.m_aaaa = 0;
		}
		if(Ana.m_aaaa == 13 || Ana.m_aaaa == 14) {
			hiz = Ana.speed;
		}
		if(Ana.m_aaaa == 55) {
			hiz = Ana.speed;
		}
	}
	
	void CamDegis() {
	}
	
	/// <summary>
	/// Near the ground (under 0.5) walking uses 30% of speedrun. In the air the body hovers
	/// instead: hiz becomes almost zero, gravity is turned off, vertical velocity is zeroed and
	/// horizontal velocity is cut to 80%.
	/// </summary>
	void BtWalk() {
		if(Ana.m_aaaa == 5) return;
		
		float _h;
    	_h=transform.position.y-Ana.TerH(transform.position.x,transform.position.z);
    	if(_h < 0.5f) {
			hiz = Ana.speedrun*0.3f;
			Ana.m_aaaa = 1;
		} else {
			hiz = 0.0001f;
			Ana.m_aaaa = 13;					// yürüme
			yuruuc_m=1;
			rigidbody.useGravity = false;
			rigidbody.velocity = new Vector3(rigidbody.velocity.x*0.8f,0f,rigidbody.velocity.z*0.8f);
		}
	}
	
	/// <summary>
	/// Multi calls this on every frame without walk input, so gravity comes back as soon as the
	/// input is released.
	/// </summary>
	void BtWalkNot() {
		rigidbody.useGravity = true;
		if(Ana.m_aaaa == 1) { 
			hiz = Ana.speed;
			Ana.m_aaaa = 0;
		}
		if(Ana.m_aaaa == 13 || Ana.m_aaaa == 14) {
			if(Ana.mb_aaaa == 0) { hiz = Ana.speed; }	// sola ve sağa dönerken 1.run hız verilmesin
		}
	}
	
	
	/// <summary>
	/// Runs from FixedUpdate. It first gives Prey a chance to start a chase, and gives no lift
	/// above y = 100. pf is divided by the step time against 0.033333; with a 0.02 s step and pf 1,
	/// the upward impulse is 50 × 1.667 ≈ 83.3.
	/// </summary>
	void BtZip() {
		Ana.zzaman-=Time.deltaTime;
		if(Ana.zzaman <= 0f) Ana.zzaman = 0f;
			
	
		
		float _h;
    	_h=transform.position.y-Ana.TerH(transform.position.x,transform.position.z);
    	Prey();
		if(transform.position.y > 100f) return;
		float pf = 1f;
		if(Ana.select_i == 3) { pf = 1.4f; }
		else if(Ana.select_i == 2) { pf = 1.24f; }
		else if(Ana.select_i == 1) { pf = 1.24f; }
		float deltaTime = Time.deltaTime / 0.033333f;
		pf /= deltaTime;
		rigidbody.AddForce(Vector3.up*50f*pf,ForceMode.Impulse);
	}

	void FixedUpdate() {
		if(Ana.ctrl_uc_b || Input.GetKey("z") ) BtZip();
	}



	/// <summary>
	/// Needs a finished cooldown and at least one charge. It uses one charge and sends "Imp" to
	/// each projectile object that is launched; select_i above 1 adds a second and above 2 a third.
	/// Each projectile is placed 0.8 ahead of Ana.aaaaBas, with the side ones offset 0.4 right or
	/// left.
	/// </summary>
	void BtZehir() {
		if(zehir_t>0) return;
		if(Ana.zehir_sayisi == 0) return;
		Ana.zehir_sayisi-=1;
		zehir_t=1.05f;
		Ana.as_dustu.Play ();
		Ana.pss.Play();
		Ana.pss2.Play();
		if(Ana.select_i > 1) { Ana.pssb.Play(); Ana.pssb2.Play(); }
		if(Ana.select_i > 2) { Ana.pssc.Play(); Ana.pssc2.Play(); }
		
		z.SendMessage("Imp");
		if(Ana.select_i > 1) z2.SendMessage("Imp");
		if(Ana.select_i > 2) z3.SendMessage("Imp");
		
		Ana.aaaaBas.transform.rotation = Quaternion.Euler(Ana.aaaaBas.transform.rotation.eulerAngles.x,
			Ana.aaaaBas.transform.rotation.eulerAngles.y,0f);	// x ve y aynen, z sıfır - bu zıpkın düz gitsin diye
		Transform t=Ana.aaaaBas.transform;
		z.transform.position = t.position + t.transform.TransformDirection
			(Vector3.forward * 0.8f + Vector3.up * 0.1f);
		if(Ana.select_i > 1) {
			z2.transform.position = t.position + t.transform.TransformDirection
				(Vector3.forward * 0.8f + Vector3.right * 0.4f + Vector3.up * 0.1f);
		}
		if(Ana.select_i > 2) {
			z3.transform.position = t.position + t.transform.TransformDirection
				(Vector3.forward * 0.8f + Vector3.right * -0.4f + Vector3.up * 0.1f);
		}
		
		// The head position is added and then subtracted, so this is just the look rotation of the
		// head's local direction forward 3, up 0.1.
		Quaternion rotTo = Quaternion.LookRotation( Ana.aaaaBas.transform.position +
			Ana.aaaaBas.transform.TransformDirection(Vector3.forward * 3f + Vector3.up * 0.1f)
			- Ana.aaaaBas.transform.position );
		
		// Launch speed is 75, or 100 on levels 55 to 59; every projectile gets the same velocity
		// along that direction.
		float vp = 75f;
		if(Ana.lev_i >= 55 && Ana.lev_i <= 59 ) vp = 100f;
		Vector3 vec3 = rotTo * (Vector3.forward * vp);
		
		z.transform.rotation = Quaternion.LookRotation(new Vector3(vec3.x,vec3.y,vec3.z));
		z.rigidbody.velocity = vec3;
		if(Ana.select_i > 1) {
			z2.transform.rotation = Quaternion.LookRotation(new Vector3(vec3.x,vec3.y,vec3.z));
			z2.rigidbody.velocity = vec3;
		}
		if(Ana.select_i > 2) {
			z3.transform.rotation = Quaternion.LookRotation(new Vector3(vec3.x,vec3.y,vec3.z));
			z3.rigidbody.velocity = vec3;
		}

		// zehir_isabet_c is zeroed only if the previous shot left zehir_isabet_b unset; the flag
		// is then cleared for this shot.
		Ana.zehir_t = 0;
		if(!Ana.zehir_isabet_b) Ana.zehir_isabet_c = 0;
		Ana.zehir_isabet_b = false;
    }
    
    /// <summary>
    /// Latch for Saldiri so the knock-back of one hit fires once.
    /// </summary>
    bool deathExp_pp;
    
    public ParticleSystem deathExp_ps;
    
	/// <summary>
	/// Ana.zebra_var is used up on each call, even when nothing follows. A chase (mode 55) starts
	/// only when an attacker exists, either during an attack older than 0.45 s or with zebra_var
	/// set; that attacker becomes Ana.prey_go.
	/// </summary>
	void Prey() {
		if(Ana.m_aaaa == 55) return;
		
		if(Ana.dusus_b) return;
		if(Ana.saldiri_var_b && Ana.darbe_c<0.45f) return;
	
    	bool _zebra_var=Ana.zebra_var;
		Ana.zebra_var=false;
		if(Ana.saldiri_var_b || _zebra_var) {

			if(Ana.saldiran_go != null) {
		 		Ana.m_aaaa = 55;
		 		Ana.ozelanim_b=true;
		 		Ana.prey_go = Ana.saldiran_go;
		 	}
		}
    
 	}
 	
 	/// <summary>
 	/// 0 on the ground, 1 while hovering or lifting, 2 otherwise. Multi sets 2 first each frame,
 	/// then its handlers and the ground test override it, so the order of those calls decides the
 	/// value.
 	/// </summary>
 	int yuruuc_m;
 	
	/// <summary>
	/// A chase held more than 4.5 above the terrain is released: the prey moves to preyToDie_go and
	/// mode 13 is set. Otherwise the attack saves the current mode in z_anim and enters mode 5.
	/// Since mode 5 returns early, holding the attack input does not restart it.
	/// </summary>
	void BtAttack() {
		
		if(Ana.m_aaaa == 55 && Ana.prey_go != null) {						// leoparın yanında direk giderse kovalamayı bitirsin
			float _h;
			_h=transform.position.y-Ana.TerH(transform.position.x,transform.position.z);
			if(_h>4.5f) {
				Ana.preyToDie_go=Ana.prey_go;
				Ana.prey_go=null;
				Ana.m_aaaa = 13;
				Ana.ozelanim_b=false;
			}
		}
		
		if(Ana.m_aaaa == 5) return;
		
		Ana.z_anim = Ana.m_aaaa;		// attack öncesi bir önceki animasyonun kaydedilmesi
		Ana.ozelanim_b=true;
		Ana.m_aaaa = 5;
		
		if(Ana.saldiri_var_b && Ana.darbe_c<0.45f) return;
		if(!Ana.as_attack1.isPlaying) Ana.as_attack1.Play();
		
		bool _zebra_var=Ana.zebra_var;
		Ana.zebra_var=false;
		if(Ana.saldiri_var_b || _zebra_var) {

			if(Ana.saldiran_go != null) {
		 		// Pushes the attacker up and forward with 300 each. It is sent SnakeBite damage of
		 		// 0.1 to 0.4 by select_i only when the blood effect is idle; if the effect is
		 		// still playing, the method returns before the attack sound.
		 		Ana.saldiran_go.rigidbody.AddForce(Vector3.up*300f+
		        			transform.TransformDirection (Vector3.forward*300f));
		 		if(!Ana.bloodEff_ps.isPlaying) {
		 			Ana.bloodEff_ps.Play();
		 			float db = 0.1f;
					if(Ana.select_i == 3) { db = 0.4f; }
					else if(Ana.select_i == 2) { db = 0.3f; }
					else if(Ana.select_i == 1) { db = 0.2f; }
		 			Ana.saldiran_go.SendMessage("SnakeBite",db);
		 		} else {
		 			return;
		 		}
		 	}
		}
		
		Ana.as_attack1.Play();
		Ana.m_aaaa = 5;
	}
	
	/// <summary>
	/// Holding the fps input also runs BtRun, so it always implies running.
	/// </summary>
	void BtFps() {
		Ana.fps_b = true;
		BtRun();
	}
	
	void BtNotFps() {
		Ana.fps_b = false;
	}
	
	/// <summary>
	/// Reads all input for the frame. The turning flag, yuruuc_m and mb_aaaa are reset to defaults
	/// first so the handlers below can set them again.
	/// </summary>
	void Multi() {
		Ana.aaaa_donuyor_b = false;
		yuruuc_m=2;
		Ana.mb_aaaa = 0;
		
		if(Input.accelerationEventCount > 0 ) {
			Vector3 accl = Input.acceleration;
			float accX=accl.x;
			// Steers only when the absolute tilt has not dropped by more than 0.03, so tilting
			// back toward level does not turn the body. With set_sensor 0.25, a tilt x of 0.3
			// gives 6 × 0.75 = 4.5, which is cut to 4 and then gives 1.6.
			float accXFark=Mathf.Abs(accX)-Mathf.Abs(accelX_z);
			accelX_z=accX;
			if(accXFark > -0.03f) {
				float ilB = accX * BASOYNATACI;
				if(Ana.set_sensor < 0.5f) {
					ilB *= (0.5f + Ana.set_sensor);
				} else {
					ilB *= (Ana.set_sensor / 0.5f);
				}
				// Cutting toward zero gives whole steps, filtering small tilt jitter; step then times 0.4.
				ilB = (int)ilB;
				ilB *= 0.4f;
				SagaSola(ilB);
			}
		}
		
		
		// Each input pair calls exactly one of its two handlers per frame, so releasing an input
		// is handled on the next frame.
		if(Input.GetKey("w") || Ana.ctrl_walk_b) {
			BtWalk();
		}
		else {					
			BtWalkNot();
		}
		
		if (Input.GetKey ("up") || Ana.ctrl_run_b) {
			BtRun ();
		}
		else {
			NotRun();
		}
		
		if(Input.GetKey("f") || Ana.ctrl_fps_b) {
			BtFps();
		} else {
			BtNotFps();
		}
		
		
		if(Ana.ctrl_attack_b || Input.GetKey("x")) {
			BtAttack();
		}
		
		if(Ana.ctrl_uc_b || Input.GetKey("z")) {
			yuruuc_m=1;
		}
		
		if(Ana.ctrl_zehir_b) BtZehir();
		
		
		if(Input.GetKey("right")) BtRight();
		if(Input.GetKey("left")) BtLeft();

		if(Input.GetKey("o")) Ana.dusus_b = true;
		
		// On touching the ground, hover modes 13/14 and chase mode 55 fall back to mode 0 at
		// normal speed, and the joystick object is leveled.
		float px2 = transform.position.y-Ana.TerH(transform.position.x,transform.position.z);
		if( px2 < 0.5f ) {
			yuruuc_m=0;
			if(Ana.m_aaaa == 13 || Ana.m_aaaa == 14) {
				hiz = Ana.speed;
				Ana.m_aaaa = 0; }
			if(Ana.m_aaaa == 55) {
				Ana.ozelanim_b=false;
				hiz = Ana.speed;
				Ana.m_aaaa = 0; }
			Ana.joy_go.transform.rotation = Quaternion.Euler(0f,0f,0f);
		}

		// Both branches share wind_c, so the sound is checked every 61 frames: above 10 over the
		// terrain music pauses and wind plays; lower down this swaps back.
		if(px2 > 10f) {
			if (++wind_c > 60) {
				Debug.Log("sss");
				wind_c = 0;
				if(Ana.as_music.isPlaying) Ana.as_music.Pause();
				if(!Ana.as_wind.isPlaying) Ana.as_wind.Play();
			}
		}
		else {
			if (++wind_c > 60) {
				wind_c = 0;
				if(!Ana.as_music.isPlaying) Ana.as_music.Play();
				if(Ana.as_wind.isPlaying) Ana.as_wind.Pause();
			}
		}
		
		
		
		
	}
	
	
	/// <summary>
	/// Appending "aaa123" gives the name at least six characters, so Substring and the index reads
	/// at 4 and 2 cannot throw. Only names starting "av" are handled. The character codes at
	/// indexes 4 and 2 are compared with fixed values to decide which gorev_m mode a contact counts
	/// toward. Each count checks gorev_c against gorev_h and calls Ana.LevelOk once it is reached.
	/// </summary>
	void OnTriggerEnter(Collider col) {
		if(!Ana.game_b) return;
		string _n=col.name+"aaa123";
		string _n2=_n.Substring(0,4);
		string _n3=_n2.Substring(0,2);
		int _n4=_n[4];
		int _n5=_n[2];
		if(_n3 == "av") {
			if(Ana.gorev_m==0 && _n4 != 54) {
				Ana.gorev_c++;
				if(Ana.gorev_c >= Ana.gorev_h) Ana.LevelOk();
			}
			else if(_n4==52) {
				if(Ana.gorev_m==1) {
					Ana.gorev_c++;
					if(Ana.gorev_c >= Ana.gorev_h) Ana.LevelOk();
				}
			}
			else if(_n4==56) {
				if(Ana.gorev_m==3) {
					Ana.gorev_c++;
					if(Ana.gorev_c >= Ana.gorev_h) Ana.LevelOk();
				}
			}
			else if(_n4==50) {
				if(Ana.gorev_m == 2) {
					Ana.gorev_c++;
					if(Ana.gorev_c >= Ana.gorev_h) Ana.LevelOk();
				}
			}
			else if(_n4==54) {
			}
			
			
			switch(_n5) {
				case 50:
					if(Ana.gorev_m==2) {
					Ana.gorev_c++;
					if(Ana.gorev_c >= Ana.gorev_h) Ana.LevelOk();
				}
				
				break;
					case 52:
					if(Ana.gorev_m==1) {
					Ana.gorev_c++;
					if(Ana.gorev_c >= Ana.gorev_h) Ana.LevelOk();
				}
				
				break;
					case 54:
				break;
					case 56:
					if(Ana.gorev_m==3) {
					Ana.gorev_c++;
					if(Ana.gorev_c >= Ana.gorev_h) Ana.LevelOk();
				}
			break;
					case 68:
				break;
			}
			// The effect and sound play for any "av" contact unless the code at index 4 is 54.
			if(_n4 != 54) {
			Ana.blood_ps.Play(true);
			Ana.as_avyeme.Play();
			}
		}
	}
	
	void OnCollisionEnter(Collision col) {
		if(!Ana.game_b) return;
		// Padding with "aa" lets one-character names pass Substring(0,2).
		string _n=col.collider.name+"aa";
		_n = _n.Substring(0,2);
		if(_n == "ag") {
			//aynen kalsın
		}
		if(_n == "ka") {
			col_stay_b=true;
		}
		if(_n == "od") {
			col_stay_b=true;
		}
		// Passes the collider on to the trigger handler, which still acts only on names starting
		// "av".
		if(_n == "fi") {
			OnTriggerEnter(col.collider);
		}
	}
	
	void OnCollisionStay(Collision col) {
		if(!Ana.game_b) return;
		string _n=col.collider.name+"aa";
		_n = _n.Substring(0,2);
		if(_n == "ag") {
			//aynen kalsın
		}
		if(_n == "ka") {
			col_stay_b=true;
		}
		if(_n == "od") {
			col_stay_b=true;
		}
	}
	
	/// <summary>
	/// Clears the flag on leaving any collider, whatever its name.
	/// </summary>
	void OnCollisionExit(Collision co) {
		col_stay_b=false;
	}
	
	/// <summary>
	/// The aim sprite is shown only while Ana.zehirdevrede_b is false. The ray starts 50 units
	/// ahead of the skin and reaches 70 more. The sprite goes to the hit point, or when nothing is
	/// hit, to the point 70 ahead of the skin.
	/// </summary>
	void Nisan() {
		if(!Ana.zehirdevrede_b) NGUITools.SetActive(Ana.sprite_nisan,true);
		else NGUITools.SetActive(Ana.sprite_nisan,false);
		
		Vector3 fsd = skin.transform.TransformDirection(Vector3.forward * 1000f);
		Ray ray21 = new Ray( skin.transform.position + skin.transform.TransformDirection (Vector3.forward * 50f),fsd);

       	RaycastHit hit;
       	if ( Physics.Raycast(ray21,out hit,70) ) {
       		Vector3 aPos;
       		aPos = Ana.play_cam.WorldToViewportPoint (hit.point);
       		
			// Maps the viewport point into a 1280×720-based space centered on the screen. Width
			// follows the aspect ratio when the screen is wider than 720/1280 (0.5625); otherwise
			// height does. For 800×600, cs is 0.75 and bs is 0.75, giving 1280×960, so viewport
			// (0.75, 0.5) becomes (320, 0).
			float h = Screen.height;
			float w = Screen.width;
			float cs = h/w;
			float bs, as_;
			as_ = 0.5625f;
			bs = as_ / cs;
			if(cs <= as_) {
				w = 1280*bs;
				h = 720;
			}
			else {
				h = 720*(1f/bs);
				w = 1280;
			}
			
			aPos.x *= w;
			aPos.x -= w/2f;
			aPos.y *= h;
			aPos.y -= h/2f;
       		Ana.sprite_nisan.transform.localPosition = aPos;
       		}
		else {
			Vector3 fsd2 = skin.transform.position + skin.transform.TransformDirection(Vector3.forward * 70f);
		
			Vector3 aPos;
       		aPos = Ana.play_cam.WorldToViewportPoint (fsd2);
			float h = Screen.height;
			float w = Screen.width;
			float cs = h/w;
			float bs, as_;
			as_ = 0.5625f;
			bs = as_ / cs;
			if(cs <= as_) {
				w = 1280*bs;
				h = 720;
			}
			else {
				h = 720*(1f/bs);
				w = 1280;
			}
			
			aPos.x *= w;
			aPos.x -= w/2f;
			aPos.y *= h;
			aPos.y -= h/2f;
       		Ana.sprite_nisan.transform.localPosition = aPos;
		}
	}
	
	/// <summary>
	/// Clears the eaten and countdown states and stops forward motion; hiz stays 0 until an input
	/// handler sets it again.
	/// </summary>
	void Imp() {
		shark_yedi=false;
		donkal_c=0;
		hiz=0f;
		sinek_b=false;
		Ana.snake_die = false;
	}
}
