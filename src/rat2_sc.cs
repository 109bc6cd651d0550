/*
 * Runs one roaming object each frame. Update stops early unless Ana.game_b and expimp are set, and
 * it freezes the physics body while the renderer is off screen. In mode 2 it runs RotKontrol to
 * pick turn orders, Rot to apply them over time, then MovCtrl and Mov to choose and apply forward
 * motion. mode_yilana (the distance band from Yilana) and saldiri_b (from Saldiri) steer the
 * choices for turning, sound and animation. Collision and trigger handlers set flags that later
 * frames consume, or lower eng through SnakeBite. Start leaves mode at 0, so until Imp sets mode 2
 * and fills the tuning fields from Ana.levs, Update only runs the mode 0 path, which plays an4 and
 * ends in Exp.
 */
using UnityEngine;
public class rat2_sc : MonoBehaviour{
	/// <summary>
	/// These are probe distances ahead of the object. LIM_SU is used by the RotKontrol height test
	/// and its search, LIM_SU_RED by the MovCtrl stop test and LIM_SINIR by the out-of-bounds
	/// search. AGAC_MESAFE is subtracted from Ana.uzak_mesa in MesafeLim.
	/// </summary>
	private const float LIM_SU =																		20;
	private const float LIM_SU_RED =																15;
	private const float LIM_SINIR =																	9;
	private const float AGAC_MESAFE =																5;
	/// <summary>
	/// These fields hold the timed yaw turn. rot_emir_b marks a queued order and rot_sureci_b a
	/// turn in progress. rot_nihai_y is the signed total in degrees, rot_hedef_t its duration and
	/// rot_top_y the part already applied.
	/// </summary>
	private bool rot_sureci_b =																		false;
	private bool rot_emir_b =																		false;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dy;
	private float rot_top_y;
	/// <summary>
	/// 0 walks at hiz, 1 walks at hiz_sinirli, 2 stands, and 3 stands and plays an attack clip.
	/// MovCtrl resets it to 0 at the start of every call.
	/// </summary>
	private int mov_mode =																			0;
	private float idle_o;
	private float idle_min_t;
	private float idle_max_t;
	private float idle_t;
	private float idle_c;
	private float hiz;
	private float hiz_c;
	private float hiz_t;
	private float hiz_min;
	private float hiz_max;
	private float hiz_min_t;
	private float hiz_max_t;
	private float hiz_sinirli;
	private float rot_t;
	private float rot_c;
	private float rot_min_t;
	private float rot_max_t;
	private float rot_denge_o;
	private float roty_sertlik;
	private float roty_genis_min;
	private float roty_genis_max;
	private Renderer rende;
	public bool expimp;
	/// <summary>
	/// While bk is set, RotKontrol gives no new orders until bk_c passes bk_t.
	/// </summary>
	private float bk_c;
	private float bk_t;
	private bool bk =																				false;
	public Rigidbody rb;
	public Texture[] tx;
	private Collider cldr;
	/// <summary>
	/// Yilana sets this from the distance to Ana.yilannokta: 1 is the closest band, 2 the next, 3
	/// is beyond Ana.uzak_mesa and 0 is otherwise.
	/// </summary>
	private int mode_yilana =																		0;
	private Vector3 pos;
	private bool don_b;
	/// <summary>
	/// 0 plays an4 and then Exp, 1 stands with idle clips, and 2 runs steering and movement. Imp
	/// sets it to 2.
	/// </summary>
	private int mode =																				0;
	private bool carpma;
	private float c_don;
	private bool yavaslatma_b;
	private float yavaslatma_c;
	private bool carpzip;
	public bool sleep;
	private AudioSource as_1;
	private AudioSource as_2;
	private float c_au;
	private float t_au;
	private string an0;
	private string an1;
	private string an2;
	private string an3;
	private string an4;
	private string an5;
	private string an6;
	private string an7;
	private string an8;
	private string an9;
	private bool saldiri_b;
	private bool hit_b;
	private float saldiri_c;
	private float saldiri_t;
	private float hit_c;
	private int saldiri_anim =																		0;
	private UISprite eng_sp;
	private UISprite ces_sp;
	private UISprite kiz_sp;
	private float eng;
	private float anger;
	private float courage;
	/// <summary>
	/// Caches components and sets clip speeds. aa[1] requires at least two AudioSource components
	/// on this object. rb.mass here is replaced by Imp.
	/// </summary>
	void Start(){
		expimp =																					true;
		rende =																						gameObject.GetComponentInChildren<Renderer>();
		rb =																						gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass =																					100;
		cldr =																						gameObject.GetComponentInChildren<Collider>();
		pos =																						this.transform.position;
		AudioSource[] aa =																			gameObject.GetComponents<AudioSource>();
		as_1 =																						aa[0];
		as_2 =																						aa[1];
		an0 =																						"idle";
		an1 =																						"idle";
		an2 =																						"walk";
		an3 =																						"walk";
		an4 =																						"death";
		an5 =																						"death";
		an6 =																						"attack";
		an7 =																						"attack";
		an8 =																						"attack";
		an9 =																						"hit";
		GetComponent<Animation>()[an0].speed =														1f;
		GetComponent<Animation>()[an1].speed =														1f;
		GetComponent<Animation>()[an2].speed =														1f;
		GetComponent<Animation>()[an3].speed =														1f;
		GetComponent<Animation>()[an4].speed =														1f;
		GetComponent<Animation>()[an5].speed =														1f;
		GetComponent<Animation>()[an6].speed =														1f;
		GetComponent<Animation>()[an7].speed =														1f;
		GetComponent<Animation>()[an8].speed =														1f;
		GetComponent<Animation>()[an9].speed =														1f;
		// an3 ends at twice an2's speed of 1, so the mov_mode 0 clip plays faster than the
		// mov_mode 1 clip.
		GetComponent<Animation>()[an3].speed =														GetComponent<Animation>()[an2].speed * 2f;
		GetComponent<Animation>()[an4].speed =														0.3f;
		GetComponent<Animation>()[an5].speed =														0.3f;
	}
	/// <summary>
	/// The order within a frame matters: the distance band and the idle/speed choice come before
	/// steering, and steering comes before Mov, so Mov uses this frame's mov_mode. Anim, Duzeltme
	/// and Au run in every unfrozen mode.
	/// </summary>
	void Update(){
		if(!Ana.game_b)														{							return;							}
		if(!expimp)															{							return;							}
		EngBar();
		// While frozen, nothing else runs. DonCoz lifts the freeze on the first frame the renderer
		// is visible again.
		if(don_b)															{
			if(rende.isVisible){			DonCoz();																				}
			return;
		}
		if(!rende.isVisible){
			// In bands 0 and 3, c_don is reset to 10 every hidden frame, so the freeze fires at
			// once whenever Ana.donma_t is below 10 plus the frame time. In bands 1 and 2 it only
			// accumulates from its last value.
			if(mode_yilana == 0 || mode_yilana == 3)						{		c_don =				10;				}
			c_don +=																				Time.deltaTime;
			if(c_don > Ana.donma_t)											{		c_don =				0;		Don();	return;
			}
		}
		// RotKontrol and MovCtrl read pos for their probe points, so it must be refreshed before
		// they run.
		pos =																						this.transform.position;
		if(mode != 0){
			Yilana();
			IdleCtrl();
			if(mode == 2){
				RotKontrol();
				Rot();
				MovCtrl();
				Mov();
				// carpzip is set by OnCollisionEnter. The object gets an upward and backward push
				// and is moved 0.5 back and 0.5 up, once per collision.
				if(carpzip)														{
					rigidbody.AddForce(							Vector3.up * 80                
								+ this.transform.TransformDirection(Vector3.back * 10));
					this.transform.position +=					this.transform.TransformDirection(Vector3.back * 0.5f);
					this.transform.position +=					this.transform.TransformDirection(Vector3.up * 0.5f);
					carpzip =																		false;
					// This puts the RotSerbest timer 0.3 s short of its threshold, so a free turn
					// follows about 0.3 s later unless another order comes first.
					rot_t =																			rot_c + 0.3f;
				}
			}
		}
		Anim();
		Duzeltme();
		Au();
	}
	void Yilana(){
		// Measuring from a point 0.1 ahead makes the band depend slightly on facing.
		Vector3 p =																					this.transform.position;
		p +=																						this.transform.TransformDirection(Vector3.forward * 0.1f);
		float d =																					Vector3.Distance(p, Ana.yilannokta.transform.position);
		// Within 4 units, and with no attack running here or in Ana, the object records itself in
		// Ana.saldiran_go and sets Ana.zebra_var.
		if(d < 4f && !Ana.saldiri_var_b && !saldiri_b)	{
			Ana.saldiran_go =															gameObject;
			Ana.zebra_var =																			true;
		}
		
		     // The tests run in order and the first match wins. Band 1 also sets bk_t to 0, so any
		     // RotKontrol lockout ends on its next call.
		     if(d < Ana.yakin_mesa)		{	mode_yilana =											1;		bk_t =				0;
		}else if(d < Ana.kova_mesa)		{	mode_yilana =											2;
		}else if(d > Ana.uzak_mesa)		{	mode_yilana =											3;
		}else							{	mode_yilana =											0;
		}
	}
	void Au(){
		// In mode 0 both sources are stopped and the timer is not advanced.
		if(mode == 0){
			if(as_1.isPlaying)																		as_1.Stop();
			if(as_2.isPlaying)																		as_2.Stop();
			return;
		}
		as_1.volume =																				0.9f *Ana.set_sound;
		as_2.volume =																				0.9f *Ana.set_sound;
		c_au +=																						Time.deltaTime;
		// Each time c_au passes t_au, the band picks the sound. Band 1 plays as_2, band 2 plays
		// as_1, and bands 0 and 3 silence both. A new random t_au sets the time to the next check.
		if(c_au > t_au){
			c_au =																					0;
			int hh =																				0;
			//mode_yilana=0,1,2,3
			//hh=0,1,2
				 if(mode_yilana == 0)									hh =							0;
			else if(mode_yilana == 1)									hh =							2;
			else if(mode_yilana == 2)									hh =							1;
			else if(mode_yilana == 3)									hh =							0;
			switch(hh){
			case 0:
				if(as_1.isPlaying)																	as_1.Stop();
				if(as_2.isPlaying)																	as_2.Stop();
				t_au =																				UnityEngine.Random.Range(0.5f, 1.0f);
				break;
			case 1:
				t_au =																				UnityEngine.Random.Range(0.5f, 1.5f);
				if(as_2.isPlaying)																	as_2.Stop();
				if(!as_1.isPlaying)																	as_1.Play();
				break;
			case 2:
				t_au =																				UnityEngine.Random.Range(0.3f, 0.9f);
				if(as_1.isPlaying)																	as_1.Stop();
				if(!as_2.isPlaying)																	as_2.Play();
				break;
			}
		}
	}
	/// <summary>
	/// Gives at most one turn order per call, then locks further orders for bk_t seconds. The
	/// branches are tried by priority: out of bounds, low ground ahead, a collision when not near
	/// or when near, attack, approach while near, a forward ray, and finally RotSerbest.
	/// </summary>
	void RotKontrol(){
		if(bk){
			bk_c +=																					Time.deltaTime;
			if(bk_c > bk_t)													{		bk_c =			0;		bk =			false;	}
			return;
		}
		bool sinir_disi =																				false;
		bool yakin =																				false;
		bool suVar =																				false;
		// Only the x and z coordinates are compared with ±Ana.TH. When either is outside, the
		// object skips to the bounds search at the end.
		if(Mathf.Abs(this.transform.position.x) > Ana.TH)				{	sinir_disi =					true;	}
		if(Mathf.Abs(this.transform.position.z) > Ana.TH)				{	sinir_disi =					true;	}
		Vector3 nokta;
		float a;
		float aci;
		float ter;
		int i;
		Transform h;
		if(!sinir_disi){
			nokta =																					pos + this.transform.TransformDirection(Vector3.forward * LIM_SU);
			// If Ana.TerHLimitsiz at the point LIM_SU ahead is below Ana.su_y, control jumps to
			// the search branch further down.
			ter =																					Ana.TerHLimitsiz(nokta.x, nokta.z);
			if(ter <																				Ana.su_y){	suVar =						true;	}	
			if(mode_yilana == 1 || mode_yilana == 2)						{		yakin =				true;	}
			// While attacking, collisions are dropped and the near flag is cleared, so control
			// reaches the attack branch.
			if(saldiri_b)													{		yakin =				false;
					carpma =																		false;		}
			if(!suVar){										//SU yok
				// A collision while not near gives a turn back of 150 to 210 degrees relative over
				// 0.3 s, then a 0.4 s lockout.
				if(!yakin &&  carpma){
					carpma =																		false;
					a =																				UnityEngine.Random.Range(150f, 210f);
					RotEmirVerSagaSola(																a,
																																0.3f);
					bk =																			true;
					bk_c =																			0;
					bk_t =																			0.4f;
					return;
				}
				if( yakin &&  carpma){
					carpma =																		false;
					// After the existing normalisation, f1..f2 is the ±75 degree band around
					// Ana.aaaaBas's heading, and f3..f4 is the rear sector 100 to 260 degrees from
					// the object's own yaw.
					aci =								Ana.aaaaBas.transform.rotation.eulerAngles.y;
					// the player's heading within 180 degrees of our back, so neither range wraps at ±180
					aci = Ana.Aci180(aci - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
					float ac_1 =									aci + 75f;
					float ac_2 =									aci - 75f;
					float f1;
					float f2;
					if(ac_2 < ac_1){													f1 =				ac_2;		f2 =					ac_1;
					}else{																f1 =				ac_1;		f2 =					ac_2;	}
					aci =								this.transform.rotation.eulerAngles.y;
					ac_1 =											aci + 260f;
					ac_2 =											aci + 100f;
					float f3;
					float f4;
					if(ac_2 < ac_1){													f3 =				ac_2;		f4 =					ac_1;
					}else{																f3 =				ac_1;		f4 =					ac_2;	}
					float f5;
					float f6;
					// f5..f6 is the overlap of the two bands. If it is empty, the turn is drawn
					// from the rear sector alone. For example, own yaw 0 and Ana.aaaaBas yaw 170
					// give aci 170, bands 95..245 and 100..260, and overlap 100..245.
					if(f1 < f3)														{	f5 =				f3;
					}else{																f5 =				f1; 		}
					if(f2 < f4)														{	f6 =				f2;
					}else{																f6 =				f4; 		}
					if(f5 < f6)														{	a =					UnityEngine.Random.Range(f5, f6);
					}else{																a =					UnityEngine.Random.Range(f3, f4);	}
					// RotEmirVerEuler turns this absolute yaw into a relative turn.
					RotEmirVerEuler(																a,
																																0.3f);
					bk =																			true;
					bk_c =																			0;
					bk_t =																			1;
					return;
				}
				// Saldiri must update saldiri_b before it is read on the next line.
				Saldiri();
				if(saldiri_b){
					if(mode_yilana == 1){
						float ai =																	Ana.Aci180(this.transform.rotation.eulerAngles.y);
						a =						Ana.Aci180(					Ana.aaaaBas    .transform.rotation.eulerAngles.y);
						a =																			ai - a;
						a =																			Ana.Aci180(a);
						// If the object faces within 90 degrees of Ana.aaaaBas's heading, it first
						// turns away by 120 to 155 degrees in the sign of the difference. For
						// example, own yaw 30 and Ana.aaaaBas yaw 10 give a = 20, so the turn is
						// +120..155.
						if(Mathf.Abs(a) < 90){
								   a =																Mathf.Sign(a) * UnityEngine.Random.Range(120f, 155f);
							RotEmirVerSagaSola(a, 																			0.4f);
							bk =																	true;
							bk_c =																	0;
							bk_t =																	0.45f;
							return;
						}
					}
					Vector3 aa =									Ana.yilannokta   .transform.position;
					aa +=																		Ana.yilannokta   .transform.TransformDirection(Vector3.forward * -0f);
					Vector3 bb =																	this.transform.position;
					bb +=																		this.transform.TransformDirection(Vector3.forward * -0f);
					// Otherwise the object aims its yaw at Ana.yilannokta. RotEmirVerQuad keeps
					// only the yaw of this rotation.
					Quaternion aq =								Quaternion.LookRotation(					aa				- bb);
					RotEmirVerQuad(aq,																				0.4f);
					bk =																		true;
					bk_c =																		0;
					bk_t =																		0.45f;
					return;
				}
				if(yakin){
					nokta =																				pos + this.transform.TransformDirection(Vector3.forward * 0.2f);
					// If stepping 0.2 forward brings the object closer to Ana.aaaaBas, it turns to
					// that object's heading plus an integer offset from -75 to 74. The int
					// overload of Range excludes its maximum.
					if(Vector3.Distance(nokta, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)){
						aci =													Ana.aaaaBas.transform.rotation.eulerAngles.y;
						a =																				UnityEngine.Random.Range(-75, 75);
						aci +=																			a;
						RotEmirVerEuler(																aci,
																																0.3f);
						bk =																			true;
						bk_c =																			0;
						bk_t =																			0.2f;
						return;
					}
					RotSerbest();
					return;
				}
				Vector3 q = 																new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z);
				Vector3 f = 																this.transform.TransformDirection(Vector3.forward * 1f);
				// A 5-unit ray is cast along the forward axis. Hitting anything whose name does
				// not begin with "agac" gives a short 10 to 30 degree turn over 0.1 s.
				Ray ray = 																	new Ray(q, f);
				Debug.DrawRay(q, f);
				RaycastHit hit;
			    if(Physics.Raycast(ray, out hit, 5f)){
					// Appending "12345" keeps Substring(0, 4) in range for names shorter than four
					// characters.
					string s =																hit.collider.name + "12345";
					if(s.Substring(     0, 4) != "agac"){
						Debug.Log("dondondon");
						Debug.Log("donus4");
						a   =												UnityEngine.Random.Range(10f, 30f);
						RotEmirVerSagaSola(	a,										0.1f);
						bk =																	true;
						bk_c =																	0;
						bk_t =																	0.12f;
						return;
					}
				}
				RotSerbest();
				return;
			}//SU var
			// h is the prey's own transform, so the prey is turned back after the search below,
			// before the order.
			rot_t *= 5;
			i =																					0;
			// The search starts at a random integer offset of 10 to 319 degrees. It steps 30
			// degrees while the probe point is below Ana.su_y + 0.1, at most 11 times, so the loop
			// ends. The last heading tried is used even if it also fails.
			aci =																				UnityEngine.Random.Range(10, 320);
			h =																					this.transform;
			Quaternion su_rot = h.rotation;
			h.Rotate(																0, aci, 				0);
			while(true){
				nokta =																			pos + h.TransformDirection(Vector3.forward * LIM_SU);
				ter =																			Ana.TerHLimitsiz(nokta.x, nokta.z);
				if(ter <																		Ana.su_y + 0.1f && 
						i < 11){
					h.Rotate(														0, 30f, 				0);
					i++;
				}else{																break;	}
			}				
			float su_aci = h.rotation.eulerAngles.y;
			// The rotation is restored before the order, so Rot turns the object gradually instead
			// of snapping.
			h.rotation = su_rot;
			RotEmirVerEuler(																	su_aci,
																																0.3f);
			bk =																				true;
			bk_c =																				0;
			bk_t =																				2;
			return;
		}//helu
		// Out of bounds, the same search runs, testing whether the point LIM_SINIR ahead is back
		// within ±Ana.TH. Then comes a 2 s lockout.
		rot_t =																					3.0f;
		i =																						0;
		aci =																					UnityEngine.Random.Range(10, 320);
		h = 																					this.transform;
		Quaternion ilk_rot = h.rotation;
		h.Rotate(																0, aci, 				0);
		while(true){
			nokta =																				pos + h.TransformDirection(Vector3.forward * LIM_SINIR);
			if((Mathf.Abs(nokta.z) > Ana.TH || Mathf.Abs(nokta.x) > Ana.TH) && i < 11){
				h.Rotate(																0, 30f, 				0);
				i++;
			}else{																	break;	}
		}			
		float yeni_y = h.rotation.eulerAngles.y;
		h.rotation = ilk_rot;
		RotEmirVerEuler(																		yeni_y,
																																0.3f);
		bk =																					true;
		bk_c =																					0;
		bk_t =																					2;
	}
	void RotSerbest(){
		// Every rot_t seconds this draws a new interval and a turn of roty_genis_min to
		// roty_genis_max degrees, negated when Ana.Sans(rot_denge_o) holds, spread over
		// roty_sertlik * 10 seconds. With e = 1 in Imp, that is 22 to 88 degrees over 0.1 s.
		rot_c +=																				Time.deltaTime;
		if(rot_c > rot_t){
			rot_c =																				0;
			rot_t =																				UnityEngine.Random.Range(rot_min_t, 
																																			rot_max_t);
			float dd =																			roty_sertlik * 10;
			float genis =																		UnityEngine.Random.Range(roty_genis_min, 
																																			roty_genis_max);
			if(Ana.Sans(rot_denge_o)){			genis *=			- 1;						}
			RotEmirVerSagaSola(																	genis, 
																																dd);
		}			
	}
	/// <summary>
	/// Like the other two RotEmirVer methods, this cancels any running turn and queues a new one
	/// for Rot. This one takes an angle relative to the current yaw.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t){
		rot_sureci_b =																			false;
		rot_nihai_y =														Ana.Aci180(			y);//[-180 +180)
		rot_hedef_t =							  							t;
		rot_emir_b =															true;	
	}
	/// <summary>
	/// Only the yaw of q is used, stored as its difference from the current yaw.
	/// </summary>
	void RotEmirVerQuad(Quaternion q, float t){
		rot_sureci_b =																			false;
		rot_nihai_y =														Ana.Aci180(q	.	eulerAngles.y -	this.transform.rotation.eulerAngles.y);//[-180 +180)
		rot_hedef_t =							  							t;
		rot_emir_b =															true;	
	}
	/// <summary>
	/// Takes an absolute yaw in degrees and stores its difference from the current yaw.
	/// </summary>
	void RotEmirVerEuler(float y, float t){
		rot_sureci_b =																			false;
		rot_nihai_y =														Ana.Aci180(y	- this.transform.rotation.eulerAngles.y);
		rot_hedef_t =							  												t;
		rot_emir_b =															true;	
	}
	void Rot(){
		// A queued order starts only when no turn is running. The RotEmirVer methods clear
		// rot_sureci_b, so a new order replaces a running turn on the next call.
		if(!rot_sureci_b){
			if(rot_emir_b){
				rot_emir_b =																	false;
				rot_sureci_b =																	true;
				rot_top_y =																		0;
			}
		}
		if(rot_sureci_b){
						// Each frame applies an even share of the turn, and the last step is
						// clipped to what remains. For example, 90 degrees over 0.3 s at 0.02 s
						// per frame gives 6 degrees per frame for 15 frames.
						rot_dy   =							Time.deltaTime	*				rot_nihai_y / rot_hedef_t ;
			float		kalan =								Mathf.Abs(rot_nihai_y) -		Mathf.Abs(rot_top_y);
			if(				kalan <				Mathf.Abs(rot_dy)						){	rot_dy =					Mathf.Sign(rot_dy) * kalan;
				rot_sureci_b =																	false;
			}
			float a =											this.	transform.rotation.eulerAngles.y;
			// Rebuilding the rotation from yaw alone sets pitch and roll to zero on every frame of
			// a turn.
			this.transform.rotation =						Quaternion.Euler(			0, 		a + rot_dy, 		0);
			rot_top_y +=																		rot_dy;
		}
	}
	void IdleCtrl(){
		// In mode 1, bands 1 and 2 switch to mode 2 at once. Otherwise the object waits out
		// idle_t, then leaves idle when Ana.Sans fails, using 0.95 in band 3. The speed section
		// below only runs once the idle timer has expired or mode is 2.
		if(mode == 1){
			if(mode_yilana == 1 || mode_yilana == 2)							{		mode =		2;}
			else{							
				idle_c +=							Time.deltaTime;
				if(idle_c > idle_t){
					float ido =						idle_o;
					if(mode_yilana == 3){		ido =					0.95f;		}
					idle_c =																		0;
					idle_t =							UnityEngine.Random.Range(idle_min_t, 
																										 idle_max_t);
					if(!Ana.Sans(ido)){													mode =					2;
				}}else{																			return;
			}}
		}																						//idle---------------------------
		hiz_c +=							Time.deltaTime;
		// Every hiz_t seconds, bands 1 and 2 keep the current speed. Otherwise Ana.Sans decides
		// between going idle and drawing a new hiz.
		if(hiz_c > hiz_t){
			hiz_c =																				0;
			hiz_t =								UnityEngine.Random.Range(hiz_min_t, 
													  								   hiz_max_t);
			float ido =							idle_o;
			if(mode_yilana == 3){		ido =					0.95f;		}
			else if(mode_yilana == 1 || 
					 mode_yilana == 2)										{		return;							}
			if(Ana.Sans(ido)){
				mode =							1;				 }
			else{	hiz =						UnityEngine.Random.Range(hiz_min, 
													  								   hiz_max);	}
		}
	}																						//hiz-------------------------------
	void MovCtrl(){
		mov_mode =																				0;
		// The bounds and height probe LIM_SU_RED ahead stops the object. It also sets bk_t to 0.1,
		// which ends a RotKontrol lockout soon so a turn-away can be ordered.
		Vector3 ab =																			pos + this.transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		if(Mathf.Abs(ab.x) > Ana.THLIM || Mathf.Abs(ab.z) > Ana.THLIM){		mov_mode =				2;	bk_t =					0.1f;
			return;}
		ab =																					pos + this.transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		float ter =																				Ana.TerHLimitsiz(ab.x, ab.z);
		if(ter <																				Ana.su_y){	mov_mode =				2;	bk_t = 					0.1f;
			return;}
			 // Attacking in band 1 selects the attack clip. While any attack runs in Ana, the
			 // object walks at hiz.
			 if(mode_yilana == 1 && saldiri_b)								{						mov_mode = 				3;				return;}
       else if(Ana.saldiri_var_b)											{															return;}
     		 // When near, the object stands still if a step forward would bring it closer to
     		 // Ana.aaaaBas.
     		 if(mode_yilana == 1 || mode_yilana == 2){
			ter =																				Vector3.Distance(Ana.aaaaBas .transform.position,
																																			 pos				);
			Vector3 pos2 =																		pos + this   .transform.TransformDirection(Vector3.forward * 0.1f);
			float ter2 =																		Vector3.Distance(Ana.aaaaBas .transform.position,
																																			 pos2				);
			if(ter2 < ter){																mov_mode =				2;		return;			}
		}
		// After a collision, walking is slowed to hiz_sinirli for 0.5 s. This only affects
		// mov_mode 0, because the earlier cases return first.
		if(yavaslatma_b)												{		mov_mode =				1;
			yavaslatma_c											+=										Time.deltaTime;
			if(yavaslatma_c > 0.5f)										{		yavaslatma_b =			false;		yavaslatma_c =			0;	}												
		}
	}
	void Mov(){
		// Movement moves the transform directly along its forward axis. Modes 2 and 3 do not move
		// it.
		switch(mov_mode){
		case 0:						Vector3 v =					transform.position + 
																transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
									transform.position =		v;						break;
		case 1:						Vector3 v2 =				transform.position + 
																transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
									transform.position =		v2;						break;
		case 2:						//idle
																							break;
		case 3:						//saldiri
																							break;
		}
	}
	void Don(){
		// Freezing turns gravity off, makes the collider a trigger, zeroes velocities and puts the
		// body to sleep. DonCoz restores gravity and the solid collider but leaves velocity at
		// zero.
		gameObject.rigidbody.useGravity =															false;
		cldr.isTrigger =																			true;
		GetComponent<Rigidbody>().velocity =														new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().angularVelocity =													new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().Sleep();
		don_b =																						true;
	}
	void DonCoz(){
		cldr.isTrigger =																			false;
		gameObject.rigidbody.useGravity =															true;
		don_b =																						false;
	}
	void Saldiri(){
		// Inside range, the timer runs even while Ana.saldiri_var_b blocks a decision. At expiry,
		// a new saldiri_t of 2 to 4 whole seconds is drawn, and courage gates starting while 1 -
		// courage gates stopping. Out of range, the attack ends and the next decision comes after
		// 1 s.
		if(MesafeLim()){
			saldiri_c +=								Time.deltaTime;
			if(Ana.saldiri_var_b){										return;						}
			if(saldiri_c > saldiri_t){
				saldiri_c =																			0;
				saldiri_t =								UnityEngine.Random.Range(2, 5);
				if(saldiri_b){
					float o =								1 - courage;
					if(Ana.Sans(o)){																saldiri_b =			false;
				}}else{
					float o =								courage;
					if(Ana.Sans(o)){																saldiri_b =			true;
		}}}}else{									saldiri_b =				false;
															saldiri_c =				0;
															saldiri_t =				1;
		}
	}
	bool MesafeLim(){
		float mesafe =					Vector3.Distance(		this.transform.position, 
																Ana.aaaaBas.transform.position);
		// Returns true only when strictly closer than Ana.uzak_mesa - AGAC_MESAFE to Ana.aaaaBas.
		float mesa =					Ana.uzak_mesa - AGAC_MESAFE;
		if(mesafe < mesa){
			return				true;
		}
		return					false;
	}
	float MesafeKac(){
		return					Vector3.Distance(		this.transform.position, 
																Ana.aaaaBas.transform.position);
	}
	void EngBar(){
		if(!rende.isVisible){
			if(eng_sp != null)									NGUITools.SetActive(	eng_sp		.gameObject, 	false);
																													return;
		}
		// The tiny random jitter added to the slider values changes them slightly every frame. The
		// kiz slider shows 2.6 - anger.
		if(eng_sp != null)										NGUITools.SetActive(	eng_sp		.gameObject, 	 true);
		ces_sp.GetComponent<UISlider>().value =					courage +									UnityEngine.Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value =					2.6f -	anger +								UnityEngine.Random.Range(0.0001f, 0.001f);
		// A point 2 units above the object is mapped to the viewport and then to a 1280x720 frame
		// centred on zero. The axis that exceeds the 16:9 ratio is widened.
		Vector3 v =															this.transform.position		+ this.transform.TransformDirection(Vector3.up * 2f);
		Vector3 v2 =							Ana.play_cam.WorldToViewportPoint(v);
		float w =								Screen.height;
		float s =								Screen.width;
		float r =								w	/					s;
		float oran_ref =								9f / 16f;
		float oran_duzelt =								oran_ref		/ r;
		// At 1920x1080, r equals 9/16, so s = 1280 and w = 720, and viewport x 1 maps to 640. At
		// 1024x768, r = 0.75 gives w = 960 and s = 1280.
		if(r <= oran_ref){
			s =									1280	* oran_duzelt;
			w =									720;
		}else{
			w =									720		* (1f / oran_duzelt);
			s =									1280;
		}
		v2.x *= s;
		v2.x -= s / 2;
		v2.y *= w;
		v2.y -= w / 2;
		eng_sp.transform.localPosition =		v2;
	}
	void Anim(){
		// The hit clip an9 plays for 0.5 s after SnakeBite and blocks every other clip.
		if(hit_b){
			hit_c +=																			Time.deltaTime;
			if(hit_c > 0.5f){					hit_b =					false;
			}else{
				if(!GetComponent<Animation>().IsPlaying(an9)){
					GetComponent<Animation>().CrossFade(an9, 0.03f);
				}
				return;
			}
		}
		if(mode == 0){
			if(!GetComponent<Animation>().IsPlaying(an4)){
				GetComponent<Animation>().CrossFade(an4, 0.03f);
			}else{
				// Past 85% of an4, points are added and Exp clears expimp. Update then returns
				// early, so this runs once.
				if(GetComponent<Animation>()[an4].normalizedTime > 0.85f){
					Ana.PuanAdd(100);
					Exp();
				}
			}
			return;
		}
		if(mode == 2){
			// mov_mode 0, 1 and 2 map to an3, an2 and an1.
			if(mov_mode == 0){						if(!GetComponent<Animation>().IsPlaying(an3)){
														GetComponent<Animation>().CrossFade(an3, 0.05f);
			}}else if(mov_mode == 1){				if(!GetComponent<Animation>().IsPlaying(an2)){
														GetComponent<Animation>().CrossFade(an2, 0.05f);
			}}else if(mov_mode == 2){				if(!GetComponent<Animation>().IsPlaying(an1)){
														GetComponent<Animation>().CrossFade(an1, 0.10f);
			}}else if(mov_mode == 3){													//saldiri
				switch(saldiri_anim){
				case 0:
					// An attack clip starts only when Ana.saldiri_var_b is clear. The object then
					// claims the slot and sets Ana.darbe_t to anger and Ana.darbe_kuvvet to a push
					// of 500 along its own forward, left or right axis for clip 0, 1 or 2.
					if(!GetComponent<Animation>().		IsPlaying(an6)){
						if(!Ana.saldiri_var_b)														{	Ana.saldiran_go				=					gameObject;
																										Ana.saldiri_var_b			=										true;	
																										Ana.darbe_direk_b			=										true;
																									Ana.darbe_c					=										0;
																									Ana.darbe_t					=							     anger;
																									Ana.darbe_kuvvet			=					Vector3.up * 0 			+
													this.transform.						TransformDirection(Vector3.forward * 500);
															GetComponent<Animation>().	CrossFade(an6, 				0.10f);
														}
					}else{
						if(GetComponent<Animation>()[an6].normalizedTime > 0.85f){
							// Past 85% of the clip, the next attack clip is drawn from 0 to 2,
							// because the int overload excludes 3.
							saldiri_anim =									UnityEngine.Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim);}
						}
																												break;
				case 1:
					if(!GetComponent<Animation>().		IsPlaying(an7)){
						if(!Ana.saldiri_var_b)	{	Ana.saldiran_go				=					gameObject;
																									Ana.saldiri_var_b			=										true;
																									Ana.darbe_direk_b			=										true;
																									Ana.darbe_c					=										0;
																									Ana.darbe_t					=								anger;
																									Ana.darbe_kuvvet			=					Vector3.up * 0 			+
													this.transform.						TransformDirection(Vector3.left * 500);
															GetComponent<Animation>().	CrossFade(an7, 				0.10f);
														}
					}else{
						if(GetComponent<Animation>()[an7].normalizedTime > 0.85f){
							saldiri_anim =									UnityEngine.Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim);}
						}
																												break;
				case 2:
					if(!GetComponent<Animation>().		IsPlaying(an8)){
						if(!Ana.saldiri_var_b)	{	Ana.saldiran_go				=					gameObject;
																									Ana.saldiri_var_b			=										true;
																									Ana.darbe_direk_b			=										true;
																									Ana.darbe_c					=										0;
																									Ana.darbe_t					=								anger;
																									Ana.darbe_kuvvet			=					Vector3.up * 0 			+	 
													this.transform.						TransformDirection(Vector3.right * 500);
															GetComponent<Animation>().	CrossFade(an8, 				0.10f);
														}
					}else{
						if(GetComponent<Animation>()[an8].normalizedTime > 0.85f){
							saldiri_anim =									UnityEngine.Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim);}
						}
																												break;
				}
			}				
			return;
		}
		if(mode == 1){
			// In mode 1, a new idle clip is chosen only when neither an0 nor an1 is playing.
			if(Ana.Sans(0.3f)){
				if(		!GetComponent<Animation>().IsPlaying(an0) &&
						!GetComponent<Animation>().IsPlaying(an1)){		GetComponent<Animation>().CrossFade(an1, 0.20f);	}
			}else{		if(!GetComponent<Animation>().IsPlaying(an1) &&
						   !GetComponent<Animation>().IsPlaying(an0)){		GetComponent<Animation>().CrossFade(an0, 0.20f);	}
			}
			return;
		}
	}
	void Duzeltme(){
		float angX =				GetComponent<Rigidbody>().transform.rotation.eulerAngles.x;
		float angZ =				GetComponent<Rigidbody>().transform.rotation.eulerAngles.z;
		// Euler angles are mapped to -180..180 so the sign shows the direction of tilt.
		if(angX > 180){				angX -= 360;
		}
		if(angZ > 180){				angZ -= 360;
		}
		float limit_az;
		float limit;
		limit_az =					3;
		limit =						60;
		float ang_bas =				0.5f;
		// Tilt beyond 3 degrees is nudged back each frame: 3 degrees for roll and 0.5 for pitch.
		// Beyond 60 degrees, another 60 is taken off. For example, a roll of 70 becomes 7 in one
		// frame.
		if( angZ >					limit_az)		{	transform.Rotate(0, 0, -limit_az);			}
		if( angZ <					-limit_az)		{	transform.Rotate(0, 0, limit_az);			}
		if( angX >					limit_az)		{	transform.Rotate(-ang_bas, 0, 0);			}
		if( angX <					-limit_az)		{	transform.Rotate(ang_bas, 0, 0);			}
		if( angZ >					limit)			{	transform.Rotate(0, 0, -limit);				}
		if( angZ <					-limit)			{	transform.Rotate(0, 0, limit);				}
		if( angX >					limit)			{	transform.Rotate(-limit, 0, 0);				}
		if( angX <					-limit)			{	transform.Rotate(limit, 0, 0);				}
		// In mode 0, horizontal velocity is removed so the object stays in place while an4 plays.
		if(mode == 0){
			GetComponent<Rigidbody>().velocity =													new Vector3(0, GetComponent<Rigidbody>().velocity.y * 0.98f, 0);
		}
																	GetComponent<Rigidbody>().angularVelocity =										GetComponent<Rigidbody>().angularVelocity * 0.9f;//dur
		// Per frame, rising speed is cut to 30%, falling speed to 99.8% and horizontal speed to
		// 98%.
		if(GetComponent<Rigidbody>().velocity.y > 0){		GetComponent<Rigidbody>().velocity =						new Vector3(GetComponent<Rigidbody>().velocity.x * 0.98f,
																																			GetComponent<Rigidbody>().velocity.y * 0.30f, 
																															GetComponent<Rigidbody>().velocity.z * 0.98f);//high
		}else{												GetComponent<Rigidbody>().velocity =						new Vector3(GetComponent<Rigidbody>().velocity.x * 0.98f,
																																			GetComponent<Rigidbody>().velocity.y * 0.998f,
																															GetComponent<Rigidbody>().velocity.z * 0.98f);
		}
		// More than 0.30 above Ana.TerH, vertical velocity is multiplied by 1.5, which speeds up a
		// fall. Combined with the cut above, rising speed keeps 0.3 * 1.5 = 0.45 per frame.
		float ter =								this.transform.position.y -
									Ana.TerH(	this.transform.position.x, this.transform.position.z);
		if(ter > 0.30f){
			GetComponent<Rigidbody>().velocity =					new Vector3(GetComponent<Rigidbody>().velocity.x * 1.00f, GetComponent<Rigidbody>().velocity.y * 1.5f, GetComponent<Rigidbody>().velocity.z * 1.00f);
		}
	}
	void OnCollisionEnter(Collision co){
		// Names beginning with 'T' are ignored. The other names are matched by their first four
		// characters, padded with "12345".
		if(co.collider.name[0] == 'T'){								return;	}
		string s =									co.collider.name + "12345";
		char c =									s[4];
		s =											s.Substring(0, 4);
			 // kaya and agac always set carpma. odun, muce and mant set carpzip when
			 // Ana.Sans(0.6f) holds, and carpma otherwise. Every match ends with yavaslatma_b set.
			 if(s == "kaya"){	carpma =												true;
		}else if(s == "agac"){	carpma =												true;
		}else if(s == "odun")		{
			if(Ana.Sans(0.6f)){	carpzip =												true;
				yavaslatma_b =															true;
			}else{				carpma =												true;					}
		}else if(s == "muce"){
			if(Ana.Sans(0.6f)){	carpzip =												true;
				yavaslatma_b =														    true;
			}else{				carpma =												true;					}
		}else if(s == "mant"){
			if(Ana.Sans(0.6f)){	carpzip =												true;
				yavaslatma_b =															true;
			}else{				carpma =												true;					}
		}
		if(carpma){											yavaslatma_b =											true;					}
	}
	void OnTriggerEnter(Collider co){
		// The collider's string form begins with its object's name. Its first five characters,
		// padded, select the case.
		string s = co + "12345";
		s = s.Substring(0, 5);
		// czehi scores and counts toward Ana.gorev_h only when mode was not yet 0. It always sets
		// mode 0, which leads to an4 and Exp.
		if(s == "czehi"){
			if(mode != 0){Ana.PuanAddZehir(10);Ana.gorev_c++;}
			mode =											0;
			if(Ana.gorev_c >= Ana.gorev_h){
				Ana.LevelOk();
			}
		}else if(s == "aaaaB"){
			// The bite strength depends on Ana.m_aaaa: 100 gives 0.1 and 2 gives 0.2. Other values
			// do nothing.
			if(Ana.m_aaaa == 100){
				if(mode != 0) Ana.PuanAdd(10);
				SnakeBite(0.1f);
				Debug.Log("carptinvurus!!!!!!!!!!");
				if(!Ana.bloodEff_ps.isPlaying){
					Ana.bloodEff_ps.Play();																							}
			}else if(Ana.m_aaaa == 2){
				if(mode != 0) Ana.PuanAdd(20);
				SnakeBite(0.2f);
				Debug.Log("carptinilk!!!!!!!!!!");
				if(!Ana.bloodEff_ps.isPlaying){
					Ana.bloodEff_ps.Play();																							}
			}
		}
	}
	void SnakeBite(float a){
		// Only a live object loses eng. For example, with eng at 1 from Imp, a 0.2 bite leaves 0.8
		// and the slider reads 0.2. Reaching 0 sets mode 0 and counts toward Ana.gorev_h.
		// Otherwise the hit clip starts.
		if(mode == 0){															return;			}
		eng -=								a;
		if(mode != 0)Ana.PuanAdd(10);
		if(eng <= 0){			eng =								0;
			mode =																				0;
			Ana.gorev_c++;
			if(Ana.gorev_c >= Ana.gorev_h){
				Ana.LevelOk();}
		}
		eng_sp.GetComponent<UISlider>().value =						1 - eng;
		if(mode != 0){			hit_b =												true;
			hit_c =																				0;
		}
	}
	void Exp(){
		// Clearing expimp stops Update. The object is moved to a fixed point high on the y axis,
		// its collider is disabled and its bar is hidden until Imp runs again.
		expimp =																					false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position =												new Vector3(0, 1234567, 0);
		gameObject.rigidbody.useGravity =															false;
		cldr.isTrigger =																			true;
		cldr.enabled =																				false;
		GetComponent<Rigidbody>().velocity =														new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().angularVelocity =													new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().Sleep();
		if(eng_sp != null)											NGUITools.SetActive(eng_sp.gameObject, false);
	}
	void Imp(uint renk_zorluk){
		// renk_zorluk packs a level and an entry. For example, 2013 gives lev 2 and av 13, so h is
		// 14 and set 14 of the sprites is used.
		uint lev =							renk_zorluk / 1000;
		uint av =							renk_zorluk % 1000;
		string s =							"" + av;
		if(av < 10)																				s = "0" + s;
		uint h =							(av % 100) + 1;
		// h ranges from 1 to 100. For h above 20, no case matches and the three sprite fields keep
		// their previous values.
		switch(h){
		case  1: eng_sp =					Ana.sprite_en_01;	ces_sp =			Ana.cesaret_01;		kiz_sp =			Ana.kizginlik_01;		break;
		case  2: eng_sp =					Ana.sprite_en_02;	ces_sp =			Ana.cesaret_02;		kiz_sp =			Ana.kizginlik_02;		break;
		case  3: eng_sp =					Ana.sprite_en_03;	ces_sp =			Ana.cesaret_03;		kiz_sp =			Ana.kizginlik_03;		break;
		case  4: eng_sp =					Ana.sprite_en_04;	ces_sp =			Ana.cesaret_04;		kiz_sp =			Ana.kizginlik_04;		break;
		case  5: eng_sp =					Ana.sprite_en_05;	ces_sp =			Ana.cesaret_05;		kiz_sp =			Ana.kizginlik_05;		break;
		case  6: eng_sp =					Ana.sprite_en_06;	ces_sp =			Ana.cesaret_06;		kiz_sp =			Ana.kizginlik_06;		break;
		case  7: eng_sp =					Ana.sprite_en_07;	ces_sp =			Ana.cesaret_07;		kiz_sp =			Ana.kizginlik_07;		break;
		case  8: eng_sp =					Ana.sprite_en_08;	ces_sp =			Ana.cesaret_08;		kiz_sp =			Ana.kizginlik_08;		break;
		case  9: eng_sp =					Ana.sprite_en_09;	ces_sp =			Ana.cesaret_09;		kiz_sp =			Ana.kizginlik_09;		break;
		case 10: eng_sp =					Ana.sprite_en_10;	ces_sp =			Ana.cesaret_10;		kiz_sp =			Ana.kizginlik_10;		break;
		case 11: eng_sp =					Ana.sprite_en_11;	ces_sp =			Ana.cesaret_11;		kiz_sp =			Ana.kizginlik_11;		break;
		case 12: eng_sp =					Ana.sprite_en_12;	ces_sp =			Ana.cesaret_12;		kiz_sp =			Ana.kizginlik_12;		break;
		case 13: eng_sp =					Ana.sprite_en_13;	ces_sp =			Ana.cesaret_13;		kiz_sp =			Ana.kizginlik_13;		break;
		case 14: eng_sp =					Ana.sprite_en_14;	ces_sp =			Ana.cesaret_14;		kiz_sp =			Ana.kizginlik_14;		break;
		case 15: eng_sp =					Ana.sprite_en_15;	ces_sp =			Ana.cesaret_15;		kiz_sp =			Ana.kizginlik_15;		break;
		case 16: eng_sp =					Ana.sprite_en_16;	ces_sp =			Ana.cesaret_16;		kiz_sp =			Ana.kizginlik_16;		break;
		case 17: eng_sp =					Ana.sprite_en_17;	ces_sp =			Ana.cesaret_17;		kiz_sp =			Ana.kizginlik_17;		break;
		case 18: eng_sp =					Ana.sprite_en_18;	ces_sp =			Ana.cesaret_18;		kiz_sp =			Ana.kizginlik_18;		break;
		case 19: eng_sp =					Ana.sprite_en_19;	ces_sp =			Ana.cesaret_19;		kiz_sp =			Ana.kizginlik_19;		break;
		case 20: eng_sp =					Ana.sprite_en_20;	ces_sp =			Ana.cesaret_20;		kiz_sp =			Ana.kizginlik_20;		break;}
		// Resets state for a fresh run in mode 2. eng restarts at 1, and the texture comes from tx
		// at the entry's renk index.
		eng =								1;
		eng_sp.GetComponent<UISlider>().value =									0;
		rende.material.mainTexture =			  tx[      							Ana.levs[lev].avlar[av].renk];
		cldr.enabled =																				true;
		cldr.isTrigger =																			false;
		gameObject.rigidbody.useGravity =															true;
		expimp =																					true;
		carpma =																					false;
		don_b =																						false;
		mode =																						2;
		hiz_sinirli =																				1f;
		mov_mode =																					0;
		idle_o =																					0.8f;
		idle_min_t =																				0.5f;
		idle_max_t =																				1f;
		float d;
		float e;
		// Each tuning value uses e = i * d capped at 1, with i = Ana.man_zorluk + 0.5.
		float i    =						Ana.man_zorluk + 0.5f;
		d =									Ana.levs[lev].avlar[av].hiz_p;
		e =									i	*				d;
		if(e > 1)															{		e =				1f;			}
		// With e = 0.5, hiz_min_t is 1.5 s and hiz_max_t is 6 s between speed changes.
		hiz_min_t =							0.5f +		(2	*	(1	-		e));
		hiz_max_t =							hiz_min_t	*	2	*	2;
		hiz_t =								1;
		d =									Ana.levs[lev].avlar[av].hiz_v;
		e =									i	*				d;
		if(e > 1)															{		e =				1f;			}
		// With e = 1, speed ranges from 1.1 to 1.65 times Ana.speedrun.
		hiz_min=							(0.4f+(0.7f	*				e)) * Ana.speedrun;
		hiz_max =							hiz_min			*	1.5f;
		hiz =								Ana.speedrun;
		d =									Ana.levs[lev].avlar[av].rot_p;
		e =									i	*				d;
		if(e > 1)															{		e =				1f;			}
		// A higher e gives shorter intervals between free turns: from 0.1 to 0.3 s at e = 1, and
		// from 1.7 to 5.1 s at e = 0.
		rot_min_t =							0.1f +		(1.6f *	(1	-		e));
		rot_max_t =							rot_min_t	*	3;
		rot_t =								1;
		d =									Ana.levs[lev].avlar[av].rot_t;
		e =									i	*				d;
		if(e > 1)															{	e =					1f;	}
		// RotSerbest multiplies this by 10, so a free turn lasts between 0.1 s at e = 1 and 2 s at
		// e = 0.
		roty_sertlik =						0.1f +		(1.9f *	(1	-		e));
		roty_sertlik *= 0.1f;
		d =									Ana.levs[lev].avlar[av].rot_y;
		e =									i	*				d;
		if(e > 1)															{			e =					1f;	}
		roty_genis_min =					5f +		17f	*	e;
		roty_genis_max =					roty_genis_min	*	4;
		d =									Ana.levs[lev].avlar[av].rot_o;
		// rot_o is used without i and without a cap. For example, d = 0.5 gives a rot_denge_o of
		// 0.5.
		rot_denge_o =						0.1f +		(0.8f *	(1	-		d));
		transform.rotation =				Quaternion.Euler(Vector3.zero);
		// Rotation is reset to zero and the body starts with a downward speed of 20.
		rigidbody.velocity =				new Vector3(rigidbody.velocity.x, -20f, rigidbody.velocity.z);
		// ekA of 1 gives anger 0.7 and ekA of 0 gives 2.7. Anim passes anger to Ana.darbe_t.
		anger =								(0.7f + (1	-		Ana.levs[lev].avlar[av].ekA) * 2);
		courage =							 		   Ana.levs[lev].avlar[av].ekB;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		// Mass scales with the object's x scale.
		rb.mass =							10	*	this.transform.lossyScale.x;	
	}
}
