/*
 * Drives one animal each frame, working against shared static state in Ana. Update runs only while
 * Ana.game_b and expimp hold. It parks the body while off screen (Don and DonCoz) and sorts the
 * distance to Ana.yilannokta into mode_yilana. IdleCtrl switches between standing and running;
 * while running, RotKontrol issues turn orders that Rot plays out over time, and MovCtrl picks a
 * speed mode that Mov applies. Anim picks clips from mode and mov_mode, starts attacks by writing
 * Ana's attack fields, and on death scores and calls Exp. Imp refills the tuning for a new round
 * and uses components that Start fetches, so Start must run first.
 */
using UnityEngine;
using System;
using System.Xml.XPath;

public class fil_sc : MonoBehaviour {
	
	/// <summary>
	/// Update does nothing while this is false; Start and Imp set it, and Exp clears it once the
	/// death clip is nearly done.
	/// </summary>
	public bool expimp;
	
	Renderer rende;
	
	public Rigidbody rb;
	
	public Texture[] tx;

	Collider cldr;
	/// <summary>
	/// Set each frame by Yilana from the distance to Ana.yilannokta: 1 inside Ana.yakin_mesa, 2
	/// inside Ana.kova_mesa, 3 beyond Ana.uzak_mesa, 0 otherwise. The sound, idle, steering,
	/// movement and bar logic all branch on it.
	/// </summary>
	int mode_yilana;

	/// <summary>
	/// Reach of the forward probe, used both for the water check in RotKontrol and for the
	/// Ana.THLIM edge check in MovCtrl.
	/// </summary>
	const float LIM_SU = 7f;
	const float LIM_SU_RED = 7f; // Animals less water avoiding
	const float LIM_SINIR = 9f;
	const float AGAC_MESAFE = 5f; // arafta sitiriyor. yakinda agac varmis gibii
	
	Vector3 pos;
	
	/// <summary>
	/// True while Don has parked the body; Update skips all behaviour until DonCoz clears it.
	/// </summary>
	bool don_b;
	/// <summary>
	/// 0 plays the death clip and leads to Exp, 1 stands, 2 runs steering and movement. Prey and
	/// SnakeBite can force 0, and Imp starts at 2.
	/// </summary>
	int mode;
	/// <summary>
	/// Set in OnCollisionEnter for colliders whose names start with kaya or agac, and cleared by
	/// RotKontrol when it reacts.
	/// </summary>
	bool carpma =false;
	
	float c_don; // donmus sayma
	
	/// <summary>
	/// Turn state shared by the RotEmirVer methods and Rot: rot_emir_b marks a pending order,
	/// rot_sureci_b a turn in progress, rot_nihai_y the total yaw change, rot_hedef_t its duration
	/// and rot_top_y the yaw applied so far.
	/// </summary>
	bool rot_sureci_b;
	bool rot_emir_b;
	float rot_nihai_y;
	float rot_hedef_t;
	float rot_dy;
	float rot_top_y;
	/// <summary>
	/// Chosen by MovCtrl on each running frame and read by Mov and Anim: 0 is full speed hiz, 1 is
	/// slowed hiz_sinirli, 2 stands, 3 is the attack approach.
	/// </summary>
	int mov_mode;
	
	/// <summary>
	/// Set on a rock or tree collision; MovCtrl then holds mov_mode 1 for 0.5 s.
	/// </summary>
	bool yavaslatma_b;
	float yavaslatma_c;
	
	bool carpzip; // carpisma var
	
	public bool sleep;
	
	/// <summary>
	/// Start takes aa[0] and aa[1]; Au always stops one before it plays the other.
	/// </summary>
	AudioSource as_1;
	AudioSource as_2;
	float c_au;
	float t_au;
	
	/// <summary>
	/// Anim indexes clips by these names. an7 and an8 name the same clip, so the second and third
	/// attack variants differ only in push direction.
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
	
	/// <summary>
	/// saldiri_b is the chase decision made by Saldiri. hit_b and hit_c time the 0.5 s hit reaction
	/// that SnakeBite starts. saldiri_anim picks which of three attack variants Anim plays next.
	/// </summary>
	bool saldiri_b;
	bool hit_b;
	float saldiri_c;
	float saldiri_t;
	float hit_c;
	
	int saldiri_anim;
	
	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;
	
	/// <summary>
	/// eng starts at 1 in Imp, and SnakeBite subtracts from it. anger becomes Ana.darbe_t when an
	/// attack starts. courage feeds Saldiri's start and stop rolls.
	/// </summary>
	float eng;
	float anger;
	float courage;
	
	ParticleSystem patla_ps;
	/// <summary>
	/// prey_b freezes the idle clip while the animal is carried; tekseferPatla_b lets the
	/// ground-impact effect fire once per fall.
	/// </summary>
	bool prey_b;
	bool tekseferPatla_b;
	
	void Start ()
	{
		expimp = true;

		rende = gameObject.GetComponentInChildren<Renderer>();
		
		rb = gameObject.GetComponent<Rigidbody>() as Rigidbody;
		rb.mass = 100f;
		
		cldr = gameObject.GetComponentInChildren<Collider>();
		
		pos = transform.position;
		
		AudioSource[] aa = gameObject.GetComponents<AudioSource>();
		as_1 = aa[0];
		as_2 = aa[1];
		
		ParticleSystem[] ps = gameObject.GetComponentsInChildren<ParticleSystem>();
		patla_ps = ps[0];
		
		an0 = "idle1";
		an1 = "idle2";
		an2 = "walk";
		an3 = "run";
		an4 = "death";
		an5 = "death";
		an6 = "bite";
		an7 = "runBite";
		an8 = "runBite";
		an9 = "getHit";
		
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
	
	void Update ()
	{
		if (!Ana.game_b) return;
		
		if (!expimp) return;
		
		EngBar();
		
		// While parked, the body thaws as soon as it is on screen or dead, but the rest of this
		// frame is skipped either way.
		if (don_b) {
			if (rende.isVisible)	DonCoz();
			
			if (mode == 0)	DonCoz();
			
			return;
		}

		// Off screen the body freezes after Ana.donma_t seconds. Within 0.7 above Ana.TerH and
		// with mode_yilana 0 or 3, the counter jumps to 10, so with any Ana.donma_t under 10 it
		// freezes the same frame. Higher up the counter restarts; near the ground with mode_yilana
		// 1 or 2 it keeps its last value.
		if (!rende.isVisible) {
			if (transform.position.y - Ana.TerH( transform.position.x, transform.position.z ) < 0.7f) {
				if (mode_yilana == 0 || mode_yilana == 3) {
					c_don = 10f;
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

		// Caches this frame's position for the probes in RotKontrol and MovCtrl.
		pos = transform.position;
			
		Duzeltme();
		
		// Order matters here: RotKontrol only issues orders and Rot applies them, and MovCtrl must
		// set mov_mode before Mov reads it.
		if (mode != 0) { // diri ise

			Yilana();

			IdleCtrl();
			
			Prey();
			
			if (mode == 2) { // run
				RotKontrol();
				Rot();
				
				MovCtrl();
				Mov();
			}
		}
		
		Anim();
		Au();
		
		// Anim may call Exp this frame, which clears expimp, so a retired animal is not snapped to
		// the carry point.
		if (expimp)	Prey2();
	}
	
	void Prey () {
		// While Ana.prey_go is this object, it stands unless dead, and Anim holds a frozen idle
		// pose.
		if (Ana.prey_go == gameObject)		{
			if (mode != 0) mode = 1;
			prey_b = true;
		} else {
			prey_b = false;
			
			// When marked to die, mode becomes 0 on every such frame. The random spin, the small
			// downward speed and the impact flag are set only while Ana.dusus_b is still false,
			// and this code then sets it, so they are not repeated. Ana.dusus_to_c is zeroed on
			// every marked frame.
			if (Ana.preyToDie_go == gameObject) {
				mode = 0;
				
				if (!Ana.dusus_b) {
					tekseferPatla_b = true;
					
					rigidbody.angularVelocity = new Vector3(
						UnityEngine.Random.Range(100.0f, 1000f),
						0,
						UnityEngine.Random.Range(100.0f, 1000f));
					
					rigidbody.velocity = new Vector3(
						rigidbody.velocity.x,
						-0.1f,
						rigidbody.velocity.z);
				}
				
				Ana.dusus_b = true;
				
				Ana.dusus_to_c = 0f;
			}
		}
	}
	
	void Prey2 () {
		if (Ana.prey_go == gameObject) {
			// Places the body under Ana.kartal_ayak_go, lowered by a third of its world y scale,
			// and overrides physics every frame.
			transform.position = new Vector3(
				Ana.kartal_ayak_go.transform.position.x,
				Ana.kartal_ayak_go.transform.position.y - transform.lossyScale.y * 0.33f, 
				Ana.kartal_ayak_go.transform.position.z
			);
		}
	}
	
	void Yilana ()
	{
		// The distance is measured from a point 0.1 ahead of the body.
		Vector3 thisAvPos = transform.position;
		thisAvPos += transform.TransformDirection(Vector3.forward * 0.1f);
		float mseLng = Vector3.Distance(thisAvPos, Ana.yilannokta.transform.position);
		
		// Within 4 units, and only while Ana.saldiri_var_b is false, this animal claims
		// Ana.saldiran_go. Farther away, only the current claimant clears Ana.zebra_var.
		if (mseLng < 4f) {
			if (!Ana.saldiri_var_b) {
				Ana.saldiran_go = gameObject;
				Ana.zebra_var = true;
			}
		} else {
			if (Ana.saldiran_go == gameObject) 	Ana.zebra_var = false;
		}
			
		// Checks run in order, so a distance under Ana.yakin_mesa gives 1 before Ana.kova_mesa is
		// tested. Setting bk_t to 0 makes any steering hold in RotKontrol end on its next tick.
		if (mseLng < Ana.yakin_mesa)		{mode_yilana = 1;bk_t = 0f;}
		else if (mseLng < Ana.kova_mesa)	mode_yilana = 2;
		else if (mseLng > Ana.uzak_mesa)	mode_yilana = 3;
		else 	mode_yilana = 0;
	}
	
	void Au ()
	{
		// A dead animal is silenced and skips the timer.
		if (mode == 0) {
			if (as_1.isPlaying)	as_1.Stop();
			if (as_2.isPlaying)	as_2.Stop();
			
			return;
		}
		
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		c_au += Time.deltaTime;
		
		// Every t_au seconds the sound follows mode_yilana. 1 plays as_2 and rechecks in 0.3 to
		// 0.9 s, 2 plays as_1 and rechecks in 0.5 to 1.5 s, and 0 or 3 stop both and recheck in
		// 0.5 to 1 s.
		if (c_au > t_au) {
			c_au = 0f;
			
			int what = 0;
			if (mode_yilana == 0) what = 0;
			else if (mode_yilana == 1) what = 2;
			else if (mode_yilana == 2) what = 1;
			else if (mode_yilana == 3) what = 0;
				
			
			switch(what)
			{
				case 0:
					if (as_1.isPlaying)		as_1.Stop();
					if (as_2.isPlaying) 	as_2.Stop();
					
				t_au = UnityEngine.Random.Range(0.5f, 1f);
					break;		
				
				case 1:
					t_au = UnityEngine.Random.Range(0.5f, 1.5f);

					if (as_2.isPlaying)		as_2.Stop();
					if (!as_1.isPlaying)  	as_1.Play();	
					
					break;
				
				case 2:
					t_au = UnityEngine.Random.Range(0.3f, 0.9f);
					
					if (as_1.isPlaying)		as_1.Stop();
					if (!as_2.isPlaying) 	as_2.Play();	
					
					break;
			}
		}
	}
	
	/// <summary>
	/// A steering hold: after issuing an order, RotKontrol issues no new one until bk_c passes bk_t
	/// seconds.
	/// </summary>
	float bk_c;
	float bk_t;
	bool bk;
	/// <summary>
	/// Checks run in priority order, and each issues at most one order and starts a hold: outside
	/// Ana.TH, water ahead, collision while far, collision while near, chasing, an obstacle ahead,
	/// then free wandering.
	/// </summary>
	void RotKontrol ()
	{
		if (bk) {
			bk_c += Time.deltaTime;
			
			if (bk_c > bk_t) {
				bk_c = 0f;
				bk = false;
			}
			
			return;
		}
		
		// rot emri
		bool kenar = false;
		bool su = false;
		if (Mathf.Abs(transform.position.x) > Ana.TH) {
			kenar = true;
		}
		if (Mathf.Abs(transform.position.z) > Ana.TH) {
			kenar = true;
		}
		
		if (kenar)
		{
			// Also sets the free-wander interval that RotSerbest waits on.
			rot_t = 3f;
			
			int c = 0;
			float r = UnityEngine.Random.Range(10, 320);
			// t is the same transform, not a copy, so it is turned back after these probe
			// rotations, before the turn order. The same holds for the water branch.
			Transform t = transform;
			Quaternion ilk_rot = t.rotation;
			t.Rotate( 0, r, 0 );
			// Starting from a random offset of 10 to 320 degrees, the probe turns 30 degrees at a
			// time until a point 9 ahead lies inside Ana.TH. After 11 extra turns it stops
			// searching and keeps the last heading.
			while (true) {
				Vector3 hedef = pos + t.TransformDirection(Vector3.forward * 9f);
				if (Mathf.Abs(hedef.z) > Ana.TH || Mathf.Abs(hedef.x) > Ana.TH) {
					if (c>10) break;
					t.Rotate( 0, 30, 0 );
					c++;
					continue;
				}
				
				break;
			}

			// The probed yaw is read before the transform is turned back; RotEmirVerEuler then
			// makes it a 0.3 s turn from the restored heading.
			float yeni_y = t.rotation.eulerAngles.y;
			t.rotation = ilk_rot;
			RotEmirVerEuler( yeni_y, 0.3f );
			
			bk = true;
			bk_c = 0f;
			bk_t = 2f; // silkele
			return; // kenara yakin donmesin fark etmesin.
		}
	
		// dibin suyu cok yakinda ise
		Vector3 nokta = pos + transform.TransformDirection(Vector3.forward * LIM_SU);
		// Water counts as ahead when Ana.TerHLimitsiz at the LIM_SU probe point is below Ana.su_y.
		float g = Ana.TerHLimitsiz( nokta.x, nokta.z );
		if ( g < Ana.su_y ) {
			su = true;
		}

		bool yakin = false;
		
		if (mode_yilana == 1 || mode_yilana == 2) {
			yakin = true;
		}
		
		// While chasing, nearness and collisions are ignored, so the chase branch below runs.
		if (saldiri_b) {
			yakin = false;
			carpma = false;
		}
		
		if (su)
		{
			// Makes the wander interval five times longer.
			rot_t *= 5f; // doner
			
			int c = 0;
			float r = UnityEngine.Random.Range(10, 320);
			Transform t = transform;
			Quaternion ilk_rot = t.rotation;
			t.Rotate( 0, r, 0 );
			while (true) {
				Vector3 hedef = pos + t.TransformDirection(Vector3.forward * LIM_SU);
				g = Ana.TerHLimitsiz( hedef.x, hedef.z );
				// The same 30-degree search, tested against Ana.su_y + 0.1 and capped at 11 extra
				// turns.
				if ( g < Ana.su_y+0.1f && c < 11 ) {
					t.Rotate( 0, 30, 0 );
					c++;
					continue;
				}
				
				break;
			}
			
			float yeni_y = t.rotation.eulerAngles.y;
			t.rotation = ilk_rot;
			RotEmirVerEuler( yeni_y, 0.3f );
			
			bk = true;
			bk_c = 0f;
			bk_t = 2f;
			return; // nehir
		}
		
		
		if (!yakin && carpma) {
			carpma = false;
			// A collision while far turns 150 to 210 degrees over 0.3 s and holds 0.4 s.
			float r = UnityEngine.Random.Range(150f, 210f);
			
			RotEmirVerSagaSola(r, 0.3f);
			
			bk = true;
			bk_c = 0f;
			bk_t = 0.4f;
			return; // AVONTI DONSUN ARAMA
		} 
		else if (yakin && carpma) {
			carpma = false;
			
			// Picks a heading that lies both within 75 degrees of the hunter's facing and away
			// from the animal's own facing, by taking the overlap of the two ranges. If they do
			// not overlap, only the second range is used. The hunter's facing is taken within 180
			// degrees of the animal's back, so neither range wraps.
			float yon = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			yon = Ana.Aci180(yon - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
			float min1 = yon + 75;
			float max1 = yon - 75;
			float min1_ = min1;
			float max1_ = max1;
			if (max1 < min1) {
				min1_ = max1;
				max1_ = min1;
			}
			yon = transform.rotation.eulerAngles.y;
			// This range is the half behind the animal with 80 degrees trimmed from each side:
			// facing 0 gives 100 to 260.
			float min2 = yon + 260;
			float max2 = yon + 100;
			float min2_ = min2;
			float max2_ = max2;
			if (max2 < min2) {
				min2_ = max2;
				max2_ = min2;
			}
			
			// min_ is the larger lower bound and max_ the smaller upper bound: yon 200 gives 125
			// to 275, facing 0 gives 100 to 260, and the overlap is 125 to 260.
			float min_ = min1_;
			if (min2_ > min1_) min_ = min2_;
			
			float max_ = max1_;
			if (max2_ < max1_) max_ = max2_;

			float x;
			if ( min_ < max_) 
				x = UnityEngine.Random.Range(min_, max_); // boyle donebiliyorsa bunu yap.
			else 
				x = UnityEngine.Random.Range(min2_, max2_); // ADAMA DON AKIL NEYAPCAN YAPABILIRSEN
	
			
			RotEmirVerEuler(x, 0.3f);
			
			bk = true;
			bk_c = 0f;
			bk_t = 1f;
			return;
		}
		else { // su ++ and normal donme

			// Saldiri runs only on frames that reach this branch, so the chase decision is not
			// updated during holds or during edge, water and collision turns.
			Saldiri();
			
			if (saldiri_b) { // beni kovalasin yeter
				
				// Very close while chasing, and facing within 90 degrees of aaaaBas's facing, it
				// swings 120 to 155 degrees away in the sign of the difference: fark 30 gives a
				// right turn of 120 to 155.
				if (mode_yilana == 1) {
					float aci_bu = Ana.Aci180( transform.rotation.eulerAngles.y );
					float aci_bas = Ana.Aci180( Ana.aaaaBas.transform.rotation.eulerAngles.y );
					float fark = aci_bu - aci_bas;
					fark = Ana.Aci180( fark );
					if (UnityEngine.Mathf.Abs(fark) < 90) {
						fark = UnityEngine.Mathf.Sign( fark ) * UnityEngine.Random.Range(120f, 155f);
						RotEmirVerSagaSola(fark, 0.4f);
			
						bk = true;
						bk_c = 0f;
						bk_t = 0.45f;
						return; // AVONTI DONSUN ARAMA
					}
				}

				
				
				Vector3 kimdenV = Ana.yilannokta.transform.position;
				kimdenV += Ana.yilannokta.transform.TransformDirection(Vector3.forward * 0);
				Vector3 thisAvPos = transform.position;
				thisAvPos += transform.TransformDirection(Vector3.forward * 0);
				
				// Otherwise it turns to face Ana.yilannokta over 0.4 s; RotEmirVerQuad uses only
				// the yaw of this rotation.
				Quaternion q = Quaternion.LookRotation(kimdenV - thisAvPos);
				
				RotEmirVerQuad( q, 0.4f );

				bk = true;
				bk_c = 0f;
				bk_t = 0.45f;
				return; // kov ya
			}
			
			if (!yakin) {
				Vector3 ray_bas = new Vector3(transform.position.x, transform.position.y, transform.position.z);
				Vector3 direction = transform.TransformDirection(Vector3.forward * 1);
				Ray ray = new Ray(ray_bas, direction);
				Debug.DrawRay(ray_bas, direction);
				RaycastHit hit;
				// The ray runs AGAC_MESAFE straight ahead from the body origin. A hit whose name
				// does not start with agac causes a 10 to 30 degree turn over 0.1 s, rechecked
				// after 0.12 s. Agac hits and misses fall through to free wandering.
				if (Physics.Raycast(ray, out hit, AGAC_MESAFE)) {
					// Padding the name keeps Substring(0, 4) valid for names shorter than four
					// characters.
					string ad = hit.collider.name + "12345";
					
					if (ad.Substring(0, 4) != "agac") {
						float r = UnityEngine.Random.Range(10f, 30f);
						
						RotEmirVerSagaSola(r, 0.1f);
			
						bk = true;
						bk_c = 0f;
						bk_t = 0.12f;
						return;
					} 
				}

				RotSerbest();
				return;
			}
			else {
				Vector3 ileri = pos + transform.TransformDirection(Vector3.forward * 0.2f);
				// When near but not chasing, if a step 0.2 ahead would bring it closer to aaaaBas,
				// it takes aaaaBas's facing plus an int offset from -75 to 74 degrees.
				if (Vector3.Distance(ileri, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)) {
					// sadece yonunu degistir kacinsin
					float yon = Ana.aaaaBas.transform.rotation.eulerAngles.y;
					float r = UnityEngine.Random.Range(-75, 75);
					yon += r;
		
					RotEmirVerEuler(yon, 0.3f);
					
					bk = true;
					bk_c = 0f;
					bk_t = 0.2f;
					return;
				}
				 
				RotSerbest();
				return;
			}
		}
	}
	
	void RotSerbest ()
	{
		// Each time the timer passes rot_t, it draws a new interval from rot_min_t to rot_max_t.
		// It orders a relative turn of roty_genis_min to roty_genis_max degrees, reversed when
		// Ana.Sans(rot_denge_o) is true, lasting roty_sertlik * 10 seconds.
		rot_c += Time.deltaTime;
		
		if (rot_c > rot_t) {
			rot_c = 0f;
			
			rot_t = UnityEngine.Random.Range(rot_min_t, rot_max_t);

			float sure = roty_sertlik * 10f;
			float aci = UnityEngine.Random.Range(roty_genis_min, roty_genis_max);
			if (Ana.Sans(rot_denge_o)) {
				aci *= -1f;
			}
			
			RotEmirVerSagaSola(aci, sure);
		}
	}
	
	void RotEmirVerSagaSola (float y, float t)
	{
		// All three order methods cancel any turn in progress and store the change as a relative
		// yaw through Ana.Aci180; Rot starts the new turn on its next call.
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	void RotEmirVerQuad (Quaternion q, float t)
	{
		rot_sureci_b = false;
		// The yaw of q relative to the current yaw.
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	void RotEmirVerEuler (float y, float t)
	{
		rot_sureci_b = false;
		// Turns an absolute yaw into a change from the current yaw.
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	void Rot ()
	{
		// Rot runs only while mode is 2, so an order issued earlier waits through standing.
		if (!rot_sureci_b && rot_emir_b) {
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0f;
		}
		
		if (rot_sureci_b) {
			// Spreads the total change evenly over rot_hedef_t and cuts the last step to what
			// remains: 90 degrees over 0.3 s at 0.02 s frames gives 6 degrees a frame for 15
			// frames.
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			
			float kalan = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if (kalan < Mathf.Abs(rot_dy)) {
				rot_dy = Mathf.Sign(rot_dy) * kalan;
				rot_sureci_b = false;
			}
			
			float a = transform.rotation.eulerAngles.y;
			// Rebuilding from yaw alone sets pitch and roll to zero on every turning frame.
			transform.rotation = Quaternion.Euler( 0, a + rot_dy, 0);
			
			rot_top_y += rot_dy;
		}
	}
	
	/// <summary>
	/// Tuning for standing, speed and wander turns; Imp sets all of it for each animal.
	/// </summary>
	float idle_o;
	
	float idle_min_t;
	float idle_max_t;
	
	float idle_t;
	float idle_c;
	
	float hiz;
	
	float hiz_c;
	float hiz_t;
	float hiz_min;
	float hiz_max;
	
	float hiz_min_t;
	float hiz_max_t;
	float hiz_sinirli;
	
	float rot_t;
	float rot_c;
	float rot_min_t;
	float rot_max_t;
	
	float rot_denge_o;
	float roty_sertlik;
	float roty_genis_min;
	float roty_genis_max;
	
	void IdleCtrl ()
	{
		if (mode == 1) {
			
			// When standing, mode_yilana 1 or 2 starts running at once. Otherwise, every idle_t
			// seconds it keeps standing when Ana.Sans returns true for idle_o (0.95 when far).
			// Between checks it returns early, so the speed timer below does not advance.
			if (mode_yilana == 1 || mode_yilana == 2) {
				mode = 2;
			}
			else {
				idle_c += Time.deltaTime;
					
				if (idle_c > idle_t) {
					float x = idle_o;
					if (mode_yilana == 3) {
						x = 0.95f;
					}
					
					idle_c = 0f;
					idle_t = UnityEngine.Random.Range(idle_min_t, idle_max_t);
					if (!Ana.Sans(x)) {
						mode = 2;
					}
				} else {
					return;
				}
			}
		}
		
		hiz_c += Time.deltaTime;
		
		// Every hiz_t seconds it may stop (same roll, 0.95 when far) or draw a new speed. Near
		// values of mode_yilana return first, so a near animal neither stops nor changes speed
		// here.
		if (hiz_c > hiz_t) {
			hiz_c = 0f;
			hiz_t = UnityEngine.Random.Range(hiz_min_t, hiz_max_t);
			
			float xy = idle_o;
			
			if (mode_yilana == 3) xy = 0.95f; // directly idle
			else if (mode_yilana == 1 || mode_yilana == 2) {
				return;
			}
			
			if (Ana.Sans(xy)) {
				mode = 1;
				return;
			}
			
			hiz = UnityEngine.Random.Range(hiz_min, hiz_max);
		}
	}
	
	void MovCtrl () 
	{
		mov_mode = 0; // hizlandir
		
		Vector3 thisAvPos = transform.position + transform.TransformDirection(Vector3.forward * LIM_SU);
		
		// A point LIM_SU ahead outside Ana.THLIM stops movement and shortens any steering hold to
		// 0.1 s.
		if ( Mathf.Abs( thisAvPos.x ) > Ana.THLIM || Mathf.Abs( thisAvPos.z ) > Ana.THLIM ) {
			mov_mode = 2;
			
			bk_t = 0.1f;
			
			return;
		}
		
		// When chasing at the closest range, it uses the attack approach.
		if (mode_yilana == 1 && saldiri_b) {
			mov_mode = 3;
			
			return;
		}
		
		// While any attack is running, the default full speed stays.
		if (Ana.saldiri_var_b) { // fleee or shit
			return;
		}
		
		// eger bu hareket yinede karakteri daha cok yaklastiracaksa, yavas gitsin
		if (mode_yilana == 1 || mode_yilana == 2) {
			// When near and a 0.1 step would shorten the distance to aaaaBas, it stands still.
			float lng = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
			Vector3 thisAvPos2 = pos + transform.TransformDirection(Vector3.forward * 0.1f);
			float lng2 = Vector3.Distance(Ana.aaaaBas.transform.position, thisAvPos2);
			if (lng2 < lng) {
				mov_mode = 2;
				return;
			}
		}
		
		// After a collision it walks at hiz_sinirli until 0.5 s have been counted; the counter
		// advances only on frames that reach here.
		if (yavaslatma_b) {
			mov_mode = 1;
			
			yavaslatma_c += Time.deltaTime;
			
			if (yavaslatma_c > 0.5f) {
				yavaslatma_b = false;
				yavaslatma_c = 0;
			}
		}
	}
	
	void Mov () 
	{
		// Moves the transform directly, not through the rigidbody. Mode 2 leaves it in place, and
		// mode 3 approaches at twice hiz_sinirli until within 1 unit of aaaaBas.
		if (mov_mode == 0) {
			Vector3 npos = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
			transform.position = npos;		
		} else if (mov_mode == 1) { // duzeltme
			Vector3 npos = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
			transform.position = npos;
		} else if (mov_mode == 2) {
		} else if (mov_mode == 3) { // hiz
			float lng = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
			if (lng > 1f) {
				Vector3 npos = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * 2f * Time.deltaTime);
				transform.position = npos;		
			}
		}
	}
	
	
	void Don () 
	{
		// Parks the body with no gravity, a trigger collider, zeroed velocities and a sleeping
		// rigidbody; DonCoz undoes the collider and gravity changes.
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		
		rigidbody.velocity = new Vector3(0, 0, 0);
		rigidbody.angularVelocity = new Vector3(0, 0, 0);
		rigidbody.Sleep();
		
		don_b = true;
	}
	

	void DonCoz ()
	{
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		
		don_b = false;
	}
	
	void Saldiri () 
	{
		// Inside MesafeLim the timer runs, but no roll happens while Ana.saldiri_var_b is set.
		if (MesafeLim()) {
			saldiri_c += Time.deltaTime;
			
			if (Ana.saldiri_var_b) {
				return;
			}
			
			if (saldiri_c > saldiri_t) {
				saldiri_c = 0f;
				// The int overload gives 2, 3 or 4 seconds. A chasing animal stops when Ana.Sans(1
				// - courage) is true, and a calm one starts when Ana.Sans(courage) is true.
				saldiri_t = UnityEngine.Random.Range(2, 5);
				
				if (saldiri_b) {
					float x = 1f - courage;
					if (Ana.Sans(x)) {
						saldiri_b = false;
					}
				} else {
					float xy = courage;
					
					if (Ana.Sans(xy)) {
						saldiri_b = true;
					}
				}
			}
		} else {
			// Out of range the chase ends, and the next roll comes 1 s after reentering range.
			saldiri_b = false;
			saldiri_c = 0f;
			saldiri_t = 1f;
		}
	}
	
	bool MesafeLim ()
	{
		float xy = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		// True within Ana.uzak_mesa minus 5 of aaaaBas: with uzak_mesa 30, that means inside 25.
		float x = Ana.uzak_mesa - 5;
		
		if (xy < x) { // silah harbe orta aggresive
			return true;
		}
		
		return false;
	}
	
	float MesafeKac () {
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
	}
	
	void EngBar () 
	{
		// Bars hide off screen and when mode_yilana is 0 or 3. The code below needs all three
		// sprites that Imp assigns.
		if (!rende.isVisible || mode_yilana == 3 || mode_yilana == 0) {
			if (eng_sp != null) NGUITools.SetActive(eng_sp.gameObject, false);
			
			return; // bar not visible
		} else {
			if (eng_sp != null) NGUITools.SetActive(eng_sp.gameObject, true);
		}
		
		// Adds a random offset of 0.0001 to 0.001 to both sliders every frame.
		ces_sp.GetComponent<UISlider>().value = courage + UnityEngine.Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger + UnityEngine.Random.Range(0.0001f, 0.001f);
		// konumu karakterden yukari cikar
		
		Vector3 thisAvPos = transform.position + transform.TransformDirection(Vector3.up * 2f);
		// This local pos shadows the field. The viewport point maps into a 1280x720 frame widened
		// or heightened to the screen aspect and centred on zero. 1920x1080 gives 1280x720,
		// 2560x1080 about 1707x720 and 1024x768 1280x960, and viewport (0.5, 0.5) lands at (0, 0).
		Vector3 pos = Ana.play_cam.WorldToViewportPoint(thisAvPos);
		float height = Screen.height;
		float width = Screen.width;
		float ratio = height / width;
		
		float x1 = (9f / 16f) / ratio;
		
		if (ratio <= 9f / 16f) {
			width = 1280f * x1;
			height = 720f;
		} else {
			height = 720f * (1f / x1);
			width = 1280f;
		}
		
		pos.x *= width;
		pos.x -= width / 2f;

		pos.y *= height;
		pos.y -= height / 2f;
		
		eng_sp.transform.localPosition = pos;
	}
	
	void Anim ()
	{
		if (mode == 0) {
			// On death it starts an4. Past 85% it clears Ana.dusus_b, adds 100 points, counts
			// toward Ana.gorev_h and retires through Exp. Until then only a pending hit reaction
			// can play.
			if (!animation.IsPlaying(an4)) {
				animation.CrossFade(an4, 0.03f);
			}
			else if (animation[an4].normalizedTime > 0.85f) {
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
		
		// A hit reaction plays an9 for 0.5 s and blocks every other clip.
		if (hit_b) {
			hit_c += Time.deltaTime;
			if (hit_c > 0.5f) {
				hit_b = false;
			} else {
				if (!animation.IsPlaying(an9) ) {
					animation.CrossFade(an9, 0.03f);
				}

				return;
			}
		}
		else if (mode == 2) {
			if (mov_mode == 0) {
				if (!animation.IsPlaying(an3)) {
					animation.CrossFade(an3, 0.05f);
				}
				
			} else if (mov_mode == 1) {
				if (!animation.IsPlaying(an2)) {
					animation.CrossFade(an2, 0.05f);
				}
				
			} else if (mov_mode == 2) {
				if (!animation.IsPlaying(an1)) {
					animation.CrossFade(an1, 0.1f);
				}
				
			} else if (mov_mode == 3) {
				// Each variant starts only while Ana.saldiri_var_b is false. It claims
				// Ana.saldiran_go and sets the darbe fields, with Ana.darbe_t from anger and a 300
				// push forward, left or right in this animal's frame. Past 85% it stops the clip,
				// walks and picks the next variant from 0 to 2.
				switch (saldiri_anim ) {
					case 0:
						if (!animation.IsPlaying(an6)) {
							if (!Ana.saldiri_var_b) {
								Ana.saldiran_go = gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.forward * 300f);
								animation.CrossFade(an6, 0.1f);
							}
						}
						else if (animation[an6].normalizedTime > 0.85f) {
							animation.Stop(an6);
							
							if (!animation.IsPlaying(an2)) {
								animation.CrossFade(an2, 0.05f);
							}							
							
							saldiri_anim = UnityEngine.Random.RandomRange(0,3);
							UnityEngine.Debug.Log(saldiri_anim.ToString());
						}
						break;
					case 1:
						if (!animation.IsPlaying(an7)) {
							if (!Ana.saldiri_var_b) {
								Ana.saldiran_go = gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.left * 300f);
								animation.CrossFade(an7, 0.1f);
							}
						}
						else if (animation[an7].normalizedTime > 0.85f) {
							animation.Stop(an7);
							if (!animation.IsPlaying(an2)) {
								animation.CrossFade(an2, 0.05f);
							}							
							
							saldiri_anim = UnityEngine.Random.RandomRange(0,3);
							UnityEngine.Debug.Log(saldiri_anim.ToString());
						}
						break;
					case 2:
						if (!animation.IsPlaying(an8)) {
							if (!Ana.saldiri_var_b) {
								Ana.saldiran_go = gameObject;
								Ana.saldiri_var_b = true;
								Ana.darbe_direk_b = true;
								Ana.darbe_c = 0f;
								Ana.darbe_t = anger;
								Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.right * 300f);
								animation.CrossFade(an8, 0.1f);
							}
						}
						else if (animation[an8].normalizedTime > 0.85f) {
							animation.Stop(an8);
							if (!animation.IsPlaying(an2)) {
								animation.CrossFade(an2, 0.05f);
							}						
							
							saldiri_anim = UnityEngine.Random.RandomRange(0,3);
							UnityEngine.Debug.Log(saldiri_anim.ToString());
						}
						break;					
				}
				
			}
		} else if (mode == 1) {
			// Carried prey hold an0 frozen at 10% with speed 0. Once released, the speed is set
			// back to 1, not the 0.9 that Start used.
			if (prey_b) {
				if (!animation.IsPlaying(an0))	{
					animation.Play(an0);
					animation[an0].normalizedTime = 0.1f;
					animation[an0].speed = 0f;
				}
				return;
			} else {
				if (animation[an0].speed == 0)	animation[an0].speed = 1;
			}
			
			// A new idle clip starts only when neither is playing; it picks an1 when
			// Ana.Sans(0.3f) is true that frame.
			if (Ana.Sans(0.3f)) {
				if (!animation.IsPlaying(an0) && !animation.IsPlaying(an1))	{
					animation.CrossFade(an1, 0.2f);
				}
			} else {
				if (!animation.IsPlaying(an1) && !animation.IsPlaying(an0))	{
					animation.CrossFade(an0, 0.2f);
				}
			}
		}
	}
	
	void Duzeltme ()
	{
		// Pitch (aa) or roll (bb) past 20 degrees is nudged back 0.5 or 3 degrees a frame.
		float aa = Ana.Aci180(transform.rotation.eulerAngles.x);
		float bb = Ana.Aci180(transform.rotation.eulerAngles.z);
			
		float vv;
		float lim; // ackisi
		
		vv = 3;
		lim = 20;
		
		float vv_2 = 0.5f;
		
		if (bb > lim) {
			transform.Rotate(0,0,-(vv));
		}
		if (bb < -lim) {
			transform.Rotate(0,0, -(-(vv)));
		}
		if (aa > lim) {
			transform.Rotate(-(vv_2),0,0);
		}
		if (aa < -lim) {
			transform.Rotate(-(-(vv_2))/1f,0,0);
		}
		
		// A standing animal also snaps back 20 degrees and has rotation frozen. Otherwise the
		// limit widens to 36 with a 20-degree snap, and rotation is unfrozen.
		if (mode == 1) {
			if (bb > lim) {
				transform.Rotate(0, 0, -lim);
			}
			if (bb < -lim) {
				transform.Rotate(0, 0, lim);
			}
			if (aa > lim) {
				transform.Rotate(-(lim), 0, 0);
			}
			if (aa < -lim) {
				transform.Rotate(lim, 0, 0);
			}
			
			rigidbody.freezeRotation = true;
		}
		else {
			lim = 36;
			rigidbody.freezeRotation = false;
			if (bb > lim) {
				transform.Rotate(0, 0, -(lim-16));
			}
			if (bb < -lim) {
				transform.Rotate(0, 0, lim-16);
			}
			if (aa > lim) {
				transform.Rotate(-(lim-16), 0, 0);
			}
			if (aa < -lim) {
				transform.Rotate(lim-16, 0, 0);
			}
		}
		
		// A dead body loses its horizontal speed.
		if (mode == 0) {
			rigidbody.velocity = new Vector3(0,
					rigidbody.velocity.y * 0.98f,
					0);
		}
		
		// Damping applies per frame: spin by 0.97, horizontal speed by 0.98, rising speed halved
		// and falling speed by 0.98.
		rigidbody.angularVelocity = rigidbody.angularVelocity * 0.97f;
		if (rigidbody.velocity.y > 0) { // yukari yon
			rigidbody.velocity = new Vector3(
					rigidbody.velocity.x * 0.98f,
					rigidbody.velocity.y * 0.5f,
					rigidbody.velocity.z * 0.98f);
		}
		else { // asagi yon
			rigidbody.velocity = new Vector3(
					rigidbody.velocity.x * 0.98f,
					rigidbody.velocity.y * 0.98f,
					rigidbody.velocity.z * 0.98f);
		}

		// More than 1.3 above Ana.TerH, vertical speed is scaled by 1.1 after damping: falling at
		// -5 becomes -4.9, then -5.39.
		if ((transform.position.y - Ana.TerH( transform.position.x, transform.position.z ) ) > 1.3f)
			rigidbody.velocity = new Vector3(
					rigidbody.velocity.x * 1f,
					rigidbody.velocity.y * 1.1f,
					rigidbody.velocity.z * 1f);
		
	}
	
	void OnCollisionEnter (Collision co) {
		// Names starting with T play the fall sound and particle burst only once, for the object
		// in Ana.preyToDie_go while Ana.dusus_b holds; they take no other part in collision
		// handling.
		if (co.collider.name[0] == 'T') { // terain
			if (tekseferPatla_b && Ana.dusus_b && Ana.preyToDie_go == gameObject) {
				Ana.as_dustu.Play();
				
				patla_ps.Play();

				tekseferPatla_b = false;
			}
			
			return;
		}

		string carp = co.collider.name + "12345";
		carp = carp.Substring(0, 4); // 0123
		// A rock or tree prefix sets carpma for RotKontrol. yavaslatma_b follows carpma, which may
		// still be set from an earlier contact.
		if (carp == "kaya")
		{
			carpma = true;
		}
		else if (carp == "agac")
		{
			carpma = true;
		}
		
		if (carpma) {
			yavaslatma_b = true;
		}
	}
	
	void OnTriggerEnter (Collider co) {
		
	}
	
	void SnakeBite (float a) {
		if (mode == 0)
			return;
		
		// Each bite on a living animal adds 10 points. eng is clamped at 0, which kills. The bar
		// shows 1 - eng: bites of 0.3 give 0.3, 0.6 and 0.9, then eng of -0.2 clamps to 0 and the
		// bar reads 1.
		eng -= a;

		if (mode != 0) Ana.PuanAdd(10);

		if (eng <= 0)
		{
			eng = 0f;
			mode = 0;
		}
		
		eng_sp.GetComponent<UISlider>().value = 1 - eng;
		
		// The hit reaction starts only if the bite did not kill.
		if (mode != 0) {
			hit_b = true;
			hit_c = 0f;	
		}
		
	}
	
	void Exp ()
	{
		// Retires the animal until Imp runs again: Update stops, the body moves to a fixed point
		// high on y, physics and collider are off, and the bar is hidden.
		expimp = false;
		
		animation.Stop();
		
		gameObject.transform.position = new Vector3(0, 1234567, 0);
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true; cldr.enabled = false;
		
		rigidbody.velocity = new Vector3(0, 0, 0);
		rigidbody.angularVelocity = new Vector3(0, 0, 0);
		rigidbody.Sleep();
		
		if (eng_sp != null) NGUITools.SetActive(eng_sp.gameObject, false);
	}
	
	/// <summary>
	/// Recycles this animal for a new round. renk_zorluk packs level and slot: 3007 gives lev 3 and
	/// av 7. av indexes Ana.levs[lev].avlar, while av % 100 + 1 only picks which set of bars to
	/// use, so av 7 uses set 8.
	/// </summary>
	void Imp (uint renk_zorluk)
	{
		uint lev = renk_zorluk / 1000;
		uint av = renk_zorluk % 1000;
		
		// bu renk sadece goruntu ama zorluk asagida belili ama zevatta renk olarak depolaniyor
		switch (av % 100 + 1)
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

		// Full energy shows as an empty bar, because SnakeBite writes 1 - eng.
		eng = 1f;
		eng_sp.GetComponent<UISlider>().value = 0f;

		rende.material.mainTexture = tx[Ana.levs[lev].avlar[av].renk];
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;

		expimp = true;
		carpma = false;
		don_b = false;
		mode = 2;
		hiz_sinirli = 1f;
		mov_mode = 0;
	
		// bunlar her yeni animal ile degisecek
		
		idle_o = 0.8f;
		
		idle_min_t = 0.5f;
		idle_max_t = 1f;

		float ax;
		// Each tuning value below uses cikti = zorluk * level value, capped at 1.
		float zorluk = Ana.man_zorluk + 0.5f;

		ax = Ana.levs[lev].avlar[av].hiz_p;
		float cikti = zorluk * ax;
		if (cikti > 1f) cikti = 1f;
		
		// A higher cikti shortens the speed-change interval: cikti 0.6 gives 1.3 to 5.2 s.
		hiz_min_t = 0.5f + 2f * (1f - cikti);
		hiz_max_t = hiz_min_t * 4f;

		hiz_t = 1f;

		ax = Ana.levs[lev].avlar[av].hiz_v;
		cikti = zorluk * ax;
		if (cikti > 1f) cikti = 1f;
		
		// cikti 0.6 gives hiz_min 0.82 and hiz_max 1.23 times Ana.speedrun; hiz stays at
		// Ana.speedrun until IdleCtrl first draws a new speed.
		hiz_min = (0.4f + (0.7f * cikti) ) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		
		hiz = Ana.speedrun;
		
		ax = Ana.levs[lev].avlar[av].rot_p;
		cikti = zorluk * ax;
		if (cikti > 1f) cikti = 1f;
		
		// The wander interval starts between 0.1 and 1.7 s, with the maximum three times that.
		rot_min_t = 0.1f + 1.6f * (1f - cikti);
		rot_max_t = rot_min_t * 3f;
		rot_t = 1f;

		ax = Ana.levs[lev].avlar[av].rot_t;
		cikti = zorluk * ax;
		if (cikti > 1f) cikti = 1f;
		// RotSerbest multiplies this by 10, so a wander turn lasts 0.1 + 1.9 * (1 - cikti)
		// seconds.
		roty_sertlik = 0.1f + 1.9f * (1f - cikti);
		roty_sertlik *= 0.1f;
		
		ax = Ana.levs[lev].avlar[av].rot_y;
		cikti = zorluk * ax;
		if (cikti > 1f) cikti = 1f;
		// The smallest wander turn is 5 to 22 degrees, and the largest is four times that.
		roty_genis_min = 5 + (17f * cikti);
		roty_genis_max = roty_genis_min * 4f;
		
		ax = Ana.levs[lev].avlar[av].rot_o;
		// Not scaled by difficulty: rot_o 0 gives 0.9, and rot_o 1 gives 0.1.
		rot_denge_o = 0.1f + 0.8f * (1f - ax);
		
		transform.rotation = Quaternion.Euler(Vector3.zero);
		// Spawns upright and pushed down at 20.
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, -20, rigidbody.velocity.z);
		
		// ekA 1 gives anger 0.7, and ekA 0 gives 2.7; the anger slider shows 2.6 minus this.
		anger = 0.7f + ((1f - Ana.levs[lev].avlar[av].ekA) * 2.0f);
		courage = Ana.levs[lev].avlar[av].ekB;
		
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		
		// Replaces the mass of 100 from Start with one proportional to world x scale.
		rb.mass = 0.5f * transform.lossyScale.x;
	}
}
