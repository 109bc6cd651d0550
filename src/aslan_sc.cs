/*
 * Steers one roaming creature body over a terrain: each frame it sorts the distance to
 * Ana.yilannokta into bands, switches between standing and moving, turns and moves, then picks an
 * animation, corrects tilt and velocity and plays a sound. Turning has two stages: RotKontrol and
 * RotSerbest place an order through a RotEmirVer method, and Rot spreads that order over
 * rot_hedef_t seconds, while bk holds off new orders for a set time. Don freezes a body that stays
 * off-screen, and DonCoz thaws it once it is visible again. Attacks and bites go through static
 * state on Ana, and an attack clip claims Ana.saldiri_var_b only while it is false. Imp loads
 * tuning, UI bars and texture from Ana.levs, and Exp parks and disables the body when the death
 * animation ends.
 */
using UnityEngine;


public class aslan_sc : MonoBehaviour {


	
	/// <summary>
	/// Distance ahead of the cached position where RotKontrol samples Ana.TerHLimitsiz for water;
	/// MovCtrl probes the shorter LIM_SU_RED, so water is seen for turning before movement is
	/// halted.
	/// </summary>
	private const float LIM_SU = 20f;
	private const float LIM_SU_RED = 15f;
	/// <summary>
	/// Probe distance used only when already outside Ana.TH, to search for a heading that points
	/// back inside.
	/// </summary>
	private const float LIM_SINIR = 9f;
	/// <summary>
	/// Length of the forward raycast in the free-roaming branch of RotKontrol.
	/// </summary>
	private const float AGAC_MESAFE = 5f;
	
	/// <summary>
	/// Turn state shared by the RotEmirVer methods and Rot: rot_emir_b marks a pending order,
	/// rot_sureci_b a turn in progress, rot_nihai_y the relative yaw to cover, rot_hedef_t its
	/// duration in seconds and rot_top_y how much has been applied so far.
	/// </summary>
	private bool rot_sureci_b = false;
	private bool rot_emir_b = false;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dy;
	private float rot_top_y;
	
	/// <summary>
	/// 0 moves at hiz, 1 at hiz_sinirli, 2 stands still and 3 stands for the attack animation;
	/// MovCtrl rewrites it every moving frame, and Mov and Anim read it.
	/// </summary>
	private int mov_mode = 0;
	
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
	
	
	/// <summary>
	/// Slow-walk speed for mov_mode 1, set to 1 in Imp.
	/// </summary>
	private float hiz_sinirli;
	
	private float rot_t;
	private float rot_c;
	private float rot_min_t;
	private float rot_max_t;
	private float rot_denge_o;
	
	/// <summary>
	/// RotSerbest multiplies this by 10 to get the duration of a free turn in seconds.
	/// </summary>
	private float roty_sertlik;
	
	
	private float roty_genis_min;
	private float roty_genis_max;
	
	
	private Renderer rende;
	public bool expimp = true;
	
	
	/// <summary>
	/// Block timer: while bk is set, RotKontrol only advances bk_c and places no new order until
	/// bk_c passes bk_t.
	/// </summary>
	private float bk_c = 0f;
	private float bk_t = 0f;
	private bool bk = false;
	
	public Rigidbody rb;
	
	
	public Texture[] tx;
	
	
	private Collider cldr;
	
	/// <summary>
	/// Set each frame by Yilana; 0 means none of the three distance tests matched.
	/// </summary>
	private int mode_yilana = 0; // 1 = yakin, 2 = kova, 3 = uzak
	
	private Vector3 pos;
	
	/// <summary>
	/// Frozen flag set by Don and cleared by DonCoz; while it is set, Update runs nothing but
	/// EngBar and the visibility check.
	/// </summary>
	private bool don_b = false;
	
	private int mode = 0; // 0 = olmus, 1 = durmus, 2 = hareket
	
	/// <summary>
	/// Set by OnCollisionEnter and consumed by the next RotKontrol pass that reaches the no-water
	/// branch.
	/// </summary>
	private bool carpma = false;
	private float c_don = 0f;
	
	/// <summary>
	/// Slow-walk flag, cleared by MovCtrl after 0.5 s.
	/// </summary>
	private bool yavaslatma_b = false;
	private float yavaslatma_c = 0f;
	
	/// <summary>
	/// Set by some collisions; Update applies one hop backwards and up on the next moving frame and
	/// then clears it.
	/// </summary>
	private bool carpzip = false;
	
	
	public bool sleep = false;
	
	
	private AudioSource as_1;
	private AudioSource as_2;
	
	
	/// <summary>
	/// Time since the last sound decision, and the random interval until the next one.
	/// </summary>
	private float c_au = 0f;
	private float t_au = 0f;
	
	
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
	
	
	/// <summary>
	/// saldiri_b says whether this instance is attacking; hit_b shows the hit animation for 0.5 s
	/// after a bite.
	/// </summary>
	private bool saldiri_b = false;
	private bool hit_b = false;
	private float saldiri_c = 0f;
	private float saldiri_t = 0f;
	
	private float hit_c = 0f; 
	
	private int saldiri_anim = 0; // 0 direk, 1 sol, 2 sag
	
	
	private UISprite eng_sp;
	
	
	private UISprite ces_sp;
	private UISprite kiz_sp;
	
	/// <summary>
	/// Remaining energy: 1 after Imp, lowered by SnakeBite, and at 0 the instance switches to mode
	/// 0.
	/// </summary>
	private float eng;
	
	/// <summary>
	/// anger is copied to Ana.darbe_t when an attack clip starts; courage is the value Saldiri
	/// passes to Ana.Sans when deciding whether to start or stop an attack.
	/// </summary>
	private float anger;
	private float courage;
	
	
	// Use this for initialization
	void Start () {
		
		expimp = true;
		
		
		rende = gameObject.GetComponentInChildren<Renderer>();
		
		
		// Start sets 100 here, and Imp later replaces it with a mass derived from the object's
		// scale.
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 100f;
		
		cldr = gameObject.GetComponentInChildren<Collider>();
		
		
		pos = transform.position;
		
		
		// Needs at least two AudioSources on the object, otherwise the indexing throws; Au plays
		// as_1 in band 2 and as_2 in band 1.
		AudioSource[] aa = gameObject.GetComponents<AudioSource>();
		as_1 = aa[0];
		as_2 = aa[1];
		
		
		an0 = "idle";
		an1 = "idle";
		an2 = "walk";
		an3 = "run";
		an4 = "death";
		an5 = "death";
		an6 = "bite";
		an7 = "jumpAttack";
		an8 = "clawsAttackCombo";
		an9 = "getHit";
		
	
		// Walk and death clips play at half speed, the three attack clips at double speed.
		animation[an0].speed = 0.9f;
		animation[an1].speed = 0.9f;
		
		animation[an2].speed = 0.5f;
		animation[an3].speed = 1f;
		
		animation[an4].speed = 0.5f;
		animation[an5].speed = 0.5f;
		
		animation[an6].speed = 2f;
		
		animation[an7].speed = 2f;
		
		animation[an8].speed = 2f;
		
		animation[an9].speed = 0.5f;

		
	}
	
	
	// Update is called once per frame
	void Update () {
		
		// Either flag stops the whole update; Exp clears expimp, so an exploded instance stays
		// inert until Imp sets it again.
		if(!Ana.game_b) return;
		
		if(!expimp) return;
		
		
		// Runs before the freeze check, so the bar is shown or hidden even while the body is
		// frozen.
		EngBar();
		
		
		if(don_b) {
			
			
			if(rende.isVisible) {
				DonCoz();
			}
			
			
			return;
		}
		
		
		// Off-screen timer. Outside bands 1 and 2, c_don jumps to 10, so the freeze happens at
		// once whenever Ana.donma_t is under 10; in bands 1 and 2 the body needs Ana.donma_t
		// seconds off-screen. c_don is reset only on freezing, so off-screen time adds up across
		// separate stretches.
		if(!rende.isVisible) {
			
			
			if(mode_yilana == 0 || mode_yilana == 3) c_don = 10f;
			
			
			c_don += Time.deltaTime;
			if(c_don > Ana.donma_t) {
				
				c_don = 0f;
				
				Don();
				
				return;
			}
		}
		
		
		// Cached for RotKontrol and MovCtrl, whose probes all start from this point.
		pos = transform.position;
		
		
		// In mode 0 no steering runs, but Anim, Duzeltme and Au still do, so the death clip plays
		// and the sounds stop.
		if(mode != 0) {
			
			Yilana();
			
			
			IdleCtrl();
			
			
			if(mode == 2) {
			
				
				// Order matters: RotKontrol places a turn order that Rot starts in the same frame,
				// and MovCtrl sets mov_mode before Mov reads it.
				RotKontrol();
				Rot();
				
				MovCtrl();
				Mov();
			
			
				// One-off hop after some collisions: an upward and backward force plus a half-unit
				// shift back and up; then rot_t = rot_c + 0.3 holds off the next free turn in
				// RotSerbest for 0.3 s.
				if(carpzip) {
					rigidbody.AddForce(Vector3.up * 80f + transform.TransformDirection(Vector3.back * 10f));
					transform.position += transform.TransformDirection(Vector3.back * 0.5f);
					transform.position += transform.TransformDirection(Vector3.up * 0.5f);
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
			
		}
		
		
		Anim();
		
		
		Duzeltme();
		
		
		Au();
		
	}// update
	
	
	/// <summary>
	/// Measures from a point 0.1 ahead to Ana.yilannokta and sets mode_yilana. The tests run in
	/// order, so the first matching limit wins, and a distance that passes none of them gives 0.
	/// </summary>
	private void Yilana() {
		
		
		Vector3 nokta = transform.position;
		nokta += transform.TransformDirection(Vector3.forward * 0.1f);
		float mesa = Vector3.Distance(nokta, Ana.yilannokta.transform.position);
		
		
		// Under 4 units, with no attack running on Ana or here, this instance is registered on Ana
		// as the attacker and Ana.zebra_var is raised.
		if(mesa < 4f && Ana.saldiri_var_b == false && saldiri_b == false) { // Dalma saldırı
			Ana.saldiran_go = gameObject;
			Ana.zebra_var = true;	
		}
		
		
		if(mesa < Ana.yakin_mesa) {
			mode_yilana = 1;
			// Setting bk_t to 0 ends any RotKontrol block on its next pass, so in the nearest band
			// turns can be reordered every frame.
			bk_t = 0f;
		}
		else if(mesa < Ana.kova_mesa) {
			mode_yilana = 2;		
		}
		else if(mesa > Ana.uzak_mesa) {
			mode_yilana = 3;		
		}
		else {
			mode_yilana = 0;		
		}
	}
	
	
	/// <summary>
	/// Stops both sources in mode 0. Otherwise it re-decides every t_au seconds: band 1 plays as_2
	/// and checks again after 0.3 to 0.9 s, band 2 plays as_1 and checks again after 0.5 to 1.5 s,
	/// and bands 0 and 3 stop both. A clip that is already playing is not restarted.
	/// </summary>
	private void Au() {
		
		
		if(mode == 0) {
			if(as_1.isPlaying) as_1.Stop();
			if(as_2.isPlaying) as_2.Stop();
			
		
			return;
		}
		
		// Volume follows Ana.set_sound every frame, not just when a clip starts.
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		c_au += Time.deltaTime;
		if(c_au > t_au) {
			c_au = 0f;
			
			int tip = 0;
			if(mode_yilana == 0) { tip = 0; }
			else if(mode_yilana == 1) { tip = 2; }
			else if(mode_yilana == 2) { tip = 1; }
			else if(mode_yilana == 3) { tip = 0; }
			
			switch(tip) {
			
			case 0:
				if(as_1.isPlaying) as_1.Stop();
				if(as_2.isPlaying) as_2.Stop();
				t_au = Random.Range(0.5f, 1f);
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
	/// Decides turn orders in this priority: a running block, being outside Ana.TH, water LIM_SU
	/// ahead, a pending collision, the attack decision, steering near Ana.aaaaBas, and last free
	/// roaming with an obstacle raycast. Every order it places starts a block of a set length; the
	/// branches without an order fall through to RotSerbest.
	/// </summary>
	private void RotKontrol() {
		
		if(bk) {
			bk_c += Time.deltaTime;
			if(bk_c > bk_t) {
				bk_c = 0f;
				bk = false;
			}
			
			return; // sinir_disi donmaya tekrar girmemek için
		}
		
		
		// İLK DONME
		bool sinir_disi = false;
		
		// A coordinate beyond Ana.TH on either axis counts, so the allowed area is a square
		// centred on the origin.
		if(Mathf.Abs(transform.position.x) > Ana.TH)
			sinir_disi = true;
		if(Mathf.Abs(transform.position.z) > Ana.TH)
			sinir_disi = true;
		
		
		if(sinir_disi == false) {
			
			float dif;
			Vector3 nokta;
			bool b_su,b_yilantoz;
			
			
			nokta = pos + transform.TransformDirection(Vector3.forward * LIM_SU);
			
			
			// SU
			float th = Ana.TerHLimitsiz( nokta.x, nokta.z );
			b_su = false;
			if(th < Ana.su_y)
				b_su = true;
			
			// YILANTOZ
			b_yilantoz = false;
			if(mode_yilana == 1 || mode_yilana == 2)
				b_yilantoz = true;
			
			
			// While attacking, the band and any collision are ignored so that the attack steering
			// below is reached; the collision is dropped, not deferred.
			if(saldiri_b) {
				b_yilantoz = false;
				carpma = false;
			}
			
			
			if(b_su == false) {
			
			
				// A collision outside bands 1 and 2 turns the body roughly around, by 150 to 210
				// degrees, over 0.3 s with a 0.4 s block.
				if(b_yilantoz == false && carpma) { // AGAC YEREZİ
					
					carpma = false;
					dif = Random.Range(150f, 210f);
					RotEmirVerSagaSola(dif, 0.3f);
					bk = true;
					bk_c = 0f;
					bk_t = 0.4f;
				}
				else if(b_yilantoz && carpma) { // YILANTOZ
					
					carpma = false;
					
					#region YILANTOZ YONUNE YAKIN REST
					
					
					// Picks an absolute heading in the overlap of two windows: 75 degrees either
					// side of the Ana.aaaaBas heading, and 100 to 260 degrees from our own
					// heading, which lies behind us. Example: our yaw 0 and its heading 170 give
					// 95..245 and 100..260, so a heading from 100 to 245 is drawn. With no
					// overlap, the whole back window is used.
					float angle = Ana.aaaaBas.transform.rotation.eulerAngles.y; // gidilen yon
					// the player's heading within 180 degrees of our back, so neither range wraps at ±180
					angle = Ana.Aci180(angle - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
					
					
					float an,ay,am,na,nx,nm;
					
					
					an = angle + 75f;
					ay = an;
					
					
					an = angle - 75f;
					am = an;
					
					
					if(am < ay) {
						na = am;
						nx = ay;
					} else {
						na = ay;
						nx = am;
					}
					
					
					angle = transform.rotation.eulerAngles.y; // aslan yonü
					an = angle + 260f;
					ay = an;
					
					
					an = angle + 100f;
					am = an;
					
					
					if(am < ay) {
						an = am;
						nm = ay;
					} else {
						an = ay;
						nm = am;
					}
					
					
					float na2,nx2;
					
					if(na < an) na2 = an;
					else na2 = na;
					
					if(nx < nm) nx2 = nx;
					else nx2 = nm;
					
					
					if(na2 < nx2) {
						dif = Random.Range(na2, nx2);
					}
					else {
						dif = Random.Range(an, nm);
					}
					
					#endregion
					
					// A 1 s block lets the body complete this turn before the next decision.
					RotEmirVerEuler(dif, 0.3f);
					bk = true;
					bk_c = 0f;
					bk_t = 1f;
					
				}
				else {
					
					// Saldiri updates saldiri_b only on this path, so the attack decision pauses
					// while the body is blocked, near water, outside Ana.TH or handling a
					// collision.
					Saldiri();
					
					
					if(saldiri_b) { // SALDIRIYOR
						
						// In band 1, if our heading is within 90 degrees of the Ana.aaaaBas
						// heading, the body turns 120 to 155 degrees further away on the side of
						// the difference instead of facing the target.
						if(mode_yilana == 1) {
							
							float kendiY = Ana.Aci180(transform.rotation.eulerAngles.y);
							float basY = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
							float fark = kendiY - basY;
							fark = Ana.Aci180(fark);
							
							if(Mathf.Abs(fark) < 90f) {
								fark = Mathf.Sign(fark) * Random.Range(120f, 155f);
								RotEmirVerSagaSola(fark, 0.4f);
								bk = true;
								bk_c = 0f;
								bk_t = 0.45f;
								return;
							}
						}
						
						
						// Otherwise the body turns to face Ana.yilannokta over 0.4 s;
						// RotEmirVerQuad uses only the yaw of the look rotation.
						Vector3 hedef = Ana.yilannokta.transform.position;
						hedef += Ana.yilannokta.transform.TransformDirection(Vector3.forward * -0f);
						Vector3 kendi = transform.position;
						kendi += transform.TransformDirection(Vector3.forward * -0f);
						Quaternion bakis = Quaternion.LookRotation(hedef - kendi);
						
						RotEmirVerQuad(bakis, 0.4f);
						bk = true;
						bk_c = 0f;
						bk_t = 0.45f;
						return;
					}
					
					
					if(b_yilantoz) { // YILANTOZ
						
						nokta = pos + transform.TransformDirection(Vector3.forward * 0.2f);
						
						// This applies only when a 0.2 step would bring the body closer to
						// Ana.aaaaBas. The new heading is the Ana.aaaaBas heading plus an integer
						// offset from -75 to 74, because the int overload of Random.Range excludes
						// its maximum.
						if(Vector3.Distance(nokta, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)) {
							
							dif = Random.Range(-75, 75);
							// RANDOM
							dif += Ana.aaaaBas.transform.rotation.eulerAngles.y; // ANAYA YAKINLAF
							
							
							RotEmirVerEuler(dif, 0.3f);
							bk = true;
							bk_c = 0f;
							bk_t = 0.2f;
						}
						else {
						
							RotSerbest();
						}
					}
					else { // NORMAL/SERBEST
						
						
						// ONUNDE AGAC VARSA
						
						
						Vector3 ww = new Vector3(transform.position.x, transform.position.y, transform.position.z);
						Vector3 nn = transform.TransformDirection(Vector3.forward * 1f);
						
						Ray rr = new Ray(ww, nn);
						
						Debug.DrawRay(ww, nn);
						
						bool donus = false;
						
						RaycastHit hh;
						// Any hit within AGAC_MESAFE whose collider name does not start with agac
						// triggers a small right turn; the appended padding keeps Substring(0,4)
						// from throwing on names shorter than four characters.
						if (Physics.Raycast(rr, out hh, AGAC_MESAFE)) {
							
							string ad = hh.collider.name + "12345";
							string onek = ad.Substring(0,4);
							
							if(onek != "agac") {
								Debug.Log("dondondon");
								donus = true;
							}
						
						}
						
						
						if(donus) {
							
							Debug.Log("donus4");
							
							// Turns 10 to 30 degrees over 0.1 s, with a 0.12 s block so the ray is
							// tested again almost at once.
							dif = Random.Range(10f, 30f);
							RotEmirVerSagaSola(dif, 0.1f);
							bk = true;
							bk_c = 0f;
							bk_t = 0.12f;
						}
						else {
							RotSerbest();
						}
					
					}
				
				}
			
			}
			else {
				// Water ahead: rotate randomly, then step 30 degrees at a time, up to 11 more,
				// until a point LIM_SU ahead is above water plus 0.1. The transform itself is
				// rotated for the search and turned back before the order.
				rot_t *= 5f;
				// SUYAZIP YONLENIYOR
				int sayac = 0;
				
				
				// rot_t was multiplied by 5 just above, which lengthens the wait before the next
				// free turn. If none of the 11 steps finds land, the last tried heading is still
				// ordered, and the 2 s block stops a new search meanwhile.
				dif = Random.Range(10, 320);
				Transform tr = transform;
				Quaternion ilk_rot = tr.rotation;
				tr.Rotate(0, dif, 0);
				
				
				nokta = pos + tr.TransformDirection(Vector3.forward * LIM_SU);
				th = Ana.TerHLimitsiz( nokta.x, nokta.z );
				
				while(th < Ana.su_y+0.1f && sayac < 11) {
					tr.Rotate(0, 30, 0);
					sayac++;
					
					nokta = pos + tr.TransformDirection(Vector3.forward * LIM_SU);
					th = Ana.TerHLimitsiz( nokta.x, nokta.z );
				}
				
				
				float yeni_y = tr.rotation.eulerAngles.y;
				tr.rotation = ilk_rot;
				RotEmirVerEuler(yeni_y, 0.3f);
				bk = true;
				bk_c = 0f;
				bk_t = 2f;
				
				
			}
			

		
		}
		else { // SINIR
		
		
			// Outside Ana.TH the next free turn waits 3 s. The search below turns in 30-degree
			// steps from a random start until a point LIM_SINIR ahead is back within Ana.TH on
			// both axes; after 11 steps it gives up and orders the last heading tried.
			rot_t = 3f;
			// SINIRA GIDIYOR
			int sayac = 0;
			
			float dif = Random.Range(10, 320);
			Transform tr = transform;
			Quaternion ilk_rot = tr.rotation;
			tr.Rotate(0, dif, 0);
			
			
			Vector3 nokta = pos + tr.TransformDirection(Vector3.forward * LIM_SINIR);
			
			
			while((Mathf.Abs(nokta.z) > Ana.TH || Mathf.Abs(nokta.x) > Ana.TH) && sayac < 11) {
				tr.Rotate(0, 30, 0);
				sayac++;
				
				nokta = pos + tr.TransformDirection(Vector3.forward * LIM_SINIR);
			}

			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y, 0.3f);
			bk = true;
			bk_c = 0f;
			bk_t = 2f;
			
		}
		
	}// func
	
	
	/// <summary>
	/// Every rot_t seconds, redrawn between rot_min_t and rot_max_t, it orders a relative turn of
	/// roty_genis_min to roty_genis_max degrees. The turn is mirrored to the other side when
	/// Ana.Sans(rot_denge_o) is true and lasts roty_sertlik * 10 seconds. Example: Imp puts
	/// roty_sertlik between 0.01 and 0.2, so a turn lasts 0.1 to 2 s.
	/// </summary>
	private void RotSerbest() {
		
		
		rot_c += Time.deltaTime;
		if(rot_c > rot_t) {
			rot_c = 0f;
			rot_t = Random.Range(rot_min_t, rot_max_t);
			float dif, tim, ort;
			
			tim = roty_sertlik * 10f;
			
			
			ort = Random.Range(roty_genis_min, roty_genis_max);
			if(Ana.Sans(rot_denge_o)) {
				ort *= -1f;
			}
			
			dif = ort;
			
			RotEmirVerSagaSola(dif, tim );
		
		
		}
	
	}// func
	
	
	/// <summary>
	/// The three order methods differ only in their input: SagaSola takes a relative yaw, while
	/// Quad and Euler take an absolute one and subtract the current yaw. Each cancels a turn in
	/// progress, and the new turn starts at the next Rot call.
	/// </summary>
	private void RotEmirVerSagaSola(float y, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	private void RotEmirVerQuad(Quaternion q, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	private void RotEmirVerEuler(float y, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	
	/// <summary>
	/// Applies the order in equal per-frame steps of deltaTime * rot_nihai_y / rot_hedef_t and
	/// clips the last step to the remainder, so the total equals rot_nihai_y. Example: 90 degrees
	/// over 0.3 s at 0.02 s frames is 6 degrees a frame for 15 frames. The rotation is rebuilt from
	/// yaw alone, so pitch and roll are reset on every turning frame.
	/// </summary>
	void Rot() {
		
		if(!rot_sureci_b) {
			if(rot_emir_b) {
				rot_emir_b = false;
				rot_sureci_b = true;
				rot_top_y = 0f;
			}
		}
		
		if(rot_sureci_b) {
			
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			
			
			float sol = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if(sol < Mathf.Abs(rot_dy)) {
				
				rot_dy = Mathf.Sign(rot_dy) * sol;
				
				rot_sureci_b = false;
				
			}
			
			
			float simdiki = transform.rotation.eulerAngles.y;
			transform.rotation = Quaternion.Euler(0, simdiki + rot_dy, 0);
			rot_top_y += rot_dy;
			
		}
	}
	
	
	/// <summary>
	/// In mode 1, bands 1 and 2 start movement at once. Otherwise, every idle_t seconds, the body
	/// stays idle when Ana.Sans is true for idle_o (0.95 in band 3); while waiting it returns
	/// early, so the speed timer below is paused. Every hiz_t seconds outside bands 1 and 2, the
	/// speed timer either stops the body on the same kind of roll or draws a new hiz.
	/// </summary>
	private void IdleCtrl() {
		
		
		if(mode == 1) {
			
			if(mode_yilana == 1 || mode_yilana == 2) {
				mode = 2;
			}
			else {
			
				idle_c += Time.deltaTime;
				if(idle_c > idle_t) {
					
					float idleSansi = idle_o;
					
					if(mode_yilana == 3) {
						idleSansi = 0.95f;
					}
					
					
					idle_c = 0f;
					idle_t = Random.Range(idle_min_t, idle_max_t);
					if(Ana.Sans(idleSansi) == false) {
						mode = 2;
					}
				}
				else {
				
					return;
				}
				
			}
		
		}
		
		
		hiz_c += Time.deltaTime;
		if(hiz_c > hiz_t) {
			
			hiz_c = 0f;
			hiz_t = Random.Range(hiz_min_t, hiz_max_t);
			
			float durmaSansi = idle_o;
			
			if(mode_yilana == 3) {
				durmaSansi = 0.95f;
			}
			else if(mode_yilana == 1 || mode_yilana == 2) {
				// Bands 1 and 2 keep the current speed and never switch to standing here.
				return;
			}
			
			if(Ana.Sans(durmaSansi)) {
				mode = 1;
			}
			else {
				hiz = Random.Range(hiz_min, hiz_max);
			}
			
		
		}
		
	}
	
	
	/// <summary>
	/// Recomputed from 0 on every moving frame, and the first matching rule wins. A point
	/// LIM_SU_RED ahead that is past Ana.THLIM or over water stops the body, attacking in band 1
	/// gives mode 3, and a shared attack on Ana keeps full speed; otherwise the slow walk applies
	/// while yavaslatma_b lasts. Setting bk_t to 0.1 also shortens any running RotKontrol block.
	/// </summary>
	private void MovCtrl() {
		
		mov_mode = 0;
		
		
		Vector3 nokta;
		float th;
		
		
		nokta = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		if(Mathf.Abs(nokta.x) > Ana.THLIM || Mathf.Abs(nokta.z) > Ana.THLIM) {
			
			
			mov_mode = 2;
			bk_t = 0.1f;
			
			
			return;
		}
		
		
		nokta = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		th = Ana.TerHLimitsiz(nokta.x, nokta.z);
		if(th < Ana.su_y) {
			
			mov_mode = 2;
			bk_t = 0.1f;
			
			return;
		}
		
		
		if(mode_yilana == 1 && saldiri_b) {
			
			
			mov_mode = 3; // Saldiri
			return;
		}
		
		
		if(Ana.saldiri_var_b) {
			return;
		}
		
		
		// In the near and middle bands it stops the body when a step would bring it closer to the
		// player.
		if( mode_yilana == 1 || mode_yilana == 2) {
		
			float mesa = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
			
			nokta = pos + transform.TransformDirection(Vector3.forward * 0.1f);
			float yeniMesa = Vector3.Distance(Ana.aaaaBas.transform.position, nokta);
			if(yeniMesa < mesa) {
				mov_mode = 2;
				return;
			}
		}
		
		
		if(yavaslatma_b) {
			mov_mode = 1; // Yavas yurur
			
			
			yavaslatma_c += Time.deltaTime;
			if(yavaslatma_c > 0.5f) {
				yavaslatma_b = false;
				yavaslatma_c = 0f;
			}
		}
		
	}
	
	
	/// <summary>
	/// Moves the transform directly rather than through the rigidbody; modes 2 and 3 do not move
	/// the body.
	/// </summary>
	private void Mov() {
		
		switch(mov_mode) {
			
			case 0:
				
				transform.position += transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime );
				
				break;
			
			case 1:
				
				transform.position += transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime );
				
				break;
			
			case 2:
				
				break;
			
			case 3:
				
				break;
			
		}
		
		
	}// func
	
	
	/// <summary>
	/// Freezes the body: no gravity, a trigger collider, zero velocities and a sleeping rigidbody.
	/// DonCoz restores gravity and the solid collider but not the velocity, so the body resumes
	/// from rest.
	/// </summary>
	private void Don() {
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		rigidbody.velocity = new Vector3(0f, 0f, 0f);
		rigidbody.angularVelocity = new Vector3(0f, 0f, 0f);
		rigidbody.Sleep();
		don_b = true;
	}
	private void DonCoz() {
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		don_b = false;
	}
	
	
	/// <summary>
	/// In band 1 it always attacks. Elsewhere within MesafeLim, every saldiri_t seconds it toggles:
	/// an attack stops when Ana.Sans(1 - courage) is true and starts when Ana.Sans(courage) is
	/// true. The timer keeps counting while Ana.saldiri_var_b is set, so the decision comes on the
	/// first frame after it clears. Outside the limit the attack ends and the next check waits 1 s.
	/// </summary>
	private void Saldiri() {
		
		if(mode_yilana == 1) {
			
			saldiri_b = true;
		}
		else {
				if(MesafeLim()) { // SINIRDA
				
					// SALDIR KONTROL ET
					
					saldiri_c += Time.deltaTime;
					
					if(Ana.saldiri_var_b) return;
					
					if(saldiri_c > saldiri_t) {
						saldiri_c = 0f;
						// Integer overload, so the wait is 2, 3 or 4 seconds.
						saldiri_t = Random.Range(2, 5);
					
						if(saldiri_b) {
							float sansSiniri = 1f - courage;
							if(Ana.Sans(sansSiniri)) { // false a gecir
								saldiri_b = false;
							}
						}
						else {
							float sansi = courage;
							if(Ana.Sans(sansi)) {
								saldiri_b = true;
							}
						}
					}
			
			
			}
			else {
				
				saldiri_b = false;
				saldiri_c = 0f;
				saldiri_t = 1f;
			}
			
			}
		
	}// func
	
	
	private bool MesafeLim() {
		// True within Ana.uzak_mesa minus 5 of Ana.aaaaBas.
		float mesa = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		float limit = Ana.uzak_mesa - 5f;
		
		if(mesa < limit) {
			return true;
		}
		else {
			return false;
		}
		
	}
	
	
	private float MesafeKac() {
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
	}
	
	
	/// <summary>
	/// The bar is hidden while the renderer is off-screen. Otherwise the courage slider and the 2.6
	/// - anger slider are refreshed with a tiny random offset, and the bar is placed 2 units above
	/// the body.
	/// </summary>
	private void EngBar() {
		
		
		if(rende.isVisible == false) {
			if(eng_sp != null)
				NGUITools.SetActive(eng_sp.gameObject, false);
			return;
		}
		else {
			if(eng_sp != null)
				NGUITools.SetActive(eng_sp.gameObject, true);
			
		}
		
		
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger + Random.Range(0.0001f, 0.001f);
		
		
		Vector3 yer = transform.position + transform.TransformDirection(Vector3.up * 2f); // BAR YERİ
		
		
		Vector3 ekran = Ana.play_cam.WorldToViewportPoint(yer);
		
		// Converts the viewport point to coordinates around the screen centre on a 1280x720
		// reference. Screens wider than 16:9 keep a height of 720 and widen; taller ones keep a
		// width of 1280 and grow taller. Example: 1024x768 gives oran 0.75 and fark 0.75, so the
		// reference becomes 1280x960, and viewport (0.5, 0.5) maps to (0, 0).
		float yukseklik = Screen.height;
		float genislik = Screen.width;
		float oran = yukseklik / genislik;
		
		// 0.5625 = 9/16
		
		float oran_ref = 0.5625f;
		
		float fark = oran_ref / oran;
		
		if(oran <= oran_ref) {
			genislik = 1280 * fark;
			yukseklik = 720;
		}
		else {
			yukseklik = 720 * (1f/fark);
			genislik = 1280;
		}
		
		
		ekran.x *= genislik;
		ekran.y *= yukseklik;
		
		
		ekran.x -= genislik / 2;
		ekran.y -= yukseklik / 2;
		
		
		eng_sp.transform.localPosition = ekran;
		
		
	}//func
	
	
	/// <summary>
	/// For 0.5 s after a bite, the hit clip overrides every other animation.
	/// </summary>
	private void Anim() {
		
		if(hit_b) {
			
			hit_c += Time.deltaTime;
			if(hit_c > 0.5f) {
				hit_b = false;
			}
			else {
			
				if(animation.IsPlaying( an9 ) == false)
					animation.CrossFade(an9, 0.03f);
				
				
				return;
			}
		}
		
		
		// After 85% of the death clip, points are added and Exp stops further updates, so this
		// runs once per death.
		if(mode == 0) {
			if(animation.IsPlaying( an4 ) == false)
				animation.CrossFade(an4, 0.03f);
			else if(animation[ an4 ].normalizedTime > 0.85f) {
				Ana.PuanAdd(100);
				Exp();
			}
		}
		else if(mode == 2) {
			
			
			if(mov_mode == 0) { // Kosuyor
				if(animation.IsPlaying( an3 ) == false)
					animation.CrossFade(an3, 0.05f);
			}
			else if(mov_mode == 1) { // Yuruyor
				if(animation.IsPlaying( an2 ) == false)
					animation.CrossFade(an2, 0.05f);
			}
			else if(mov_mode == 2) { // Nefes aliyor
				
				if(animation.IsPlaying( an1 ) == false)
					animation.CrossFade(an1, 0.1f);
			}
			else if(mov_mode == 3) { // Saldiri
				
				
				// Each attack clip starts only when no attack is registered on Ana. It then claims
				// Ana.saldiri_var_b and fills the shared hit data, with anger as Ana.darbe_t and a
				// 300-unit push along our forward, left or right axis. Past 85% of the clip,
				// saldiri_anim is redrawn as 0, 1 or 2.
				switch(saldiri_anim) {
					
					
					case 0:
				
						if(animation.IsPlaying( an6 ) == false) {
							
							
							if(Ana.saldiri_var_b == false) {
								
								Ana.saldiran_go = gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.forward * 300f);
								
								
								animation.CrossFade(an6, 0.1f);
							}
						}
						else if(animation[ an6 ].normalizedTime > 0.85f) {
							
							
							saldiri_anim = Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim.ToString());
						}
						
						break;
					
					
					case 1:
				
						if(animation.IsPlaying( an7 ) == false) {
							
							
							if(Ana.saldiri_var_b == false) {
								
								Ana.saldiran_go = gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.left * 300f);
								
								
								animation.CrossFade(an7, 0.1f);
							}
						}
						else if(animation[ an7 ].normalizedTime > 0.85f) {
							
							
							saldiri_anim = Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim.ToString());
						}
						
						break;
						
					
					case 2:
				
						if(animation.IsPlaying( an8 ) == false) {
							
							
							if(Ana.saldiri_var_b == false) {
								
								Ana.saldiran_go = gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.right * 300f);
								
								
								animation.CrossFade(an8, 0.1f);
							}
						}
						else if(animation[ an8 ].normalizedTime > 0.85f) {
							
							
							saldiri_anim = Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim.ToString());
						}
						
						break;
						
					
				}
				
			}
		}
		else if(mode == 1) {
			
			
			// The roll happens every frame, but a crossfade happens only when neither idle clip is
			// playing.
			if(Ana.Sans(0.3f)) {
				if(animation.IsPlaying( an0 ) == false && animation.IsPlaying( an1 ) == false)
					animation.CrossFade(an1, 0.2f);
			}
			else {
				if(animation.IsPlaying( an1 ) == false && animation.IsPlaying( an0 ) == false)
					animation.CrossFade(an0, 0.2f);
			}
			
		}
	}
	
	/// <summary>
	/// Keeps the body near upright. Pitch and roll are mapped to -180..180; roll beyond 3 degrees
	/// is corrected by 3 degrees a frame and pitch by 0.5, with an extra 60 degrees of correction
	/// once either angle passes 60.
	/// </summary>
	private void Duzeltme() {
		
		
		float aci_x = transform.rotation.eulerAngles.x;
		float aci_z = transform.rotation.eulerAngles.z;
		
		if(aci_x > 180f) {aci_x -= 360f;}
		if(aci_z > 180f) {aci_z -= 360f;}
		
		float nx = 70f;
		float nz = 3f;
		
		
		nz = 3f;
		nx = 60f;
		
		float rt = 0.5f;
		
		
		if(aci_z > nz) transform.Rotate(0, 0, -nz);
		if(aci_z < -nz) transform.Rotate(0, 0, -(-nz));
		if(aci_x > nz) transform.Rotate(-rt, 0, 0);
		if(aci_x < -nz) transform.Rotate(-(-rt)/1f, 0, 0);
		
		
		if(aci_z > nx) transform.Rotate(0, 0, -nx);
		if(aci_z < -nx) transform.Rotate(0, 0, -(-nx));
		if(aci_x > nx) transform.Rotate(-nx, 0, 0);
		if(aci_x < -nx) transform.Rotate(-(-nx)/1f, 0, 0);
		
		
		// A dead body loses all horizontal velocity.
		if(mode == 0)
			rigidbody.velocity = new Vector3(0f, rigidbody.velocity.y * 0.98f, 0f);
		
		
		rigidbody.angularVelocity = rigidbody.angularVelocity * 0.9f;
	
		
		// Upward speed keeps 30% per frame and downward speed 99.8%; horizontal speed keeps 98%
		// either way.
		if(rigidbody.velocity.y > 0f)
			rigidbody.velocity = new Vector3(rigidbody.velocity.x * 0.98f, rigidbody.velocity.y * 0.3f, rigidbody.velocity.z * 0.98f);
		else
			rigidbody.velocity = new Vector3(rigidbody.velocity.x * 0.98f, rigidbody.velocity.y * 0.998f, rigidbody.velocity.z * 0.98f);
			
		
		// More than 0.3 above Ana.TerH, vertical velocity is scaled by 1.5: a fall speeds up, and
		// a rise already cut to 30% ends at 45%.
		if(transform.position.y - Ana.TerH( transform.position.x, transform.position.z) > 0.3f )
			rigidbody.velocity = new Vector3(rigidbody.velocity.x * 1f, rigidbody.velocity.y * 1.5f, rigidbody.velocity.z * 1f);
		
	}// func
	
	
	/// <summary>
	/// Names starting with T are ignored. The first four characters, padded so short names don't
	/// throw, select the reaction: kaya and agac set carpma, while odun, muce and mant cause a hop
	/// when Ana.Sans(0.6) is true and set carpma otherwise. Any carpma still pending also starts
	/// the slow walk.
	/// </summary>
	void OnCollisionEnter(Collision co) {
		
		
		if(co.collider.name[0] == 'T') return;
		
		string ad = co.collider.name + "12345";
		char cc = ad[4];
		ad = ad.Substring(0,4);
		if(ad == "kaya") {
			carpma = true;
		}
		else if(ad == "agac") {
			carpma = true;
		}
		else if(ad == "odun" || ad == "muce" || ad == "mant") {
			
			
			if(Ana.Sans(0.6f)) {
				
				
				carpzip = true;
				
				
				yavaslatma_b = true;
			}
			else {
				carpma = true;
			}
		}
		
		
		if(carpma) yavaslatma_b = true;
		
	}//func
	
	
	/// <summary>
	/// Concatenating the Collider uses its ToString, which begins with the object name, so the
	/// first five characters of that name are compared.
	/// </summary>
	void OnTriggerEnter(Collider co) {
		
		string ad = co + "12345";
		ad = ad.Substring(0,5);
		
		
		if(ad == "czehi") { // Zehir
			
			
			// Poison always kills. Points and the count for the level are given only if it was
			// alive.
			if(mode != 0) {
				Ana.PuanAddZehir(10);
				Ana.gorev_c++;
			}
			
			mode = 0;
			if(Ana.gorev_c >= Ana.gorev_h) {
				Ana.LevelOk();
			}
		}
		else if(ad == "aaaaB") {
			
			
			// Ana.m_aaaa selects the damage: 100 takes 0.1 energy and 2 takes 0.2. Adding
			// SnakeBite's own 10, a living instance gives 20 or 30 points, and other values do
			// nothing.
			if(Ana.m_aaaa == 100) {
				
				if(mode != 0) Ana.PuanAdd(10);
				
				SnakeBite(0.1f);
				Debug.Log("carptinvurus!!!!!!!!!!");
				if(Ana.bloodEff_ps.isPlaying == false) Ana.bloodEff_ps.Play();
			}
			else if(Ana.m_aaaa == 2) {
				
				
				if(mode != 0) Ana.PuanAdd(20);
				SnakeBite(0.2f);
				
				Debug.Log("carptinilk!!!!!!!!!!");
				if(Ana.bloodEff_ps.isPlaying == false) Ana.bloodEff_ps.Play();
			
			}
			
		}
		
	}//func
	
	
	/// <summary>
	/// Ignored once the body is dead. Energy starts at 1, so about ten 0.1 bites or five 0.2 bites
	/// bring it to 0, subject to float rounding; reaching 0 counts toward Ana.gorev_h and may call
	/// Ana.LevelOk. The slider shows 1 - eng.
	/// </summary>
	private void SnakeBite(float a) { // YILAN
		
		
		if(mode == 0) return;
		
		
		eng -= a;
		
		if(mode != 0)
			Ana.PuanAdd(10);
		
		if(eng <= 0) {
			eng = 0f;
			mode = 0;
			Ana.gorev_c++;
			if(Ana.gorev_c >= Ana.gorev_h) {
				Ana.LevelOk();
			}
		}
		
		eng_sp.GetComponent<UISlider>().value = 1f - eng;
		
		
		if(mode != 0) {
			hit_b = true;
			hit_c = 0f;
		}
	
	}//func
	
	
	/// <summary>
	/// Moves the object to a fixed far point, disables its collider and physics and hides the bar;
	/// Imp reverses this.
	/// </summary>
	private void Exp() {
		expimp = false;
		animation.Stop();
		gameObject.transform.position = new Vector3(0f, 1234567f, 0f);
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		rigidbody.velocity = new Vector3(0f, 0f, 0f);
		rigidbody.angularVelocity = new Vector3(0f, 0f, 0f);
		rigidbody.Sleep();
		
		if(eng_sp != null)
			NGUITools.SetActive(eng_sp.gameObject, false);
	}
	
	
	/// <summary>
	/// Unpacks two indices by decimal position. Example: 2015 gives _renk 2 and _zorluk 15, which
	/// selects UI set 16 through _zorluk % 100 + 1 and uses Ana.levs[2].avlar[15] for the texture
	/// and tuning.
	/// </summary>
	private void Imp(uint renk_zorluk) {
		
		
		uint _renk = renk_zorluk / 1000;
		uint _zorluk = renk_zorluk % 1000;
		
		
		string zorluk_s = _zorluk.ToString();
		if(_zorluk < 10) zorluk_s = "0" + zorluk_s;
		
		
		switch(_zorluk % 100 + 1) {
			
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
		
		eng = 1f;
		eng_sp.GetComponent<UISlider>().value = 0f;
		
		
		rende.material.mainTexture = tx[Ana.levs[_renk].avlar[_zorluk].renk];
		
		
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		
		
		expimp = true;
		
		
		carpma = false;
		
		
		don_b = false;
		
		
		mode = 2;
		
		
		hiz_sinirli = 1f;
		
		
		mov_mode = 0;
		
		
		idle_o = 0.8f; // Her seferinde buna bakiliyor idelenin
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		
		
		float zorlukYuzde;
		
		float k1;
		float k2;
		
		
		// Each k2 below is Ana.man_zorluk + 0.5 times a per-entry factor, capped at 1. Example:
		// man_zorluk 0.5 and hiz_p 0.5 give k2 0.5, so hiz_min_t is 1.5 and hiz_max_t is 6.
		zorlukYuzde = Ana.man_zorluk + 0.5f;
		
		
		// DurmaRandom sari
		k1 = Ana.levs[_renk].avlar[_zorluk].hiz_p;
		k2 = zorlukYuzde * k1;
		if(k2 > 1f) k2 = 1f;
		hiz_min_t = 0.5f + 2f * (1f - k2); // cok 0.5     az 2.5
		hiz_max_t = hiz_min_t * 4f;
		hiz_t = 1f; // Ilk basta ilerlemesin
		
		
		// Hiz sari
		k1 = Ana.levs[_renk].avlar[_zorluk].hiz_v;
		k2 = zorlukYuzde * k1;
		if(k2 > 1f) k2 = 1f;
		// A k2 from 0 to 1 puts hiz_min between 0.4 and 1.1 times Ana.speedrun; hiz starts at
		// Ana.speedrun until IdleCtrl draws a new one.
		hiz_min = (0.4f + 0.7f * k2) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;
		
		
		// Rot random sari
		k1 = Ana.levs[_renk].avlar[_zorluk].rot_p;
		k2 = zorlukYuzde * k1;
		if(k2 > 1f) k2 = 1f;
		rot_min_t = 0.1f + 1.6f * (1f - k2); // cok 0.1    az 1.7
		rot_max_t = rot_min_t * 3f;
		rot_t = 1f; // Ilk basta bunun da randomu beklememesi lazim
		
		
		// Rot y
		
		k1 = Ana.levs[_renk].avlar[_zorluk].rot_t;
		k2 = zorlukYuzde * k1;
		if(k2 > 1f) k2 = 1f;
		roty_sertlik = 0.1f + 1.9f * (1f - k2); // cok 0.1     az 2.0
		roty_sertlik *= 0.1f; // kalibrasyon icin, boylece algorima ayni kalabilir
		
		
		// Rot tavanlama
		
		
		k1 = Ana.levs[_renk].avlar[_zorluk].rot_y;
		k2 = zorlukYuzde * k1;
		if(k2 > 1f) k2 = 1f;
		// Free turn sizes: the low end runs from 5 to 22 degrees, and the high end is four times
		// that.
		roty_genis_min = 5f + 17f * k2;
		roty_genis_max = roty_genis_min * 4f;
		
		
		k1 = Ana.levs[_renk].avlar[_zorluk].rot_o;
		// Not scaled by difficulty: rot_o 0 gives 0.9 and rot_o 1 gives 0.1, the value RotSerbest
		// passes to Ana.Sans when mirroring a free turn.
		rot_denge_o = 0.1f + 0.8f * (1f - k1);
		
		
		// Hoop donme
		transform.rotation = Quaternion.Euler(Vector3.zero);
		
		
		// The body starts falling at 20 units per second and keeps its horizontal velocity.
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, -20f, rigidbody.velocity.z);
		
		
		// Yılandan Korku "Agresif" Oranı
		anger = 0.7f + (1f - Ana.levs[_renk].avlar[_zorluk].ekA) * 2f;
		
		// "Anaya" Saldırma Oranı
		courage = Ana.levs[_renk].avlar[_zorluk].ekB;
		
		
		// anger was set to 0.7 + 2 * (1 - ekA), so ekA 1 gives 0.7 and ekA 0 gives 2.7; this
		// slider shows 2.6 - anger.
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		
		
		// Replaces the mass of 100 set in Start with 10 per unit of x scale.
		rb.mass = 10f * transform.lossyScale.x;
		
		
	}// imp
	
	
}
