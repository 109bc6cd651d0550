/*
 * Drives one roaming agent each frame. Update first shows its bars and freezes the body while it
 * is off screen. It then sorts the distance to Ana.yilannokta into mode_yilana, and in mode 2 runs
 * RotKontrol to choose heading commands, which Rot plays out over time, and MovCtrl to choose a
 * movement kind, which Mov applies. Anim, Duzeltme and Au then follow. Imp sets up every per-spawn
 * parameter and UI reference from Ana.levs, and Exp parks the agent. Attacks and hits are
 * coordinated through static fields on Ana such as saldiri_var_b, saldiran_go and the darbe
 * values.
 */
using UnityEngine;

public class dog_sc : MonoBehaviour {

	/// <summary>
	/// Look-ahead distance for the water check in RotKontrol and for the heading search after water
	/// is found.
	/// </summary>
	private const float LIM_SU 		= 20.0f;
	/// <summary>
	/// Shorter look-ahead that MovCtrl uses for both its bounds check and its water check.
	/// </summary>
	private const float LIM_SU_RED 	= 15.0f;
	/// <summary>
	/// Look-ahead used when the agent is already past Ana.TH, to find a heading whose point 9 units
	/// ahead is back inside the bounds.
	/// </summary>
	private const float LIM_SINIR	= 9.0f;

	/// <summary>
	/// Length of the forward raycast used to detect obstacles.
	/// </summary>
	private const float AGAC_MESAFE	= 5.0f;

	/// <summary>
	/// True while a turn is being played out by Rot.
	/// </summary>
	bool rot_sureci_b;
	
	/// <summary>
	/// Set by the RotEmirVer methods. Rot consumes it on the next frame in which no turn is
	/// running.
	/// </summary>
	bool rot_emir_b;

	/// <summary>
	/// Signed yaw change to apply for the current turn, relative to the heading when it was
	/// ordered. rot_hedef_t is the number of seconds to spread it over.
	/// </summary>
	float rot_nihai_y;
	float rot_hedef_t;
	
	/// <summary>
	/// rot_dy is this frame's yaw step; rot_top_y is the yaw already applied in the current turn.
	/// </summary>
	float rot_dy;
	float rot_top_y;
	

	/// <summary>
	/// 0 moves at hiz, 1 moves at hiz_sinirli, 2 stands still, and 3 stands still while the attack
	/// animations play.
	/// </summary>
	int mov_mode;
	
	
	
	/// <summary>
	/// idle_o is the value passed to Ana.Sans when choosing to stay idle or go idle. idle_c and
	/// idle_t are the idle timer and its threshold.
	/// </summary>
	float idle_o;
	float idle_min_t;
	float idle_max_t;
	float idle_t;
	float idle_c;
	
	/// <summary>
	/// Forward speed in units per second, re-drawn between hiz_min and hiz_max whenever hiz_c
	/// passes hiz_t.
	/// </summary>
	float hiz;
	float hiz_c;
	float hiz_t;
	float hiz_min;
	float hiz_max;
	float hiz_min_t;
	float hiz_max_t;
	
	/// <summary>
	/// Speed used during the half-second slowdown after a collision (mov_mode 1).
	/// </summary>
	float hiz_sinirli;
	
	
	/// <summary>
	/// Timer and threshold for free wandering turns in RotSerbest. Other code raises or resets
	/// rot_t to delay or hasten the next turn.
	/// </summary>
	float rot_t;
	float rot_c;
	float rot_min_t;
	float rot_max_t;
	float rot_denge_o;
	

	
	/// <summary>
	/// roty_sertlik times 10 is the duration of a free turn; roty_genis_min and roty_genis_max
	/// bound its angle in degrees.
	/// </summary>
	float roty_sertlik;
	float roty_genis_min;
	float roty_genis_max;
	
	private Renderer rende;
	
	/// <summary>
	/// While false, Update does nothing. Exp clears it and Imp sets it again.
	/// </summary>
	public bool expimp;
	
	
	
	
	//bakýþ ve takip
	float bk_c 	 = 0;
	/// <summary>
	/// bk holds off RotKontrol for bk_t seconds after a command, so one turn is not overwritten by
	/// the next frame's decision.
	/// </summary>
	float bk_t 	 = 0;
	bool bk = false;
	
	//Degiskenler
	public Rigidbody rb;
	/// <summary>
	/// Textures indexed by the level data's renk value in Imp.
	/// </summary>
	public Texture[] tx;
	private Collider cldr;
	/// <summary>
	/// 1 when nearer than Ana.yakin_mesa, 2 when nearer than Ana.kova_mesa, 3 when beyond
	/// Ana.uzak_mesa, and 0 otherwise.
	/// </summary>
	int mode_yilana;
	Vector3 pos;
	/// <summary>
	/// True while frozen by Don. Only DonCoz clears it, once the renderer is visible again.
	/// </summary>
	bool don_b;
	/// <summary>
	/// 0 means stopped (death animation, then Exp), 1 means idle, and 2 means moving.
	/// </summary>
	int mode;
	/// <summary>
	/// Set by OnCollisionEnter and cleared by RotKontrol once it has turned away.
	/// </summary>
	bool carpma;
	float c_don 		= 0;
	bool yavaslatma_b;
	float yavaslatma_c;
	/// <summary>
	/// Set on some collisions. Update consumes it in mode 2 with an upward and backward push.
	/// </summary>
	bool carpzip;
	public bool sleep;
	//Ses-
	AudioSource as_1;
	AudioSource as_2;
	float c_au = 0;
	float t_au = 0;
	
	/// <summary>
	/// Animation clip names. an4/an5 and an6/an7 hold the same clip but are set to their speeds
	/// separately.
	/// </summary>
	string an0;
	string an1;
	string an2;
	string an3;
	string an4;
	string an5;
	string an6;
	string an7;
	string an8;
	string an9;
	
	//saldýrý
	bool saldiri_b;
	/// <summary>
	/// hit_b plays the hit clip for 0.5 s after a bite, measured by hit_c.
	/// </summary>
	bool hit_b;
	float saldiri_c;
	float saldiri_t;
	float hit_c;
	/// <summary>
	/// Which of the three attack clips plays next (0 to 2).
	/// </summary>
	int saldiri_anim;
	
	//bar araclari
    private UISprite eng_sp;
    /// <summary>
    /// These sprites, together with eng_sp, are assigned only in Imp, so Imp must run before EngBar
    /// or SnakeBite use them.
    /// </summary>
    private UISprite ces_sp;
    private UISprite kiz_sp;
	
	//bar
	float eng;
	/// <summary>
	/// eng starts at 1 in Imp and bites lower it. anger is 0.7 to 2.7 from ekA, and courage is ekB.
	/// </summary>
	float anger;
	float courage;
	
	//Baþlama
	void Start () {
		// Caches components and sets clip speeds. The object needs at least two AudioSource
		// components, because both indexes 0 and 1 are read.
		expimp = true;
		rende=(Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass=100;
		cldr = (Collider)gameObject.GetComponentInChildren(typeof(Collider));
		
		pos = transform.position;
		
		AudioSource[] auss = gameObject.GetComponents<AudioSource>();
		as_1 = auss[0];
		as_2 = auss[1];
		
		an0 = "Idled";
		an1 = "Simple Idle";
		an2 = "Walk";
		an3 = "Run";
		an4 = "Death";
		an5 = "Death";
		an6 = "Attack";
		an7 = "Attack";
		an8 = "Attack Jump";
		an9 = "Hit Front";
		
		animation[an0].speed = 0.9f;
		animation[an1].speed = 0.9f;
		animation[an2].speed = 0.5f;
		animation[an3].speed = 1.0f;
		animation[an4].speed = 0.5f;
		animation[an5].speed = 0.5f;
		animation[an6].speed = 2.7f;
		animation[an7].speed = 2.7f;
		animation[an8].speed = 2.7f;
		animation[an9].speed = 0.5f;
	}
	
	
	/// <summary>
	/// Each early return skips everything below it, including Anim and the sound update.
	/// </summary>
	void Update () {
		
		if (!Ana.game_b) {
			return;	
		}
		
		if (!expimp) {
			return;	
		}
		
		EngBar();
		
		// While frozen only visibility is watched. DonCoz runs when the agent is seen, but
		// movement resumes on the next frame.
		if (don_b) {
			if(rende.isVisible){
				DonCoz();
			}
			
			return;
		}
		
		if(!rende.isVisible){
			
			// Forcing the counter to 10 makes the agent freeze in the same frame whenever
			// Ana.donma_t is below 10 and it is in distance band 0 or 3. c_don is not cleared when
			// the agent becomes visible, so time spent off screen adds up across separate spells.
			if(mode_yilana==0 || mode_yilana==3){
				c_don=10.0f; //donanma gonder bekleme suresi azaltma	
			}
			
			c_don += Time.deltaTime;
			if(c_don>Ana.donma_t){
				c_don = 0;
				Don();
				return;
			}	
		}
		
		pos = transform.position;
		
		// Idle (mode 1) still runs Yilana and IdleCtrl, but only mode 2 turns and moves.
		if(mode!=0){ // HAREKET EDECEK nonblind
			Yilana();
			
			IdleCtrl();
			
			if(mode == 2 ){ // HAREKET
				
				RotKontrol();
				Rot();
				
					
				MovCtrl();
				Mov();
				
				// This push is applied once per collision. Setting rot_t to rot_c + 0.3 makes
				// RotSerbest start a new free turn 0.3 s later.
				if(carpzip){
					rigidbody.AddForce(Vector3.up * 80 + transform.TransformDirection(Vector3.back * 10));
					transform.position += transform.TransformDirection(Vector3.back*0.5f);
					transform.position += transform.TransformDirection(Vector3.up*0.5f);
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
					
			}
			
			
				
		}
		Anim();
		Duzeltme();
		Au ();
		
	}
	
	
	
	void Yilana(){
		
		// The distance is measured from a point 0.1 units ahead of the agent, not from its origin.
		Vector3 vec3 = transform.position;
		vec3 += transform.TransformDirection(Vector3.forward * 0.1f);
		float yl_m = Vector3.Distance(vec3, Ana.yilannokta.transform.position);
		
		//SALDIRI BASLAT
		if(yl_m<4){
			// This only requests an attack through Ana, and only when no attack is running
			// globally and this agent is not already attacking.
			if(!Ana.saldiri_var_b && !saldiri_b){
					Ana.saldiran_go = gameObject;
				Ana.zebra_var = true;	
			}
		}
		
		// The order of checks matters: yakin_mesa is tested before kova_mesa, and only distances
		// beyond uzak_mesa give 3.
		if(yl_m<Ana.yakin_mesa){
			mode_yilana = 1;
			//en kalmaz
			bk_t=0;
		}
		else if(yl_m<Ana.kova_mesa){
			mode_yilana = 2;
		}else if(yl_m>Ana.uzak_mesa){
			mode_yilana = 3;
		}
		else mode_yilana = 0;
		
	}
	
	
	
	/// <summary>
	/// Switches between two looping sources by distance band. The choice is re-made after a random
	/// wait t_au, not every frame.
	/// </summary>
	void Au(){
		
		//Ses yoksa sessiz kal
		if(mode == 0)
		{
			if(as_1.isPlaying) as_1.Stop();
			if(as_2.isPlaying) as_2.Stop();
			return;	
		}
		
		// Volume follows Ana.set_sound on every frame while the agent is not in mode 0.
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		c_au += Time.deltaTime;
		
		if(c_au>t_au){
			
			c_au = 0;
			int au_i = 0;
			
			// Bands 0 and 3 are silent, band 2 plays as_1 and band 1 plays as_2.
			if(mode_yilana == 0){
				au_i = 0;
			}
			
			else if(mode_yilana == 1){
				au_i = 2;
			}
			
			else if(mode_yilana == 2){
				au_i = 1;
			}
			
			else if(mode_yilana == 3){
				au_i = 0;	
			}
			
			switch(au_i){
				
				case 0:
					if(as_1.isPlaying) as_1.Stop();
					if(as_2.isPlaying) as_2.Stop();
					t_au = Random.Range(0.5f, 1);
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
	/// Chooses at most one new turn command per call, then holds with bk for bk_t seconds. The
	/// rules are tried in priority order: out of bounds first, then obstacles or target ahead, then
	/// water ahead.
	/// </summary>
	void RotKontrol(){
		
		// Basit hareketler
		if(bk){
			bk_c += Time.deltaTime;
			if(bk_c > bk_t){
				bk_c = 0;
				bk = false;
			}
			return;
		}
		
		float aci;
		int cnt;
		Transform tt;
		Vector3 nokta;
		
		// ENGEL
		// Bir tahmin ve sýnýr tamlýk kontrolu
		bool sinir_b = false;
		// Ana.TH is treated as a square bound on both x and z around the origin.
		if(Mathf.Abs(transform.position.x)>Ana.TH){
			sinir_b = true;
		}
		
		if(Mathf.Abs(transform.position.z)>Ana.TH){
			sinir_b = true;
		}
		
		if(sinir_b){
			rot_t = 3;
			cnt = 0;
			aci = UnityEngine.Random.Range(10, 320);
			// tt is the live transform, so the trial rotations below turn the real object. Its
			// rotation is put back before the command is issued, within the same frame.
			tt = transform;
			Quaternion sinir_rot = tt.rotation;
			tt.Rotate(0,aci,0);
			
			nokta = pos + tt.TransformDirection(Vector3.forward * LIM_SINIR);
			// Tries at most 11 more 30-degree steps. If none lands inside, the last heading tried
			// is used.
			while((Mathf.Abs(nokta.z)>Ana.TH || Mathf.Abs(nokta.x)>Ana.TH) && cnt<11){
				tt.Rotate(0,30,0);
				cnt++;
				nokta = pos + tt.TransformDirection(Vector3.forward * LIM_SINIR);
			}
			
			float sinir_y = tt.rotation.eulerAngles.y;
			tt.rotation = sinir_rot;
			RotEmirVerEuler(sinir_y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2.0f;
			return;
		}
		
		
		bool su_b = false;
		// This local variable hides the field of the same name, which is reached as
		// this.saldiri_b. The local is true only in distance bands 1 and 2 while the field is
		// false.
		bool saldiri_b = false;
		
		// ileri
		nokta = pos + transform.TransformDirection(Vector3.forward * LIM_SU);
		float f = Ana.TerHLimitsiz(nokta.x, nokta.z);
		if(f<Ana.su_y){
			su_b = true;	
		}
		
		if(mode_yilana == 1||mode_yilana == 2){
			saldiri_b = true;
		}
		if(this.saldiri_b){
			saldiri_b = false;
			carpma = false;
		}
		
		// Water ahead skips this whole block and falls through to the heading search at the end of
		// the method. Every path inside the block returns.
		if(su_b){
		}else{
			if(!saldiri_b && carpma){
				carpma = false;
				
				// A blocked agent without a target turns roughly around, by 150 to 210 degrees
				// relative to its heading.
				float rx0 = Random.Range(150.0f,210.0f);
				RotEmirVerSagaSola(rx0, 0.3f);
				bk = true;
				bk_c = 0;
				bk_t = 0.4f;
				return;
			}else if(saldiri_b && carpma){
				carpma = false;
				// This picks a heading that lies within 75 degrees of the snake's heading and also
				// within the backward arc of 100 to 260 degrees from the animal's own heading.
				// When the two ranges do not overlap, only the backward arc is used. The snake's
				// heading is taken within 180 degrees of the animal's back, so neither range wraps.
				float rx0 = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				// Example: own yaw 0 and rx0 = 200 here give the range 125 to 275 and the backward
				// arc 100 to 260. Their overlap, 125 to 260, is sampled.
				rx0 = Ana.Aci180(rx0 - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
				float rxa;
				float rxb;
				float rx1 = rx0+75;
				float rx2 = rx0-75;
				if(rx2<rx1){ rxa=rx2; rxb=rx1;}
				else{ rxa=rx1; rxb=rx2;}
				
				rx0 = transform.rotation.eulerAngles.y;
				float ry1 = rx0+260;
				float ry2 = rx0+100;
				float rya, ryb;
				if(ry2<ry1){ rya=ry2; ryb=ry1;}
				else{ rya=ry1; ryb=ry2;}
				
				float rs, ru;
				if(rxa < rya){
					rs = rya;
				}else{
					rs = rxa;
				}
				if(rxb < ryb){
					ru = rxb;
				}else{
					ru = ryb;
				}
				float ry3;
				if(rs < ru){
					ry3 = Random.Range(rs, ru);
				}else{
					ry3 = Random.Range(rya, ryb);
				}
				
				
				RotEmirVerEuler(ry3, 0.3f);
				bk = true;
				bk_c = 0;
				bk_t = 1.0f;
				return;
			}else{
			
				// Saldiri may change this.saldiri_b, so the check below reads the updated value.
				Saldiri();
				if(this.saldiri_b){
					
					//zebraya gidiyorsa saga sola konuþur
					if(mode_yilana == 1){
						// When the agent already faces within 90 degrees of Ana.aaaaBas's heading,
						// it turns 120 to 155 degrees instead of heading straight in, keeping the
						// side given by the sign of the difference.
						float aci_bu = Ana.Aci180(transform.rotation.eulerAngles.y);
						float aci_bas = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
						float dy = aci_bu - aci_bas;
						dy = Ana.Aci180(dy);
						if(Mathf.Abs(dy) < 90){
							dy = Mathf.Sign(dy) * Random.Range(120.0f, 155.0f);
							RotEmirVerSagaSola(dy, 0.4f);
							bk = true;
							bk_c = 0;
							bk_t = 0.45f;
							return;
						}
					
					}
					
					

					Vector3 hedef = Ana.yilannokta.transform.position;
					hedef += Ana.yilannokta.transform.TransformDirection(Vector3.forward * -0f);
					Vector3 kendi = transform.position;
					kendi += transform.TransformDirection(Vector3.forward * -0f);
					// Heads straight at Ana.yilannokta. The zero offsets leave both points
					// unchanged.
					Quaternion bakis = Quaternion.LookRotation(hedef - kendi);
					RotEmirVerQuad(bakis, 0.4f);
					bk = true;
					bk_c = 0;
					bk_t = 0.45f;
					return;
				}
			
			}
			
			// engel varmý kontrol
			if(!saldiri_b){
				Vector3 ray_bas = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				Vector3 ray_yon = transform.TransformDirection(Vector3.forward * 1);
	    		Ray ray = new Ray(ray_bas, ray_yon);
	    		RaycastHit hit;
   				Debug.DrawRay(ray_bas, ray_yon);
   				if(Physics.Raycast(ray, out hit, AGAC_MESAFE)){
	   				// The padding keeps Substring(0,4) from throwing on names shorter than four
	   				// characters. Objects whose name starts with agac do not cause a dodge here.
	   				string s1 = (hit.collider).name+"12345";
	   				s1 = s1.Substring(0,4);
		   			if(s1 != "agac"){ 
		   				print("dondondon");
		   				Debug.Log("donus4");
		   				// The dodge is a small turn of 10 to 30 degrees with a very short hold, so
		   				// it is re-checked almost every frame while the ray still hits.
		   				aci = UnityEngine.Random.Range(10.0f, 30.0f);
		   				RotEmirVerSagaSola(aci, 0.1f);
		   				bk = true;
		   				bk_c = 0;
		   				bk_t = 0.12f;
		   			}else{
		   				RotSerbest();
		   			}
	   			}else{
	   				RotSerbest();
	   			}
			}else{
				nokta = pos + transform.TransformDirection(Vector3.forward * 0.2f);
				// When a small step forward brings it closer to Ana.aaaaBas, it turns to that
				// object's heading ±75 degrees.
				if(Vector3.Distance(nokta, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)){
					aci = Ana.aaaaBas.transform.rotation.eulerAngles.y;
					aci += UnityEngine.Random.Range(-75, 75);
					RotEmirVerEuler(aci, 0.3f);
					bk = true;
					bk_c = 0;
					bk_t = 0.2f;
				}else{
					RotSerbest();
				}
			}
			// engel varmý kontrol
			
			
			return;
		}
		
		// Donus		
		// Donus durumunda rot_t yi buyuterek daha farkli bir nonblind aciya gidilmesi saglaniyor
		rot_t *= 5;
		

		// BOSLUK ////
		cnt = 0;
		// The heading search after water: it uses a random offset, then 30-degree steps until the
		// point LIM_SU ahead is at least 0.1 above Ana.su_y, trying at most 11 more times. rot_t
		// was multiplied by 5 just above, which delays the next free turn.
		aci = UnityEngine.Random.Range(10, 320);
		tt = transform;
		Quaternion ilk_rot = tt.rotation;
		
		
		tt.Rotate(0,aci,0);
		//ileri
		nokta = pos + tt.TransformDirection(Vector3.forward * LIM_SU);
		
		// Aþaðý in
		float fx;
		fx = Ana.TerHLimitsiz(nokta.x, nokta.z);
		while(fx<Ana.su_y+0.1f && cnt<11){
			tt.Rotate(0,30,0);
			cnt++;
			nokta = pos + tt.TransformDirection(Vector3.forward * LIM_SU);
			fx = Ana.TerHLimitsiz(nokta.x, nokta.z);
		}
		
		
		float yeni_y = tt.rotation.eulerAngles.y;
		tt.rotation = ilk_rot;
		RotEmirVerEuler(yeni_y, 0.3f);
		bk = true;
		bk_c = 0;
		bk_t = 2.0f;
		
	}
	
	void RotSerbest(){
		//NonBlind Davranýþ
		rot_c += Time.deltaTime;
		// Example: rot_min_t 0.5 and rot_max_t 1.5 give a new wander turn every 0.5 to 1.5 s. Each
		// turn lasts roty_sertlik * 10 seconds.
		if(rot_c>rot_t){
			rot_c = 0;
		
			rot_t = UnityEngine.Random.Range(rot_min_t,rot_max_t);
			
			float sure = roty_sertlik * 10;
			float aci = UnityEngine.Random.Range(roty_genis_min, roty_genis_max);
			
			// The sign flips whenever Ana.Sans(rot_denge_o) returns true, so rot_denge_o sets the
			// left/right balance.
			if(Ana.Sans(rot_denge_o)){
				aci *= -1;
			}
			
			RotEmirVerSagaSola(aci, sure);
		}
	}
	
	/// <summary>
	/// Takes y as a turn relative to the current heading. Clearing rot_sureci_b lets Rot start this
	/// command on its next call, dropping any turn still in progress.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t){
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		
		rot_hedef_t = t;
		
		rot_emir_b = true;
	}
	
	void RotEmirVerQuad(Quaternion q, float t){
		rot_sureci_b = false;
		// Converts an absolute target rotation into a relative yaw, normalized through Ana.Aci180.
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	void RotEmirVerEuler(float y, float t){
		rot_sureci_b = false;
		// Same as RotEmirVerQuad, but for an absolute yaw in degrees.
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	void Rot(){
		
		// Dönüþ
		if(!rot_sureci_b){
			if(rot_emir_b){
				rot_emir_b = false;
				rot_sureci_b = true;
				rot_top_y = 0;
			}
		}
		
		if(rot_sureci_b){ // Suren dönüþ, döngü
			
			// The step is proportional to frame time. Example: 90 degrees over 0.3 s at 0.02 s per
			// frame gives 6 degrees per frame, and the final step is clipped to what remains.
			rot_dy = Time.deltaTime*rot_nihai_y/rot_hedef_t;
			float kalan_dy = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if(kalan_dy < Mathf.Abs(rot_dy)){
				rot_dy = Mathf.Sign(rot_dy) * kalan_dy;
				rot_sureci_b = false;
			}
		
			float t_rot_y = transform.rotation.eulerAngles.y;
			// The rotation is rebuilt from yaw alone, which clears any pitch and roll on every
			// turning frame.
			transform.rotation = Quaternion.Euler(0, t_rot_y + rot_dy,0);
			
			rot_top_y += rot_dy;
		}
		
	}
	
	void IdleCtrl(){
		
		if(mode == 1){ // IDLE DURUMUNDA
			
			// A nearby target always ends idling at once.
			if(mode_yilana == 1||mode_yilana == 2){
				mode = 2;
			}else{
	
				idle_c += Time.deltaTime;
				if(idle_c > idle_t){ //Bir idle suresi secme
					
					// In band 3 the value 0.95 replaces idle_o.
					float a_idle_o = idle_o; //Kaldigi yerden devam (ya da dondukten sonra madunur idle)
					if(mode_yilana == 3){
						a_idle_o = 0.95f;	
					}
					
					idle_c = 0;
					idle_t = UnityEngine.Random.Range(idle_min_t, idle_max_t);

						if(!Ana.Sans(a_idle_o)){
							mode = 2;
							
						}
					
				}
				else{
					// While the idle timer runs, the speed update below is skipped.
					return; // HAREKET ETME
				}
			}
			
		}
		
		//hiz guncelle
		hiz_c += Time.deltaTime;
		// Runs in both idle and moving modes. In bands 1 and 2 the timer resets but speed and mode
		// stay as they are.
		if(hiz_c > hiz_t){
			hiz_c = 0;
			hiz_t = UnityEngine.Random.Range(hiz_min_t, hiz_max_t);
			
			
			
			float a_idle_o = idle_o; //Kaldigi yerden devam (ya da dondukten sonra madunur idle)
					if(mode_yilana == 3){
						a_idle_o = 0.95f;	
					}
					
					if(mode_yilana == 1||mode_yilana == 2){
						return;
					}
			
			// acaba idle moda geciyor mu?
			if(Ana.Sans(a_idle_o)){ 
				mode = 1;
				return;
			}
			// acaba idle moda geciyor mu?
			
			// Bir yeni HIZ de?
			hiz = UnityEngine.Random.Range(hiz_min, hiz_max);
		}
	
		
	}
	
	void MovCtrl(){
		
		// Reset each frame, so each of the checks below has to reassert its mode on every frame.
		mov_mode = 0; //Normal mode: RUN

		// SINIR KONTROLU
		Vector3 vec3 = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		
		
		// Standing still in front of a bound or water leaves turning to RotKontrol. Writing bk_t
		// shortens any hold it is currently running to 0.1 s.
		if(Mathf.Abs(vec3.x)>Ana.THLIM || Mathf.Abs(vec3.z)>Ana.THLIM){
			mov_mode = 2;
				bk_t = 0.1f;
			
		}else{
		
		// SU KONTROLU
			vec3 = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
			
			float f = Ana.TerHLimitsiz(vec3.x, vec3.z);
			
			if(f<Ana.su_y ){
				
				mov_mode = 2;
						bk_t = 0.1f;
				
				
			}else{
		
				// Attack mode (3) needs both the nearest band and an attack decision from Saldiri.
				if(mode_yilana == 1 && saldiri_b){
					mov_mode = 3;
				}else{
		
					// While any attack is running globally, the agent keeps full speed and the
					// slowdown timer does not advance.
					if(Ana.saldiri_var_b){ //Eger hareket edenler sonucu saldiri varsa
						return;
					}else if(mode_yilana == 1||mode_yilana == 2){ 
						
						
						//zebra sýnýrlý hareket ediyorsa biraz durmalý???? zebra engelleme!!!! - ZEBRA engelleme
						float om = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
						
						
						//oncesi
						vec3 = pos + transform.TransformDirection(Vector3.forward * 0.1f);
						
						float nm = Vector3.Distance(Ana.aaaaBas.transform.position, vec3);
						// It stands rather than step closer to Ana.aaaaBas while in bands 1 and 2.
						if(nm<om){
							mov_mode = 2;
							return;
						}
					
					}  
					
						
					
					
					if(yavaslatma_b){
						
						mov_mode = 1; // sinirli hiz
						yavaslatma_c += Time.deltaTime;
						// The slowdown lasts 0.5 s from the first frame that reaches this check.
						if(yavaslatma_c>0.5f){
							yavaslatma_b = false;
							yavaslatma_c = 0;
						}
					}
				}
			}
		
		}
	}
	
	void Mov(){
		
		// Movement moves the transform directly along its forward axis. Modes 2 and 3 apply no
		// translation.
		switch(mov_mode){
		case 0:
			Vector3 vec3;
			vec3 = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
			transform.position = vec3;
			break;
			
		case 1:
			vec3 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
			transform.position = vec3;
			break;
			
		case 2:
			break;
			
			
		case 3:
			break;
		}
		
	}
	
	
	
	void Don(){

		// Freezes physics while off screen: no gravity, a trigger collider, zero velocities and a
		// sleeping body.
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		rigidbody.velocity = new Vector3(0.0f, 0.0f, 0.0f);
		rigidbody.angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
		rigidbody.Sleep();
		
		don_b = true;
		
	}
	
	void DonCoz(){
		
		// Undoes Don. Velocities stay zero until physics moves the body again.
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;

		don_b = false;
	}
	
	
	void Saldiri(){
		
		// Outside the range the attack decision is cleared and the timer re-armed with a 1 s
		// threshold.
		if(MesafeLim()){
			
			saldiri_c += Time.deltaTime;
			
			// The timer keeps growing while another attack is running, so a decision can follow
			// right after that attack ends.
			if(Ana.saldiri_var_b){
				return;
			}
			
			if(saldiri_c>saldiri_t){
				saldiri_c = 0;
				// The integer overload is used here, so the next interval is 2, 3 or 4 s.
				saldiri_t = Random.Range(2, 5);
				
				
				if(this.saldiri_b){
					// An ongoing attack is dropped through Ana.Sans(1 - courage) and a new one
					// started through Ana.Sans(courage), so courage biases both ways.
					float fy = 1.0f - courage;
					if(Ana.Sans(fy)){
						this.saldiri_b = false;
					}
				}else{
					float fy = this.courage;
					if(Ana.Sans(fy)){
						this.saldiri_b = true;
					}
				}
				
			}
			
			
		}else{
			saldiri_b = false; 
			saldiri_c = 0;
			saldiri_t = 1;
		}	
		
	}
	
	bool MesafeLim(){
		
		float mm = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		// The range is 5 units shorter than the far band boundary Ana.uzak_mesa.
		float zm = Ana.uzak_mesa-5.0f;
		if(mm < zm){
			return true;
		}
		return false;
		
	}
	
	float MesafeKac(){
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
	}
	
	void EngBar(){
		
		
		// The bar is hidden while the agent is not rendered. Only eng_sp is null-checked, while
		// ces_sp and kiz_sp are read directly.
		if(!rende.isVisible){
			if(eng_sp!=null)NGUITools.SetActive(eng_sp.gameObject, false);
			return;
		}
		
		
		if(eng_sp!=null)NGUITools.SetActive(eng_sp.gameObject, true);
		ces_sp.GetComponent<UISlider>().value = 
			(courage) + UnityEngine.Random.RandomRange(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = 
			(2.6f - anger) + UnityEngine.Random.RandomRange(0.0001f, 0.001f);
		
		// Poz
		Vector3 vec3;
		
		// Projects a point 2 units up the local up axis into viewport space (0 to 1) to place the
		// bar.
		vec3 = transform.position + transform.TransformDirection(Vector3.up * 2);
		vec3 = Ana.play_cam.WorldToViewportPoint(vec3);
		
		float ww;
		float hh = Screen.height;
		ww = Screen.width;
		
		// Maps the viewport onto a 1280x720 space widened to the screen's aspect. Example:
		// 2560x1080 gives k3 of about 1.333, so the width is about 1707 and the height 720;
		// 1024x768 gives 1280 by 960.
		float k = hh/ww;
		
		float k2 = 9.0f/16.0f;
		float k3 = k2/k;
		if(k<=k2){
			ww = 1280*k3;
			hh = 720;
		}else{
			hh = 720*(1/k3);
			ww = 1280;
		}
		
		// Shifts the origin to the center, matching a centered UI root.
		vec3.x *= ww;
	    vec3.x -= ww / 2f;
	    vec3.y *= hh;
	    vec3.y -= hh / 2f;
		
		eng_sp.transform.localPosition = vec3;
		
	}
	
	void Anim()
	{
		
		//Darbe Anim
		if(hit_b){
			hit_c += Time.deltaTime;
			if(hit_c>0.5f){
				hit_b = false;
			}
			else{
				if(!animation.IsPlaying(an9)){
					animation.CrossFade(an9, 0.03f);
				}
				return;
			}
		}
		
		if (mode==0)
		{
			if (!animation.IsPlaying(an4)){
				animation.CrossFade(an4, 0.03f);
			}
			else if (animation[an4].normalizedTime>0.85f){
				Ana.PuanAdd(100);
				Exp();				
			}
		}
		
		else if (mode==2)
		{
			if(mov_mode == 0 )
			{
				if (!animation.IsPlaying(an3)){
					animation.CrossFade(an3, 0.05f);
				}
			}
			else if(mov_mode == 1 )
			{
				if (!animation.IsPlaying(an2)){
					animation.CrossFade(an2, 0.05f);
				}
			}
			else if(mov_mode == 2 )
			{
				if (!animation.IsPlaying(an1)){
					animation.CrossFade(an1, 0.1f);
				}
			}
			else if(mov_mode == 3 )
			{
				
				
				// A clip starts only when no attack is running globally. Each clip stores a push
				// of 300 along a different local direction and uses anger as darbe_t.
				// Ana.saldiri_var_b is not cleared here.
				switch(saldiri_anim){
					
				case 0:
					if (!animation.IsPlaying(an6)){
						if(!Ana.saldiri_var_b){
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = this.anger;
							Ana.darbe_kuvvet = 
								Vector3.up *0 + transform.TransformDirection(Vector3.forward * 300);
							animation.CrossFade(an6, 0.1f);
						}
					}
					else if (animation[an6].normalizedTime>0.85f){
						// The integer overload is used, so the next attack clip is 0, 1 or 2.
						saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
						Debug.Log(saldiri_anim);
					}
					break;
					
				case 1:
					if (!animation.IsPlaying(an7)){
						if(!Ana.saldiri_var_b){
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = this.anger;
							Ana.darbe_kuvvet = 
								Vector3.up *0 + transform.TransformDirection(Vector3.left * 300);
							animation.CrossFade(an7, 0.1f);
						}
					}
					else if (animation[an7].normalizedTime>0.85f){
						saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
						Debug.Log(saldiri_anim);
					}
					break;
					
				case 2:
					if (!animation.IsPlaying(an8)){
						if(!Ana.saldiri_var_b){
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = this.anger;
							Ana.darbe_kuvvet = 
								Vector3.up *0 + transform.TransformDirection(Vector3.right * 300);
							animation.CrossFade(an8, 0.1f);
						}
					}
					else if (animation[an8].normalizedTime>0.85f){
						saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
						Debug.Log(saldiri_anim);
					}
					break;
					
				}
				
			}
			
		}
		
		else if (mode==1)
		{
			// The choice is re-rolled every frame, but a clip starts only when neither idle clip
			// is playing.
			if(Ana.Sans(0.3f)){
				if ((!animation.IsPlaying(an0))&& (!animation.IsPlaying(an1)))
				{animation.CrossFade(an1, 0.2f);}
			}else{
				if ((!animation.IsPlaying(an1))&& (!animation.IsPlaying(an0)))
				{animation.CrossFade(an0, 0.2f);}
						
			}
		}
		
		
	}
	
	void Duzeltme(){
		
		float rx = transform.rotation.eulerAngles.x;
		float rz = transform.rotation.eulerAngles.z;
		float k;
		// Euler angles come in 0 to 360 and are shifted to -180 to 180 so that tilt can be
		// compared both ways.
		if(rx>180){
			rx = rx-360;
		}
		
		if(rz>180){
			rz = rz-360;
		}
		//KONTROL LIMIT ACILARI
		k=3;
		float k2=60;
		
		float ee = 0.5f;
		// Past 3 degrees, roll is eased back by 3 degrees and pitch by 0.5 degrees per frame. Past
		// 60 degrees, an extra 60 is removed, so a roll of 70 becomes about 7.
		if(rz>k){
			transform.Rotate(0,0,(-k));
		}
		if(rz<-k){
			transform.Rotate(0,0,-(-k));
		}
		if(rx>k){
			transform.Rotate(-ee,0,0);
		}
		if(rx<-k){
			transform.Rotate(-(-ee)/1,0,0);
		}
		if(rz>k2){
			transform.Rotate(0,0,(-k2));
		}
		if(rz<-k2){
			transform.Rotate(0,0,-(-k2));
		}
		if(rx>k2){
			transform.Rotate(-k2,0,0);
		}
		if(rx<-k2){
			transform.Rotate(-(-k2)/1,0,0);
		}
		
		// Havada dikey ayarlama
		if(mode==0){
			// A stopped agent loses all horizontal velocity and keeps damped vertical motion.
			rigidbody.velocity = new Vector3(0, rigidbody.velocity.y *0.98f, 0);
		}
		rigidbody.angularVelocity = rigidbody.angularVelocity * 0.9f;
		
		
		// Upward motion is cut hard (×0.3) to stop bouncing, while falls are barely damped.
		if(rigidbody.velocity.y > 0){
			rigidbody.velocity = new Vector3(rigidbody.velocity.x *0.98f, rigidbody.velocity.y *0.3f, rigidbody.velocity.z *0.98f);
		}else{
			rigidbody.velocity = new Vector3(rigidbody.velocity.x *0.98f, rigidbody.velocity.y *0.998f, rigidbody.velocity.z *0.98f);
		}
		
		// More than 0.3 above Ana.TerH, vertical speed is scaled by 1.5, which speeds up a fall.
		if(transform.position.y-Ana.TerH(transform.position.x, transform.position.z)>0.3f){
			rigidbody.velocity = new Vector3(rigidbody.velocity.x *1f, rigidbody.velocity.y *1.5f, rigidbody.velocity.z *1f);
		}
		
	}
	
	void OnCollisionEnter(Collision co){
		// Colliders whose name starts with T are ignored.
		if (co.collider.name[0] == 'T') {
		
			return;
		}
		
		string s = co.collider.name + "12345";
		s = s.Substring(0,4);
		
		if(s == "kaya"){
			carpma = true;
		}else if(s == "agac"){
			carpma = true;
		}else if(s == "odun" || s == "muce" || s == "mant"){
			// Small objects sometimes cause a hop (carpzip) with a slowdown instead of a
			// turn-away.
			if(Ana.Sans(0.6f)){
				carpzip = true;
				yavaslatma_b = true;
			}else{
				carpma = true;
			}
		}
		
		if(carpma){
			yavaslatma_b = true;
		}
	}

	
	void OnTriggerEnter(Collider co){ 
		
		
		
		// This uses the Collider's string form, padded so Substring(0,5) cannot throw.
		string s = co+"12345";
		
		s = s.Substring(0,5);
		
		if(s=="czehi"){
			
			// Poison gives points and counts for the task only the first time.
			if(mode!=0){
				Ana.PuanAddZehir(10);	
				Ana.gorev_c++;
			}
			
			mode = 0;
			
				// This check runs again on every such trigger, even when mode was already 0.
				if(Ana.gorev_c>=Ana.gorev_h){
					
					Ana.LevelOk();
			}
		}
		
		else if (s=="aaaaB"){
			
			// The bite strength depends on Ana.m_aaaa. Other values of it do nothing.
			if(Ana.m_aaaa == 100){
				if(mode!=0) Ana.PuanAdd(10);
				SnakeBite(0.1f);
				print("carptinvurus!!!!!!!!!!");
				if(!Ana.bloodEff_ps.isPlaying){
					Ana.bloodEff_ps.Play();	
				}
				
			}else if(Ana.m_aaaa == 2){
				if(mode!=0) Ana.PuanAdd(20);
				SnakeBite(0.2f);
				print("carptinilk!!!!!!!!!!");
				if(!Ana.bloodEff_ps.isPlaying){
					Ana.bloodEff_ps.Play();	
				}
			}
			
		}
		
		
		
	}
	
	void SnakeBite(float a){
		
		if(mode == 0){
			return;
		}
		
		if(mode == 0){
			return;
		}
		
		
		// With eng at 1 from Imp, three bites of 0.2 leave about 0.4. Each bite also adds 10
		// points, on top of the points added by the caller.
		eng -= a;
		
		if(mode != 0){
			Ana.PuanAdd(10);	
		}
		
		
		if(eng<=0){
			eng = 0;
				mode=0;
				Ana.gorev_c++;
				if(Ana.gorev_c>=Ana.gorev_h){
					
					Ana.LevelOk();
			}
			
		}
		
		// The slider shows energy lost, so it rises from 0 toward 1.
		eng_sp.GetComponent<UISlider>().value = 1 - eng;
		
		if(mode != 0){
			hit_b = true;
			hit_c = 0;
		}
		
	}
	
	void Exp(){
		// Parks the agent: Update stops, it moves to a fixed distant position, the collider and
		// physics are disabled, and the bar is hidden until Imp runs again.
		expimp=false;
		animation.Stop();
		gameObject.transform.position = new Vector3(0,1234567,0);
		
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled=false;
		rigidbody.velocity = new Vector3(0.0f, 0.0f, 0.0f);
		rigidbody.angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
		rigidbody.Sleep();
		
		if(eng_sp!=null)NGUITools.SetActive(eng_sp.gameObject, false);
	}
	
	void Imp(uint renk_zorluk){
		
		// The code packs a level index and a slot. Example: 2013 gives tur 2 and sira 13, and rk
		// 14 picks UI set 14.
		uint tur = renk_zorluk / 1000;
		uint sira = renk_zorluk % 1000;
		
		uint rk = sira % 100 + 1;
		// rk values above 20 match no case and keep the previous UI references.
		switch(rk){

			case 1:
				eng_sp = Ana.sprite_en_01;
	        	ces_sp = Ana.cesaret_01;
	        	kiz_sp = Ana.kizginlik_01;
				break;
				
			case 2:
				eng_sp = Ana.sprite_en_02;
	        	ces_sp = Ana.cesaret_02;
	        	kiz_sp = Ana.kizginlik_02;
				break;
				
			case 3:
				eng_sp = Ana.sprite_en_03;
	        	ces_sp = Ana.cesaret_03;
	        	kiz_sp = Ana.kizginlik_03;
				break;
				
			case 4:
				eng_sp = Ana.sprite_en_04;
	        	ces_sp = Ana.cesaret_04;
	        	kiz_sp = Ana.kizginlik_04;
				break;
				
			case 5:
				eng_sp = Ana.sprite_en_05;
	        	ces_sp = Ana.cesaret_05;
	        	kiz_sp = Ana.kizginlik_05;
				break;
				
			case 6:
				eng_sp = Ana.sprite_en_06;
	        	ces_sp = Ana.cesaret_06;
	        	kiz_sp = Ana.kizginlik_06;
				break;
				
			case 7:
				eng_sp = Ana.sprite_en_07;
	        	ces_sp = Ana.cesaret_07;
	        	kiz_sp = Ana.kizginlik_07;
				break;
				
			case 8:
				eng_sp = Ana.sprite_en_08;
	        	ces_sp = Ana.cesaret_08;
	        	kiz_sp = Ana.kizginlik_08;
				break;
				
			case 9:
				eng_sp = Ana.sprite_en_09;
	        	ces_sp = Ana.cesaret_09;
	        	kiz_sp = Ana.kizginlik_09;
				break;
				
			case 10:
				eng_sp = Ana.sprite_en_10;
	        	ces_sp = Ana.cesaret_10;
	        	kiz_sp = Ana.kizginlik_10;
				break;
				
			case 11:
				eng_sp = Ana.sprite_en_11;
	        	ces_sp = Ana.cesaret_11;
	        	kiz_sp = Ana.kizginlik_11;
				break;
				
			case 12:
				eng_sp = Ana.sprite_en_12;
	        	ces_sp = Ana.cesaret_12;
	        	kiz_sp = Ana.kizginlik_12;
				break;
				
			case 13:
				eng_sp = Ana.sprite_en_13;
	        	ces_sp = Ana.cesaret_13;
	        	kiz_sp = Ana.kizginlik_13;
				break;
				
			case 14:
				eng_sp = Ana.sprite_en_14;
	        	ces_sp = Ana.cesaret_14;
	        	kiz_sp = Ana.kizginlik_14;
				break;
				
			case 15:
				eng_sp = Ana.sprite_en_15;
	        	ces_sp = Ana.cesaret_15;
	        	kiz_sp = Ana.kizginlik_15;
				break;
				
			case 16:
				eng_sp = Ana.sprite_en_16;
	        	ces_sp = Ana.cesaret_16;
	        	kiz_sp = Ana.kizginlik_16;
				break;
				
			case 17:
				eng_sp = Ana.sprite_en_17;
	        	ces_sp = Ana.cesaret_17;
	        	kiz_sp = Ana.kizginlik_17;
				break;
				
			case 18:
				eng_sp = Ana.sprite_en_18;
	        	ces_sp = Ana.cesaret_18;
	        	kiz_sp = Ana.kizginlik_18;
				break;
				
			case 19:
				eng_sp = Ana.sprite_en_19;
	        	ces_sp = Ana.cesaret_19;
	        	kiz_sp = Ana.kizginlik_19;
				break;
				
			case 20:
				eng_sp = Ana.sprite_en_20;
	        	ces_sp = Ana.cesaret_20;
	        	kiz_sp = Ana.kizginlik_20;
				break;
				
		}
		
		eng = 1;
		eng_sp.GetComponent<UISlider>().value = 0;
		
		
		
		
		// renk must be a valid index into tx.
		rende.material.mainTexture = tx[ Ana.levs[tur].avlar[sira].renk ];
	    cldr.enabled = true;
	    cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		
		expimp = true;
		carpma = false;
		don_b = false;
		mode = 2;
		hiz_sinirli = 1;
		mov_mode = 0;
		
		
		//BOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOSBOS
		idle_o = 0.8f;

		idle_min_t = 0.5f;
		idle_max_t = 1.0f;
		
		
		float yy, yya;
		// Each level parameter is scaled by man_zorluk + 0.5 and clipped at 1, so higher values
		// mean faster, more frequent and wider behavior.
		float zz = (Ana.man_zorluk) + 0.5f;
		
		// Donme
		//hizlanma
		yy = Ana.levs[tur].avlar[sira].hiz_p;
		yya = zz * yy;			
		if(yya > 1){
				yya = 1;
		}
		// Example: yya 1 gives speed changes every 0.5 to 2 s; yya 0 gives 2.5 to 10 s.
		hiz_min_t = 0.5f + 2*(1-yya);
		hiz_max_t = hiz_min_t * 4.0f;
		
		hiz_t = 1;
		
		
		//hiz
		yy = Ana.levs[tur].avlar[sira].hiz_v;
		yya = zz * yy;			
		if(yya > 1){
				yya = 1;
		}
		
		// Speed ranges from 0.4 to 1.1 times Ana.speedrun, with a maximum 1.5 times the minimum.
		hiz_min = 0.4f + 0.7f*yya;
		hiz_min *= Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		
		hiz = Ana.speedrun;
		
		///DONDONDONDONDONDONDONDONDONDONDONDONDONDONDONDONDONDONDONDONDONDON
		//Rota dön
		yy = Ana.levs[tur].avlar[sira].rot_p;
		yya = zz * yy;
		if(yya > 1){
				yya = 1;
		}
		
		rot_min_t = 0.1f + 1.6f*(1-yya);
		rot_max_t = rot_min_t * 3.0f;
		
		rot_t = 1;
		
		
		//acý(sertlik)
		yy = Ana.levs[tur].avlar[sira].rot_t;
		yya = zz * yy;
		if(yya > 1){
				yya = 1;
		}
		// After ×10 in RotSerbest, a free turn lasts 0.1 s at yya 1 and 2.0 s at yya 0.
		roty_sertlik = 0.1f + 1.9f*(1-yya);
		roty_sertlik *= 0.1f;
	
		
		
		//Acý(Yayin)
		yy = Ana.levs[tur].avlar[sira].rot_y;
		yya = zz * yy;
		if(yya > 1){
				yya = 1;
		}
		// Example: yya 1 gives free turns of 22 to 88 degrees.
		roty_genis_min = 5.0f + 17.0f*(yya);
		roty_genis_max = roty_genis_min * 4.0f;
	
		//DoðruYol%
		yy = Ana.levs[tur].avlar[sira].rot_o;
		// rot_o is not scaled by difficulty; rot_o 0 gives 0.9 and rot_o 1 gives 0.1.
		yya = yy;
		rot_denge_o = 0.1f + 0.8f*(1-yya);
		
		
		
		
		transform.rotation = Quaternion.Euler(Vector3.zero);
		// The agent starts upright and falling fast, so it lands quickly after spawning.
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, -20f, rigidbody.velocity.z);
		
		// ekA 1 gives anger 0.7 and ekA 0 gives 2.7; the bar shows 2.6 - anger.
		anger = 0.7f + (1.0f - Ana.levs[tur].avlar[sira].ekA) * 2f;
		courage = Ana.levs[tur].avlar[sira].ekB;
		
		ces_sp.GetComponent<UISlider>().value = courage;
	    kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;;
		
		
		
		// Mass scales with world size on x; Start's mass of 100 is overwritten here.
		rb.mass=10*transform.lossyScale.x;
	}

}
