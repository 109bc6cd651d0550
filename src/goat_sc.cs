/*
 * Drives one animated agent each frame: it wanders, turns away from the area border, water ahead
 * and obstacles, reacts to its distance from Ana.yilannokta and Ana.aaaaBas, can attack, takes
 * damage through SnakeBite, and keeps its energy, courage and anger sliders on screen. Imp
 * configures it from Ana.levs and activates it, and Exp parks and deactivates it. Update runs only
 * while Ana.game_b and expimp are set. It freezes the body while unseen, then calls Yilana,
 * IdleCtrl and Prey, and in mode 2 also RotKontrol, Rot, MovCtrl and Mov, before Anim and Au.
 * Turns are queued as a relative yaw by the RotEmirVer methods and spread over time by Rot, while
 * bk locks out new decisions for bk_t seconds.
 */
using UnityEngine;

public class goat_sc : MonoBehaviour
{

	/// <summary>
	/// Distance ahead probed for water in RotKontrol and for the Ana.THLIM border in MovCtrl.
	/// </summary>
	private const float LIM_SU = 7f;			// suya olan mesafe
	private const float LIM_SU_RED = LIM_SU; 	// sudan daha az uzaklaşma yönetmeliği
	private const float LIM_SINIR = LIM_SU+2f;	// arazi sınırına olan mesafe
	/// <summary>
	/// Length of the forward raycast in RotKontrol that triggers a small dodge turn.
	/// </summary>
	private const float AGAC_MESAFE = 5f;		// ağaç - kaya önünden geçmemek için

	// rot
	private bool rot_sureci_b = false;
	/// <summary>
	/// Set by the RotEmirVer methods to queue a turn; Rot moves it into rot_sureci_b while the turn
	/// is applied.
	/// </summary>
	private bool rot_emir_b = false;
	/// <summary>
	/// Signed relative yaw of the queued turn, already passed through Ana.Aci180.
	/// </summary>
	private float rot_nihai_y = 0f;//rot
	/// <summary>
	/// Seconds over which Rot spreads the turn.
	/// </summary>
	private float rot_hedef_t = 0f;//rot
	private float rot_dy = 0f;//rot
	/// <summary>
	/// Yaw applied so far in the current turn; Rot clips the last step against it.
	/// </summary>
	private float rot_top_y = 0f;//rot

	// mov
	private int mov_mode = 0;

	// idle
	private float idle_o = 0f;		//idle
	/// <summary>
	/// Range for idle_t, the time between idle checks in IdleCtrl.
	/// </summary>
	private float idle_min_t = 0f;	//idle
	private float idle_max_t = 0f;	//idle
	private float idle_t = 0f;		//idle
	private float idle_c = 0f;		//idle

	// speed
	private float hiz = 0f;			//hiz
	private float hiz_c = 0f;		//hiz
	/// <summary>
	/// Time until IdleCtrl next decides between going idle and drawing a new hiz.
	/// </summary>
	private float hiz_t = 0f;		//hiz
	private float hiz_min = 0f;		//hiz
	private float hiz_max = 0f;		//hiz
	private float hiz_min_t = 0f;	//hiz
	private float hiz_max_t = 0f;	//hiz
	/// <summary>
	/// Slower speed used by mov_mode 1 and, doubled, by the charge in mov_mode 3; Imp sets it to 1.
	/// </summary>
	private float hiz_sinirli = 0f;	//hiz

	// rotate
	private float rot_t = 0f;		//rot	
	/// <summary>
	/// rot_c counts up to rot_t, and each time it passes, RotSerbest makes a free turn.
	/// </summary>
	private float rot_c = 0f;		//rot
	private float rot_min_t = 0f;	//rot
	private float rot_max_t = 0f;	//rot
	/// <summary>
	/// Chance value for Ana.Sans that flips a free turn to the other side.
	/// </summary>
	private float rot_denge_o = 0f;	//rot
	
	/// <summary>
	/// Multiplied by 10 in RotSerbest to give the duration of a free turn.
	/// </summary>
	private float roty_sertlik = 0f;
	private float roty_genis_min = 0f;
	private float roty_genis_max = 0f;




///////////////////////////////////////////////////
	private Renderer rende;
	/// <summary>
	/// Cleared by Exp and set by Imp and Start; Update does nothing while it is false.
	/// </summary>
	public bool expimp = false;

// bakış
	private float bk_c = 0f;
	private float bk_t = 0f;
	/// <summary>
	/// While true, RotKontrol only counts bk_c up to bk_t and makes no new turn decision.
	/// </summary>
	private bool  bk = false;

// olağan | çarpma | don |yilan
	public Rigidbody rb;
	/// <summary>
	/// Skins chosen by the renk value of the level entry in Imp.
	/// </summary>
	public Texture[] tx;
	private Collider cldr;
	/// <summary>
	/// Distance band towards Ana.yilannokta set by Yilana: 1 closest, 2 next, 3 beyond
	/// Ana.uzak_mesa, 0 otherwise.
	/// </summary>
	private int mode_yilana = 0;
	private Vector3 pos = Vector3.zero;
	/// <summary>
	/// True while Don has frozen the physics body.
	/// </summary>
	private bool don_b = false;
	/// <summary>
	/// 0 plays the death clip and skips behaviour, 1 is idle, 2 moves.
	/// </summary>
	private int mode = 0;
	/// <summary>
	/// Set by collisions with colliders whose names start with kaya or agac; RotKontrol consumes
	/// it.
	/// </summary>
	private bool carpma = false;
	private float c_don = 0;
	/// <summary>
	/// Makes MovCtrl hold mov_mode 1 for 0.5 seconds after such a collision.
	/// </summary>
	private bool yavaslatma_b = false;
	private float yavaslatma_c = 0f;
	private bool carpzip = false;
	public bool sleep = false;

	/// <summary>
	/// The first two AudioSource components; Au plays at most one of them at a time.
	/// </summary>
	private AudioSource as_1,as_2;
	private float c_au = 0f;
	private float t_au = 0f;

	private string an0,an1,an2,an3,an4,an5,an6,an7,an8,an9;


	// ---------------
	private bool saldiri_b = false;
	/// <summary>
	/// While true, Anim plays getHit for 0.5 seconds ahead of any other clip.
	/// </summary>
	private bool hit_b = false;
	
	private float saldiri_c = 0f;
	private float saldiri_t = 0f;
	private float hit_c = 0f;
	
	/// <summary>
	/// Picks which of the three attack branches Anim runs next, each with its own push direction.
	/// </summary>
	private int saldiri_anim = 0;
	
	
	// energy 
	private UISprite eng_sp,ces_sp,kiz_sp;
	
	/// <summary>
	/// Starts at 1 in Imp and is reduced by SnakeBite; reaching 0 sets mode 0.
	/// </summary>
	private float eng = 0f;
	/// <summary>
	/// Copied into Ana.darbe_t when an attack starts.
	/// </summary>
	private float anger = 0f;
	/// <summary>
	/// Chance of starting an attack in Saldiri; 1 - courage is the chance of stopping one.
	/// </summary>
	private float courage = 0f;
	
	// prey
	private ParticleSystem patla_ps;

	private bool prey_b = false;
	/// <summary>
	/// Armed when the drop kick is given in Prey; the next terrain contact plays sound and
	/// particles once.
	/// </summary>
	private bool tekseferPatla_b = false;
	// --------------

	void Start() 
	{
		// The object runs right away, before Imp has set the sliders and speeds.
		expimp = true;
		
		rende = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
		rb = (Rigidbody) gameObject.GetComponent("Rigidbody");
		// Imp later replaces this with a mass scaled by the object's size.
		rb.mass = 100f;
		
		
		
		// collider
		cldr = (Collider)gameObject.GetComponentInChildren(typeof(Collider));
				
		//olağan | çarpma | don |yilan
		pos = transform.position;
		// Requires at least two AudioSource components here and one ParticleSystem below, or the
		// indexing throws.
		AudioSource[] a = (AudioSource[]) gameObject.GetComponents<AudioSource>();
		as_1 = a[0];
		as_2 = a[1];
				
		ParticleSystem[] b = (ParticleSystem[]) gameObject.GetComponentsInChildren<ParticleSystem>();
		patla_ps = b[0];
		
		// ---------------
		an0 = "idleEat";
		an1 = "idleBreathe";
		an2 = "walk";
		an3 = "run";
		an4 = "death";
		an5 = "death";
		an6 = "ramAttack";
		an7 = "ramAttack";
		an8= "ramAttack";
		an9="getHit";
		
		// These speeds are set once; Anim later sets an0 to 0 and then 1 while the object is held
		// as prey.
		animation[an0].speed = 0.9f;
		animation[an1].speed = 0.9f;
		animation[an2].speed = 0.5f;
		animation[an3].speed = 1f;
		animation[an4].speed = 0.9f;
		animation[an5].speed = 0.9f;
		animation[an6].speed = 0.9f;
		animation[an7].speed = 0.9f;
		animation[an8].speed = 0.9f;
		animation[an9].speed = 0.9f;
		
		
		
	}
	
	void Update() 
	{
		if (!Ana.game_b) { return; }
		
		if (!expimp) { return; }
		
		// Runs before the freeze check so the bar is hidden or shown even while frozen.
		EngBar();

		
		
		// görülmüyorsa
		if (don_b) 
		{
			// A frozen object thaws when seen again, or at once in mode 0 so the death fall keeps
			// its physics.
			if (rende.isVisible) {
				DonCoz();
			}
			
			if (mode == 0) {
				DonCoz();
			}
			return;
		} 
		else 
		{
			
			if (!rende.isVisible) 
			{
				// bu odanın terli altında veyahut yilan moddaysa hemen donmasin
				if (transform.position.y-Ana.TerH(transform.position.x,transform.position.z) < 0.7f) 
				{
					if (mode_yilana==0 || mode_yilana==3) {
						c_don = 10;
					}
				} else {
					c_don = 0f;
				}
				
				c_don += Time.deltaTime;
				if (c_don > Ana.donma_t) {
					c_don = 0f;
					Don();
					return;
				}
			}
		}
		
		// Snapshot used as the probe origin by RotKontrol and MovCtrl this frame.
		pos = transform.position;
		Duzeltme();
		
		// In mode 0 only Anim and Au run, to finish the death clip and silence the sounds.
		if (mode != 0) 
		{
			Yilana();
			IdleCtrl();
			Prey();
			
			if (mode == 2) 
			{
				RotKontrol();
				Rot();
				
				MovCtrl();
				Mov();
			} 
		}
		
		Anim();
		Au();
		
		// Anim may have called Exp this frame; the check keeps Prey2 from pulling the parked
		// object back.
		if (expimp) {Prey2();}
		
	}
	
	/// <summary>
	/// While Ana.prey_go is this object, it is held idle (mode 1 unless already 0) and prey_b
	/// freezes its eating pose.
	/// </summary>
	private void Prey() {
		if (Ana.prey_go == this.gameObject) {
			if (mode != 0) {
				mode = 1;
			}
			prey_b = true;
		} else {
			prey_b = false;
			
			// The first time Ana.dusus_b is false, this gives a random spin and a small downward
			// speed; dusus_b then blocks a repeat until Anim clears it.
			if (Ana.preyToDie_go == this.gameObject) {
				mode = 0;
				if (!Ana.dusus_b) {
					tekseferPatla_b = true;
					rigidbody.angularVelocity = new Vector3(Random.Range(100f,1000f), 0f, Random.Range(100f,1000f));
					rigidbody.velocity = new Vector3(rigidbody.velocity.x,-0.1f,rigidbody.velocity.z);
				}
				Ana.dusus_b = true;
				Ana.dusus_to_c = 0f;
			}
		}
	}
	
	/// <summary>
	/// Keeps the object hanging below Ana.kartal_ayak_go, lowered by 0.66 of its own scale height.
	/// </summary>
	private void Prey2() {
		if (Ana.prey_go == this.gameObject) {
			transform.position = new Vector3(Ana.kartal_ayak_go.transform.position.x,
			                                 Ana.kartal_ayak_go.transform.position.y-transform.lossyScale.y*0.66f,
			                                 Ana.kartal_ayak_go.transform.position.z);
		}
	}
	
	// yılan modu
	private void Yilana()
	{
		// yakın - kova - uzak
		Vector3 o = transform.position;
		// Distance is measured from a point 0.1 units ahead of the pivot.
		o += transform.TransformDirection(Vector3.forward*0.1f);
		float a = Vector3.Distance(o,Ana.yilannokta.transform.position);
		
		// saldiri
		if (a < 4f) {
			// Within 4 units it claims Ana.saldiran_go only when no attack is running; leaving
			// clears Ana.zebra_var only for the current holder.
			if (!Ana.saldiri_var_b) {
				Ana.saldiran_go = this.gameObject;
				Ana.zebra_var = true;
			}
		} else {
			if (Ana.saldiran_go == this.gameObject) {
				Ana.zebra_var = false;
			}
		}
		
		// Checked in order: with yakin_mesa 3, kova_mesa 8, uzak_mesa 20, distances 2, 5, 25 and
		// 12 give bands 1, 2, 3 and 0. Zeroing bk_t ends any turn lock on the next RotKontrol.
		if (a < Ana.yakin_mesa) {
			mode_yilana = 1;
			bk_t = 0f;
		}
		else if (a < Ana.kova_mesa) {
			mode_yilana = 2;
		}
		else if (a > Ana.uzak_mesa) {
			mode_yilana = 3;
		}
		else {
			mode_yilana = 0;
		}
	}
	
	private void Au()
	{
		if (mode == 0) {
			if (as_1.isPlaying) {
				as_1.Stop();
			}
			if (as_2.isPlaying) {
				as_2.Stop();
			}
			return;
		}
		
		// Volume follows Ana.set_sound every frame, not only when a sound starts.
		as_1.volume = 0.9f*Ana.set_sound;
		as_2.volume = 0.9f*Ana.set_sound;
		
		c_au += Time.deltaTime;
		// Each time the timer expires, band 1 plays as_2, band 2 plays as_1, and other bands stop
		// both; each case draws the next interval.
		if (c_au > t_au) {
			c_au = 0f;
			int aa = 0;
			if (mode_yilana == 0) {
				aa = 0; // no
			}
			if (mode_yilana == 1) {
				aa = 2; // green
			}
			if (mode_yilana == 2) {
				aa = 1; // blue
			}
			if (mode_yilana == 3) {
				aa = 0; // no
			}
				
			
			
			switch (aa) {
			case 0:
				if (as_1.isPlaying) {
					as_1.Stop();
				}
				if (as_2.isPlaying) {
					as_2.Stop();
				}
				t_au = Random.Range(0.5f,1.0f);
				break;
			case 1:
				t_au = Random.Range(0.5f,1.5f);
				if (as_2.isPlaying) {
					as_2.Stop();
				}
				if (!as_1.isPlaying) {
					as_1.Play();
				}
				break;
			case 2:
				t_au = Random.Range(0.3f,0.9f);
				if (as_1.isPlaying) {
					as_1.Stop();
				}
				if (!as_2.isPlaying) {
					as_2.Play();
				}
				break;
			}
		}
	}
	
	
	
	
	/// <summary>
	/// Checks in priority order: turn lock, border, water ahead, collision, attack, obstacle ray,
	/// approach, then free turning. Each branch that turns also sets a lock time.
	/// </summary>
	private void RotKontrol() //rot//
	{
		// sınır rotate
		if (bk) 
		{
			bk_c += Time.deltaTime;
			if (bk_c > bk_t) {
				bk_c = 0f;
				bk = false;
			}
			
			return;
		}
		
		// uzun süredir rotate edilmediyse
		// arada bir olması gereken rotation off-set
		bool id = false;
		Vector3 v;
		float terHH;
		
		//tas sınırları
		if (Mathf.Abs(transform.position.x) > Ana.TH) {
			id = true;
		}
		if (Mathf.Abs(transform.position.z) > Ana.TH) {
			id = true;
		}
		
		if (id) 
		{
			rot_t = 3f;
			int u = 0;
			
			// Starts from a random offset and tries up to 11 more 30 degree steps; if none fits,
			// the last heading tried is used.
			float a = Random.Range(10,320);
			// tr is the goat's own transform, so it is turned back after these trial rotations,
			// before RotEmirVerEuler.
			Transform tr = transform;
			Quaternion ilk_rot = tr.rotation;
			tr.Rotate(0f,a,0f);
			do {
				v = pos + tr.TransformDirection(Vector3.forward*9f);
				if (Mathf.Abs(v.z) > Ana.TH || Mathf.Abs(v.x) > Ana.TH) {
					if (u < 11) {
						tr.Rotate(0f,30f,0f);
						u++;
					} else {
						break;
					}
				} else {
					break;
				}
			} while(true);
			
			// RotEmirVerEuler turns this absolute yaw into a turn relative to the restored
			// heading.
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y,0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2f;
			return;
			
		}
				
		// son bir kez daha su olayını kontrol edelim
		// halihazırda suda olayım mı?
		bool a1 = false;
		bool s = false;
		
		
		
		// Water counts when the terrain height 7 units ahead is below Ana.su_y.
		v = pos + transform.TransformDirection(Vector3.forward*LIM_SU);
		terHH = Ana.TerHLimitsiz(v.x,v.z);
		if (terHH < Ana.su_y) {
			s = true;
		}
		
		if (mode_yilana == 1 || mode_yilana == 2) {// bu modlardaysa su var say
			a1 = true;
		}
		
		// When attacking, collisions are ignored and the closeness rule is dropped, so control
		// reaches the attack branch.
		if (saldiri_b) { // saldıracaksa kanatsa rakibe diyelim
			a1 = false;
			carpma = false;
		}
		
		if (s) {
			// Delays the next free turn, since a fresh avoidance turn was just queued.
			rot_t *= 5f;
			
			int u = 0;
			float a = Random.Range(10,320);
			Transform tr = transform;
			Quaternion ilk_rot = tr.rotation;
			tr.Rotate(0f,a,0f);
			do {
				v = pos + tr.TransformDirection(Vector3.forward*LIM_SU);
				terHH = Ana.TerHLimitsiz(v.x,v.z);
				// The search needs 0.1 more height than the detection check, so the chosen heading
				// clears the water by a margin.
				if (terHH < Ana.su_y+0.1f) {
					if (u < 11) {
						tr.Rotate(0f,30f,0f);
						u++;
					} else {
						break;
					}
				} else {
					break;
				}
			} while(true);
			
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y,0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2f;
			return;
			
		}
		else 
		{
			float a, b;
			// A collision outside bands 1 and 2 gives a turn of 150 to 210 degrees, about a
			// reversal.
			if (!a1 && carpma) {
				carpma = false;
				// sol yön arıyorum
				a = Random.Range(150f,210f);
				RotEmirVerSagaSola(a,0.3f);
				
				bk = true;
				bk_c = 0;
				bk_t = 0.4f;
				return;
			}
			if (a1 && carpma) {
				carpma = false;
				
				// Maps the heading of Ana.aaaaBas near the back of this object. With own yaw 0 and
				// hunter yaw 200, 200 - 0 - 180 = 20, and 20 + 180 gives 200.
				a = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				a = Ana.Aci180(a - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
				
				// sağ
				float sol1,sol2, sag1,sag2,sol,sag,ailk,asag;
				
				// Intersects the range within 75 degrees of the hunter's heading with the goat's
				// own 100..260 degree reverse range. It picks from the overlap, or from the
				// reverse range when there is none. The hunter's heading is taken within 180
				// degrees of the goat's back, so neither range wraps.
				b = a-75;
				a = a+75;
				
				if (b<a) {
					sol1 = b;
					sol2 = a;
				} else {
					sol1 = a;
					sol2 = b;
				}
				//sol
				a = transform.rotation.eulerAngles.y;
				b = a+100;
				a = a+260;
				
				if (b<a) {
					sag1 = b;
					sag2 = a;
				} else {
					sag1 = a;
					sag2 = b;
				}
				
				// sol sag ortaklasma sınırları
				if (sol1 < sag1) {
					ailk = sag1;
				} else {
					ailk = sol1;
				}
				
				if (sol2 < sag2) {
					asag = sol2;
				} else {
					asag = sag2;
				}
				
				if (ailk < asag) {
					a = Random.Range(ailk,asag);
				} else {
					a = Random.Range(sag1,sag2);
				}
				
				RotEmirVerEuler(a,0.3f);
				
				bk = true;
				bk_c = 0f;
				bk_t = 1f;
				return;
			}
				
			Saldiri();
			if (saldiri_b) {
				
				if (mode_yilana == 1) {
					// If already facing within 90 degrees of the heading of Ana.aaaaBas, it first
					// turns 120 to 155 degrees to that side before aiming.
					float oa = Ana.Aci180(transform.rotation.eulerAngles.y);
					float ob = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
					float aa = oa - ob;
					aa = Ana.Aci180(aa);
					
					if (Mathf.Abs(aa) < 90) {
						aa = Mathf.Sign(aa) * Random.Range(120f,155f);
						RotEmirVerSagaSola(aa,0.4f);
						
						bk = true;
						bk_c = 0f;
						bk_t = 0.45f;
						return;
					}
				}
				
				Vector3 vb;
				Vector3 vc;
				Quaternion q;
				vb = Ana.yilannokta.transform.position;
				vc = Ana.yilannokta.transform.TransformDirection(Vector3.forward*0f);
				vb += vc;
				vc = transform.position;
				vc += transform.TransformDirection(Vector3.forward*0f);
				
				// Only the yaw of this look rotation is used by RotEmirVerQuad.
				q = Quaternion.LookRotation(vb - vc);
				
				RotEmirVerQuad(q,0.4f);
				
				bk = true;
				bk_c = 0f;
				bk_t = 0.45f;
				return;
			}
			
			
			// saldirmiyor
			if (!a1)
			{
				RaycastHit hit;
				Vector3 ray_bas = new Vector3(transform.position.x,transform.position.y,transform.position.z);
				Vector3 ray_yon = transform.TransformDirection(Vector3.forward * 1f);
				Ray ray = new Ray(ray_bas, ray_yon);
				Debug.DrawRay(ray_bas, ray_yon);
				
				// A hit within 5 units on a collider whose name does not start with agac gives a
				// quick 10 to 30 degree turn. The name is padded so Substring(0,4) works on
				// shorter names.
				if (Physics.Raycast(ray, out hit, AGAC_MESAFE))
				{
					
					
					string name = hit.collider.name+"12345";
					if (name.Substring(0,4) != "agac") 
					{
						a = Random.Range(10f,30f);
						RotEmirVerSagaSola(a,0.1f);
						
						bk = true;
						bk_c = 0f;
						bk_t = 0.12f;
						return;
					}
					
				}
				
				RotSerbest();
				return;
			}
			
			// kadere
			v = pos + transform.TransformDirection(Vector3.forward*0.2f);
			// If a 0.2 step forward brings it closer to Ana.aaaaBas, it turns to that object's
			// heading plus a random offset of up to 75 degrees.
			if (Vector3.Distance(v,Ana.aaaaBas.transform.position)
			    < Vector3.Distance(pos,Ana.aaaaBas.transform.position)) {
				a = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				
				float aa = Random.Range(-75,75);
				a += aa;
				RotEmirVerEuler(a,0.3f);
				
				bk = true;
				bk_c = 0f;
				bk_t = 0.2f;
				return;
			}
			
			RotSerbest();
		}
	}
	
	/// <summary>
	/// Each time rot_t passes, it draws a new rot_t and turns by a random amount in the roty_genis
	/// range, to either side. The turn takes roty_sertlik * 10 seconds, between 0.1 and 2 seconds
	/// for the values Imp sets.
	/// </summary>
	private void RotSerbest() //rot//
	{
		// free rotate
		rot_c += Time.deltaTime;
		if (rot_c > rot_t) 
		{
			rot_c = 0f;
			rot_t = Random.Range(rot_min_t,rot_max_t);
			
			float aa;
			float bb = roty_sertlik*10;
			
			float f = Random.Range(roty_genis_min,roty_genis_max);
			if (Ana.Sans(rot_denge_o)) {
				f *= -1;
			}
			aa = f;
			
			RotEmirVerSagaSola(aa,bb);
		}
	}
	
	/// <summary>
	/// All three replace any turn in progress. This one takes a relative angle; the other two take
	/// an absolute yaw and subtract the current one.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t) //rot// 
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	void RotEmirVerQuad(Quaternion q, float t) //rot// 
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	void RotEmirVerEuler(float y, float t) //rot// 
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y-transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	/// <summary>
	/// Starts a queued turn only when none is running. Each frame it adds deltaTime * total /
	/// duration: 90 degrees over 0.3 seconds at 0.02 seconds per frame is 6 degrees a frame, done
	/// in 15 frames. The last step is clipped so the total is not passed.
	/// </summary>
	void Rot() //ROT
	{
		
		if (!rot_sureci_b && rot_emir_b) {
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0f;
		}
		
		if (rot_sureci_b) {
			rot_dy = (Time.deltaTime*rot_nihai_y)/rot_hedef_t;
			
			float k = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if (k < Mathf.Abs(rot_dy)) {
				rot_dy = Mathf.Sign(rot_dy)*k;
				
				
				rot_sureci_b = false;
			}
			
			float yy = transform.rotation.eulerAngles.y;
			// The rotation is rebuilt from yaw alone, so any pitch or roll is dropped while
			// turning.
			transform.rotation = Quaternion.Euler(0f,yy+rot_dy,0f);
			rot_top_y += rot_dy;
		}
	}
	
	private void IdleCtrl() //IDLE
	{
		// In idle, bands 1 and 2 force movement at once. Otherwise, at each idle_t it stays idle
		// with chance idle_o, or 0.95 in band 3, and while the timer runs it returns before the
		// speed timer.
		if (mode == 1) 
		{
			if (mode_yilana == 1 || mode_yilana == 2) 
			{
				mode = 2;
			} 
			else 
			{
				idle_c += Time.deltaTime;
				if (idle_c > idle_t) 
				{
					float uu = idle_o;
					if (mode_yilana == 3) {
						uu = 0.95f;
					}
					
					idle_c = 0f;
					idle_t = Random.Range(idle_min_t,idle_max_t);
					if (!Ana.Sans(uu)) {
						mode = 2;
					}
				} else {
					return;
				}
			}
		}
		
		// At each hiz_t, bands 1 and 2 keep the current speed. Otherwise it goes idle with chance
		// idle_o, or 0.95 in band 3, or draws a new hiz.
		hiz_c += Time.deltaTime;
		if (hiz_c > hiz_t) {
			hiz_c = 0f;
			hiz_t = Random.Range(hiz_min_t,hiz_max_t);
			
			float uu = idle_o;
			if (mode_yilana == 3) {
				uu = 0.95f;
			} else {
				if (mode_yilana == 1 || mode_yilana == 2) {
					return;
				}
			}
			if (Ana.Sans(uu)) {
				mode = 1;
			} else {
				hiz = Random.Range(hiz_min,hiz_max);
			}
		}
	}
	
	
	private void MovCtrl() //MOV
	{
		// mov_mode is chosen again every frame: 0 run at hiz, 1 walk at hiz_sinirli, 2 stand, 3
		// charge.
		mov_mode = 0;
		Vector3 v = transform.position + transform.TransformDirection(Vector3.forward*LIM_SU);
		// With the point 7 units ahead past Ana.THLIM, it stands and shortens the turn lock so
		// RotKontrol can turn it soon.
		if (Mathf.Abs(v.x) > Ana.THLIM || Mathf.Abs(v.z) > Ana.THLIM) {
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		
		
		// saldırı sürecindeyse
		if (mode_yilana == 1 && saldiri_b) 
		{
			mov_mode = 3;
			return;
		}
		
		// While any attack is running, it keeps running at hiz.
		if (Ana.saldiri_var_b) {return;}
		
		// kartala yaklaşmaya çalışıyor mu?
		if (mode_yilana == 1 || mode_yilana == 2)
		{
			float aa = Vector3.Distance(Ana.aaaaBas.transform.position,pos);
			v = pos + transform.TransformDirection(Vector3.forward*0.1f);
			
			float bb = Vector3.Distance(Ana.aaaaBas.transform.position,v);
			
			// In bands 1 and 2 it stands rather than step closer to Ana.aaaaBas.
			if (bb < aa) {
				mov_mode = 2;
				return;
			}
		}

		// duvardan kaçma
		if (yavaslatma_b) 
		{
			// This count only advances on frames that reach this point, so earlier returns stretch
			// the 0.5 seconds.
			yavaslatma_c += Time.deltaTime;
			mov_mode = 1;
			if (yavaslatma_c > 0.5f) {
				yavaslatma_b = false;
				yavaslatma_c = 0f;
			}
		}
	}
	
	private void Mov() 
	{
		switch (mov_mode) {
		case 0:
			transform.position = transform.position + transform.TransformDirection(Vector3.forward*hiz*Time.deltaTime);
			break;
		case 1:
			transform.position = transform.position + transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
			break;
		case 2:
			break;
		case 3:
			float mesafe = Vector3.Distance(Ana.aaaaBas.transform.position,transform.position);
			// The charge stops within 1 unit of Ana.aaaaBas.
			if (mesafe > 1f) {
				transform.position = transform.position + transform.TransformDirection(Vector3.forward*hiz_sinirli*2f*Time.deltaTime);
			}
			break;
		}
	}
	
	void Don() 
	{
		// Freezes the body by removing gravity, turning the collider into a trigger and zeroing
		// motion; DonCoz restores gravity and the solid collider.
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		rigidbody.velocity = new Vector3(0f,0f,0f);
		rigidbody.angularVelocity = new Vector3(0f,0f,0f);
		rigidbody.Sleep();
		
		don_b = true;
	}
	
	void DonCoz() 
	{
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		don_b = false;
	}
	
	void Saldiri() // sldr
	{
		// Within range, the timer runs, but no decision is made while Ana.saldiri_var_b is set, so
		// the first free frame decides at once. The integer Random.Range gives 2, 3 or 4 seconds
		// between decisions.
		if (MesafeLim()) {
			saldiri_c += Time.deltaTime;
			
			if (Ana.saldiri_var_b) {return;}
			
			if (saldiri_c > saldiri_t) {
				saldiri_c = 0f;
				saldiri_t = Random.Range(2,5);
				
				if (saldiri_b) {
					// With courage 0.3, an attack is dropped with chance 0.7 and started with
					// chance 0.3 at each decision.
					float cesar = 1f -courage;
					if (Ana.Sans(cesar)) {
						saldiri_b = false;
					}
				} else {
					float cesar = courage;
					if (Ana.Sans(cesar)) {
						saldiri_b = true;
					}
				}
			}
		} else {
			saldiri_b = false;
			saldiri_c = 0f;
			saldiri_t = 1f;
		}
	}
	
	private bool MesafeLim()
	{
		
		float dist = Vector3.Distance(this.transform.position, Ana.aaaaBas.transform.position);
		// With Ana.uzak_mesa 20, this is true under 15 units.
		float d = Ana.uzak_mesa - 5f;
		if (dist < d) {
			return true;
		}
		return false;
	}
	
	private float MesafeKac()
	{
		return Vector3.Distance(this.transform.position, Ana.aaaaBas.transform.position);
	}
	
	void EngBar() // energy
	{
		// görülüyor mu?
		if (!rende.isVisible || mode_yilana == 3 || mode_yilana == 0) 
		{
			if (eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject,false);
			}
			return;
		} 
		else 
		{
			if (eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject,true);
			}
		}
		
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f,0.001f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f-anger + Random.Range(0.0001f,0.001f);
		
		// Places the bar above a point 2 units up the local up axis, in a virtual screen of 1280
		// by 720, widened or heightened to the aspect ratio and centred on 0.
		Vector3 yer = transform.position+(transform.TransformDirection(Vector3.up*2f));
		Vector3 ekran = Ana.play_cam.WorldToViewportPoint(yer);	
		float h,w;
		h = Screen.height;
		w = Screen.width;
		float r = h/w;
		float oran_duzelt = (9f/16f)/r;
		
		// At 1920 by 1080, r is 0.5625, so w is 1280, and viewport x 0.75 gives 960 - 640 = 320.
		// At 1024 by 768, r is 0.75, so oran_duzelt is 0.75 and h becomes 960.
		if (r <= 9f/16f) {
			w = 1280f*oran_duzelt;
			h = 720f;
		} else {
			h = 720f*(1f/oran_duzelt);
			w = 1280f;
		}
		
		ekran.x = ekran.x * w;
		ekran.x = ekran.x - w/2f;
		
		ekran.y = ekran.y * h;
		ekran.y = ekran.y - h/2f;
		
		eng_sp.transform.localPosition = ekran; 
	}
	

	void Anim()
	{
		if (mode == 0) 
		{
			if (!animation.IsPlaying(an4)) {
				animation.CrossFade(an4,0.03f);
			} 
			else 
			{
				// Past 85% of the death clip it scores 100, counts toward Ana.gorev_h, may call
				// Ana.LevelOk, then Exp. This runs once because Exp clears expimp.
				if (animation[an4].normalizedTime > 0.85f) 
				{
					Ana.dusus_b = false;
					Ana.PuanAdd(100);
					Ana.gorev_c++;
					if (Ana.gorev_c >= Ana.gorev_h) {
						Ana.LevelOk();
					}
					
					Exp();
					
					return;
				}
			}
			
		}
		
		// getHit plays for 0.5 seconds from the last bite and returns early, so no other clip
		// replaces it.
		if (hit_b) 
		{
			hit_c += Time.deltaTime;
			if (hit_c > 0.5f) {
				hit_b = false;
			} else {
				if (!animation.IsPlaying(an9)) {
					animation.CrossFade(an9,0.03f);
				}
				return;
			}
			
		}
		else if (mode == 2) 
		{
			// Clip follows mov_mode: 0 run, 1 walk, 2 idleBreathe, 3 an attack clip.
			if (mov_mode == 0) 
			{
				if (!animation.IsPlaying(an3)) {
					animation.CrossFade(an3,0.05f);
				}
			}
			if (mov_mode == 1) 
			{
				if (!animation.IsPlaying(an2)) {
					animation.CrossFade(an2,0.05f);
				}
			} 
			if (mov_mode == 2) 
			{
				if (!animation.IsPlaying(an1)) {
					animation.CrossFade(an1,0.1f);
				}
			} 
			if (mov_mode == 3) {
				
				// saldır
				switch (saldiri_anim) {
				case 0:
					if (!animation.IsPlaying(an6))
					{
						// An attack starts only when Ana has none. It takes Ana.saldiran_go,
						// stores a local push of 300 and sets Ana.darbe_t to anger.
						if (!Ana.saldiri_var_b) {
							Ana.saldiran_go = this.gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0f
								+ transform.TransformDirection(Vector3.forward*300f);
							animation.CrossFade(an6,0.1f);
						}
					} 
					else 
					{
						
						// Past 85% it stops the clip, walks, and picks the next variant from 0 to
						// 2, as the integer range excludes 3.
						if (animation[an6].normalizedTime > 0.85f) {
							animation.Stop(an6);
							if (!animation.IsPlaying(an2)) {
								animation.CrossFade(an2,0.05f);
							}
							saldiri_anim = Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
					break;
				case 1:
					if (!animation.IsPlaying(an7))
					{
						if (!Ana.saldiri_var_b) 
						{
							Ana.saldiran_go = this.gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							// Same as case 0, but the push points to the local left.
							Ana.darbe_kuvvet = Vector3.up*0f
								+ transform.TransformDirection(Vector3.left*300f);
							animation.CrossFade(an7,0.1f);
						}
					} 
					else 
					{
						if (animation[an7].normalizedTime > 0.85f) {
							animation.Stop(an7);
							if (!animation.IsPlaying(an2)) {
								animation.CrossFade(an2,0.05f);
							}
							saldiri_anim = Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
					break;
				case 2:
					if (!animation.IsPlaying(an8))
					{
						if (!Ana.saldiri_var_b) 
						{
							Ana.saldiran_go = this.gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							// Same again, with the push to the local right.
							Ana.darbe_kuvvet = Vector3.up*0f
								+ transform.TransformDirection(Vector3.right*300f);
							animation.CrossFade(an8,0.1f);
						}
					} 
					else 
					{
						if (animation[an8].normalizedTime > 0.85f) 
						{
							animation.Stop(an8);
							if (!animation.IsPlaying(an2)) {
								animation.CrossFade(an2,0.05f);
							}
							saldiri_anim = Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
					break;
				}
			}
		} 
		else if (mode == 1) 
		{
			
			// While held as prey, the eating clip stays at 10% with speed 0, a fixed pose. After
			// release its speed is set to 1.
			if (prey_b) 
			{
				if (!animation.IsPlaying(an0)) {
					animation.Play(an0);
					animation[an0].normalizedTime = 0.1f;
					animation[an0].speed = 0f;
				}
				return;
			} 
			else 
			{
				if (animation[an0].speed == 0f) {
					animation[an0].speed = 1f;
				}
			}
			
			// A new idle clip starts only when neither is playing: breathe when Ana.Sans(0.3)
			// succeeds, eat otherwise.
			if (Ana.Sans(0.3f)) {
				if (!animation.IsPlaying(an0) && !animation.IsPlaying(an1)) {
					animation.CrossFade(an1,0.2f);
				}
			} else {
				if (!animation.IsPlaying(an1) && !animation.IsPlaying(an0)) {
					animation.CrossFade(an0,0.2f);
				}
			}
		}
		
		
	}

	
	/// <summary>
	/// Pitch and roll are read once, then corrected in steps. Beyond 20 degrees, roll is reduced by
	/// 3 and pitch by 0.5 each frame. In mode 1 a further 20 is taken off and rotation is frozen.
	/// </summary>
	private void Duzeltme() //düz
	{
		float xg = Ana.Aci180(transform.rotation.eulerAngles.x);
		float zg = Ana.Aci180(transform.rotation.eulerAngles.z);

		float b,c,d,e;
		e = 0.5f;
		
		b = 70f;
		c = 3f;
		d = 20f;
		
		// buralası tamir
		if (zg > d) {
			transform.Rotate(0f,0f,0f-c);
		}
		if (zg < -d) {
			transform.Rotate(0f,0f,0f- -c);
		}
		if (xg > d) {
			transform.Rotate(0f-e,0f,0f);
		}
		if (xg < -d) {
			transform.Rotate(0f- -e/1f,0f,0f);
		}
		
		
		
		
		
		// buralası olmalı
		if (mode == 1) {
			if (zg > d) {
				transform.Rotate(0f,0f,0f-d);
			}
			if (zg < -d) {
				transform.Rotate(0f,0f,0f- -d);
			}
			if (xg > d) {
				transform.Rotate(0f-d,0f,0f);
			}
			if (xg < -d) {
				transform.Rotate(0f- -d,0f,0f);
			}
			rigidbody.freezeRotation = true;
		} else {
			// When not idle, the limit is 36 and the extra step is 20: a roll of 40 loses 3 and
			// then 20, ending near 17.
			d = 36f;
			rigidbody.freezeRotation = false;
			
			if (zg > d) {
				transform.Rotate(0f,0f,0f-(d-16f));
			}
			if (zg < -d) {
				transform.Rotate(0f,0f,0f- -(d-16f));
			}
			if (xg > d) {
				transform.Rotate(0f-(d-16f),0f,0f);
			}
			if (xg < -d) {
				transform.Rotate(0f- -(d-16f),0f,0f);
			}
		}
		
		if (mode == 0) {
			// Mode 0 removes horizontal drift and damps the fall.
			rigidbody.velocity = new Vector3(0f,rigidbody.velocity.y*0.98f,0f);
		}
		
		rigidbody.angularVelocity = rigidbody.angularVelocity*0.97f;
		
		if (rigidbody.velocity.y > 0f) {
			
			// Upward speed is halved each frame to damp bounces; other speeds lose 2% a frame.
			rigidbody.velocity = new Vector3(rigidbody.velocity.x*0.98f,rigidbody.velocity.y*0.5f,rigidbody.velocity.z*0.98f);
		} else {
			rigidbody.velocity = new Vector3(rigidbody.velocity.x*0.98f,rigidbody.velocity.y*0.98f,rigidbody.velocity.z*0.98f);
		}
		
		// More than 1.3 above the terrain, vertical speed grows 10%. Falling, this nets 0.98 * 1.1
		// = 1.078 a frame; rising, 0.5 * 1.1 = 0.55.
		if ((transform.position.y-Ana.TerH(transform.position.x,transform.position.z)) > 1.3f) {
			rigidbody.velocity = new Vector3(rigidbody.velocity.x*1f,rigidbody.velocity.y*1.10f,rigidbody.velocity.z*1f);
		}
		
	}
	
	
	
	void OnCollisionEnter(Collision co) 
	{
		
		// terrainse
		if (co.collider.name[0] == 'T') {
			
			if (tekseferPatla_b && Ana.dusus_b) {
				if (Ana.preyToDie_go == this.gameObject) {
					Ana.as_dustu.Play();
					patla_ps.Play();
					tekseferPatla_b = false;
				}
			}
			
			return;
		}
		
		
		// Padding keeps the index 4 and the 4 character prefix from throwing on short names.
		string collivi = co.collider.name+"12345";
		char collvi2 = collivi[4];
		
		collivi = collivi.Substring(0,4);
		if (collivi == "kaya") {
			carpma = true;
		} 
		else if (collivi == "agac") {
			carpma = true;
		}
		
		// A collision also makes MovCtrl walk slowly for 0.5 seconds.
		if (carpma) {
			yavaslatma_b = true;
		}
	}
	
	
	void OnTriggerEnter (Collider co) 
	{
		
	}
	
	
	
	
	/// <summary>
	/// Each bite removes a from eng and scores 10. With eng 1 and a 0.3, the slider shows 0.3 after
	/// one bite, and the fourth bite clamps eng to 0 and sets mode 0.
	/// </summary>
	void SnakeBite(float a) 
	{
		if (mode == 0) {return;}
		
		// energy
		eng -= a;
		if (mode != 0) {
			Ana.PuanAdd(10);
		}
		if (eng <= 0f) {
			eng = 0f;
			mode = 0;
		}
		eng_sp.GetComponent<UISlider>().value = 1f - eng;
				
		// getHit plays only if the bite did not end in mode 0.
		if (mode != 0) {
			hit_b = true;
			hit_c = 0;
		}
		
	}
	
	
	/// <summary>
	/// Deactivates the object: Update stops, it moves to a fixed far position, its collider and
	/// physics are off, and the bar is hidden. Imp reverses these.
	/// </summary>
	void Exp() 
	{
		
		expimp = false;
		animation.Stop();
		gameObject.transform.position = new Vector3(0f,123.4567f*10000f,0f);
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		rigidbody.velocity = new Vector3(0f,0f,0f);
		rigidbody.angularVelocity = new Vector3(0f,0f,0f);
		rigidbody.Sleep();
		
		if (eng_sp != null) {
			NGUITools.SetActive(eng_sp.gameObject,false);
		}
	}
	
	/// <summary>
	/// The value packs a level and an entry: 2007 gives a = 2 and b = 7, the entry
	/// Ana.levs[2].avlar[7].
	/// </summary>
	void Imp(uint renk_zorluk) 
	{
		
		uint a, b, q;
		a = renk_zorluk / 1000;
		b = renk_zorluk % 1000;
		
		string zo = b.ToString();
		if (b < 10) {
			zo = "0"+zo;
		}
		
		// b 7 picks sprite set 08. As q can reach 100, values above 20 leave the earlier sprites
		// in place.
		q = (b % 100) + 1;
		switch (q) {
		case 1:
			eng_sp = Ana.sprite_en_01; 	ces_sp = Ana.cesaret_01; 	kiz_sp = Ana.kizginlik_01; 
			break;
		case 2:
			eng_sp = Ana.sprite_en_02;	ces_sp = Ana.cesaret_02; 	kiz_sp = Ana.kizginlik_02; 
			break;
		case 3:
			eng_sp = Ana.sprite_en_03;	ces_sp = Ana.cesaret_03; 	kiz_sp = Ana.kizginlik_03; 
			break;
		case 4:
			eng_sp = Ana.sprite_en_04;	ces_sp = Ana.cesaret_04; 	kiz_sp = Ana.kizginlik_04; 
			break;
		case 5:
			eng_sp = Ana.sprite_en_05;	ces_sp = Ana.cesaret_05; 	kiz_sp = Ana.kizginlik_05; 
			break;
		case 6:
			eng_sp = Ana.sprite_en_06;	ces_sp = Ana.cesaret_06; 	kiz_sp = Ana.kizginlik_06; 
			break;
		case 7:
			eng_sp = Ana.sprite_en_07;	ces_sp = Ana.cesaret_07; 	kiz_sp = Ana.kizginlik_07; 
			break;
		case 8:
			eng_sp = Ana.sprite_en_08;	ces_sp = Ana.cesaret_08; 	kiz_sp = Ana.kizginlik_08; 
			break;
		case 9:
			eng_sp = Ana.sprite_en_09;	ces_sp = Ana.cesaret_09; 	kiz_sp = Ana.kizginlik_09; 
			break;
		case 10:
			eng_sp = Ana.sprite_en_10;	ces_sp = Ana.cesaret_10; 	kiz_sp = Ana.kizginlik_10; 
			break;
		case 11:
			eng_sp = Ana.sprite_en_11;	ces_sp = Ana.cesaret_11; 	kiz_sp = Ana.kizginlik_11; 
			break;
		case 12:
			eng_sp = Ana.sprite_en_12;	ces_sp = Ana.cesaret_12; 	kiz_sp = Ana.kizginlik_12; 
			break;
		case 13:
			eng_sp = Ana.sprite_en_13;	ces_sp = Ana.cesaret_13; 	kiz_sp = Ana.kizginlik_13; 
			break;
		case 14:
			eng_sp = Ana.sprite_en_14;	ces_sp = Ana.cesaret_14; 	kiz_sp = Ana.kizginlik_14; 
			break;
		case 15:
			eng_sp = Ana.sprite_en_15;	ces_sp = Ana.cesaret_15; 	kiz_sp = Ana.kizginlik_15; 
			break;
		case 16:
			eng_sp = Ana.sprite_en_16;	ces_sp = Ana.cesaret_16; 	kiz_sp = Ana.kizginlik_16; 
			break;
		case 17:
			eng_sp = Ana.sprite_en_17;	ces_sp = Ana.cesaret_17; 	kiz_sp = Ana.kizginlik_17; 
			break;
		case 18:
			eng_sp = Ana.sprite_en_18;	ces_sp = Ana.cesaret_18; 	kiz_sp = Ana.kizginlik_18; 
			break;
		case 19:
			eng_sp = Ana.sprite_en_19;	ces_sp = Ana.cesaret_19; 	kiz_sp = Ana.kizginlik_19; 
			break;
		case 20:
			eng_sp = Ana.sprite_en_20;	ces_sp = Ana.cesaret_20; 	kiz_sp = Ana.kizginlik_20; 
			break;
			
			
		default: break;
		}
		
		//energy
		eng = 1f;
		eng_sp.GetComponent<UISlider>().value = 0f;
		rende.material.mainTexture = tx[Ana.levs[a].avlar[b].renk];
		
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		
		expimp = true;
		
		carpma = false;
		don_b = false;
		// The object starts out moving.
		mode = 2;//can
		hiz_sinirli = 1f;
		mov_mode = 0;
		
		// idle
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		
		// hız
		float fl, gl;
		// ff scales each level value by Ana.man_zorluk, and each product gl is capped at 1. With
		// man_zorluk 0.5, ff is 1.
		float ff = Ana.man_zorluk + 0.5f;
		
		fl = Ana.levs[a].avlar[b].hiz_p;
		gl = ff * fl; 
		if (gl > 1f) {gl = 1f;}
		// Higher gl means shorter speed intervals: gl 0.5 gives 1.5 to 6 seconds, gl 1 gives 0.5
		// to 2.
		hiz_min_t = 0.5f+2f*(1f-gl);
		hiz_max_t = hiz_min_t*4f;
		
		hiz_t = 1f;
		
		fl = Ana.levs[a].avlar[b].hiz_v;
		gl = ff * fl; 
		if (gl > 1f) {gl = 1f;}
		// gl 0 gives speeds of 0.4 to 0.6 times Ana.speedrun, and gl 1 gives 1.1 to 1.65 times.
		hiz_min = (0.4f + 0.7f*(gl))*Ana.speedrun;
		hiz_max = hiz_min*1.5f;
		
		// The first hiz is Ana.speedrun until the speed timer fires after 1 second.
		hiz = Ana.speedrun;
				
		// rot
		fl = Ana.levs[a].avlar[b].rot_p;
		gl = ff * fl; 
		if (gl > 1f) {gl = 1f;}
		// gl 1 gives 0.1 to 0.3 seconds between free turns, and gl 0 gives 1.7 to 5.1.
		rot_min_t = 0.1f + 1.6f*(1-gl);
		rot_max_t = rot_min_t*3f;
		rot_t = 1f;
		
		fl = Ana.levs[a].avlar[b].rot_t;
		gl = ff * fl; 
		if (gl > 1f) {gl = 1f;}
		roty_sertlik = 0.1f + 1.9f*(1-gl);
		roty_sertlik *= 0.1f;
		
		fl = Ana.levs[a].avlar[b].rot_y;
		gl = ff * fl; 
		if (gl > 1f) {gl = 1f;}
		// gl 0 gives free turns of 5 to 20 degrees, and gl 1 gives 22 to 88.
		roty_genis_min = 5f + 17f*gl;
		roty_genis_max = roty_genis_min*4f;		
		
		fl = Ana.levs[a].avlar[b].rot_o;
		// Not scaled by ff: rot_o 0 gives a flip chance of 0.9, and rot_o 1 gives 0.1.
		rot_denge_o = 0.1f + 0.8f*(1f-fl);
						
		
		transform.rotation = Quaternion.Euler(Vector3.zero);
		// It is set upright and sent down at 20 units per second.
		rigidbody.velocity = new Vector3(rigidbody.velocity.x,-20f,rigidbody.velocity.z);
		
		
		// ekA 1 gives anger 0.7, and ekA 0 gives 2.7; the slider shows 2.6 - anger.
		anger = 0.7f + (1-Ana.levs[a].avlar[b].ekA) * 2f;
		courage = Ana.levs[a].avlar[b].ekB;
		
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f-anger;
		
		// Mass follows the x scale: 0.5 at scale 1.
		rb.mass = 0.5f*transform.lossyScale.x;
	}
}
