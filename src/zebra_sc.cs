/*
 * Drives one animal actor in a Unity scene and shares game state through the static Ana class.
 * Each frame, while the game runs and the actor is active, Update refreshes its on-screen bar,
 * freezes its physics after time off-screen, sorts its distance to the snake point into
 * mode_yilana, and lets IdleCtrl choose between standing and moving. While moving, RotKontrol
 * picks a turn and hands it to Rot through the RotEmirVer methods, and MovCtrl picks how Mov
 * advances the body. Collision callbacks set flags that the next RotKontrol and Update consume,
 * and Imp fills all tuning from level data while Exp takes the actor out of play.
 */
using UnityEngine;

public class zebra_sc : MonoBehaviour {

	/// <summary>
	/// Distance ahead at which RotKontrol samples terrain height to spot water; MovCtrl uses the
	/// shorter LIM_SU_RED.
	/// </summary>
	private const float LIM_SU = 20;
	private const float LIM_SU_RED = 15;
	private const float LIM_SINIR = 9;
	/// <summary>
	/// Length of the forward raycast in RotKontrol.
	/// </summary>
	private const float AGAC_MESAFE = 9;

	/// <summary>
	/// Turn protocol: a RotEmirVer method stores a relative yaw in rot_nihai_y and a duration in
	/// rot_hedef_t and raises rot_emir_b; Rot then spreads the turn over frames, tracking progress
	/// in rot_top_y.
	/// </summary>
	private bool rot_sureci_b = false;
	private bool rot_emir_b = false;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dy;
	private float rot_top_y;
	
	/// <summary>
	/// Set each frame by MovCtrl: 0 moves at hiz, 1 at hiz_sinirli, 2 and 3 leave the position
	/// alone.
	/// </summary>
	private int mov_mode = 0;

	private float idle_o;
	private float idle_min_t;
	private float idle_max_t;
	private float idle_t;
	private float idle_c = 0;
	private float hiz;
	private float hiz_c = 0;
	private float hiz_t;
	private float hiz_min;
	private float hiz_max;
	private float hiz_min_t;
	private float hiz_max_t;
	float hiz_sinirli;
	private float rot_t;
	private float rot_c = 0;
	private float rot_min_t;
	private float rot_max_t;
	private float rot_denge_o;
	private float roty_sertlik;
	private float roty_genis_min;
	private float roty_genis_max;

	private Renderer rende;

	/// <summary>
	/// Cleared by Exp; Update does nothing while it is false.
	/// </summary>
	public bool expimp = false;
	
	/// <summary>
	/// Steering hold: while bk is set, RotKontrol only counts bk_c up to bk_t, so a chosen turn is
	/// not overridden for that long.
	/// </summary>
	private float bk_c = 0;
	private float bk_t = 0;
	private bool bk = false;

	private Vector3 pos;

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

	private UISprite eng_sp;
	private UISprite ces_sp;
	private UISprite kiz_sp;

	// Use this for initialization
	void Start () {

		expimp = true;

		rende = GetComponentInChildren<Renderer>();

		// Mass stays 100 until Imp sets it from the object's scale.
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass = 100;

		cldr = GetComponentInChildren<Collider>();

		pos = transform.position;
		
		// Needs at least two AudioSources on this object; Au plays the first in mode_yilana 2 and
		// the second in mode_yilana 1.
		AudioSource[] aas = gameObject.GetComponents<AudioSource>();
		as_1 = aas[0];
		as_2 = aas[1];
		
		an0 = "idleLookAround";
		an1 = "idleBreathe";
		an2 = "walk";
		an3 = "trot";
		an4 = "death";
		an5 = "death";
		an6 = "walk";
		an7 = "walk";
		an8 = "walk";
		an9 = "getHit";
		
		animation[an2].speed = 1.5f;
		animation[an3].speed = 2.0f;
		animation[an4].speed = 0.5f;
		animation[an5].speed = 0.5f;
		// an6 to an8 name the same clip as an2, so these later assignments leave walk at speed
		// 0.5.
		animation[an6].speed = 0.5f;
		animation[an7].speed = 0.5f;
		animation[an8].speed = 0.5f;
		animation[an9].speed = 1.0f;
		
	}
	
	// Update is called once per frame
	void Update () {

		if (!Ana.game_b) { return; } // game stopped
		if (!expimp) { return; } // exploded

		// EngBar runs before the freeze checks, so the bar follows visibility even while frozen.
		EngBar();

		// A frozen actor skips all logic; once visible it is thawed but does nothing else that
		// frame.
		if (don_b) 	{ 	if (rende.isVisible) { DonCoz(); } return; } // yavas

		if (rende.isVisible == false) {
			// In modes 0 and 3 the timer jumps to 10, so freezing is immediate when Ana.donma_t is
			// below 10; otherwise off-screen time is summed, and since c_don is only reset on
			// freezing, it adds up across visible spells.
			if (mode_yilana == 0 || mode_yilana == 3) {
				c_don = 10;
			}
			c_don += Time.deltaTime; // ekran uzaginda
			if (c_don > Ana.donma_t) {
				c_don = 0;
				Don();
				return; 
			} // yavas
		} 

		// Cached position used by the probes in RotKontrol and MovCtrl.
		pos = transform.position;

		if (mode != 0) {

			Yilana();
			IdleCtrl();

			if (mode == 2) {
				
				RotKontrol();
				Rot();
				MovCtrl();
				Mov();
				// Hop set by OnCollisionEnter: push up and back, shift 0.5 units each way, and set
				// rot_t so RotSerbest's next wander turn comes about 0.3 s later.
				if (carpzip) {
					rigidbody.AddForce (
						Vector3.up * 80f + 
						transform.TransformDirection(Vector3.back * 10)
					);
					transform.position += transform.TransformDirection(Vector3.back * 0.5f);
					transform.position += transform.TransformDirection(Vector3.up   * 0.5f);
					carpzip = false;
					rot_t = rot_c + 0.3f;
				}
			}
		}
		// These run even when mode is 0, so the death animation plays and the body keeps settling.
		Anim();
		Duzeltme();
		Au();
	}

	private void Yilana() {
		// 1 yakin dur
		// 2 kovala
		// 0 ortalik
		Vector3 ff = transform.position;
		// Distance is measured from a point 5.1 units ahead of the body, not from its centre.
		ff = ff + transform.TransformDirection( Vector3.forward * 5.1f );
		float rr = Vector3.Distance(ff, Ana.yilannokta.transform.position);
		// Registers this actor with Ana only while no attack is recorded there.
		if (rr < 4 && !Ana.saldiri_var_b ) {
			Ana.saldiran_go = gameObject;
			Ana.zebra_var = true;
		}
		// Thresholds are tried in order and the first match wins; setting bk_t to 0 ends any
		// steering hold on the next RotKontrol call.
		if (rr < Ana.yakin_mesa) {
			mode_yilana = 1;
			bk_t = 0f;
		} else if (rr < Ana.kova_mesa) {
			mode_yilana = 2;
		} else if (rr > Ana.uzak_mesa) {
			mode_yilana = 3;
		} else {
			mode_yilana = 0;
		}
	}

	private float c_au = 0;
	private float t_au = 0;
	private void Au() {
		// 0 - normal birak
		// 1 - bagir
		// 2 - sakin
		if (mode == 0) {
			if (as_1.isPlaying) { as_1.Stop(); }
			if (as_2.isPlaying) { as_2.Stop(); }
			return;
		}
		// Volume follows the sound setting every frame, but the sound choice below is only
		// revisited when the random interval t_au runs out.
		as_1.volume = .9f * Ana.set_sound;
		as_2.volume = .9f * Ana.set_sound;
		c_au += Time.deltaTime;
		if (c_au > t_au) {
			c_au = 0;
			int m = 0;
			// mode_yilana 1 maps to the second source, 2 to the first, and 0 or 3 to silence.
			if (mode_yilana == 0) {
				m = 0;
			} else if (mode_yilana == 1) {
				m = 2;
			} else if (mode_yilana == 2) {
				m = 1;
			} else if (mode_yilana == 3) {
				m = 0;
			}
			switch (m) {
			case 0:
				if (as_1.isPlaying) { as_1.Stop(); }
				if (as_2.isPlaying) { as_2.Stop(); }
				t_au = Random.Range(0.5f, 1.0f);
				break;
			case 1:
				t_au = Random.Range(0.5f, 1.5f);
				if (as_2.isPlaying) { as_2.Stop(); }
				if (!as_1.isPlaying) { as_1.Play(); }
				break;
			case 2:
				t_au = Random.Range(0.3f, 0.9f);
				if (as_1.isPlaying) { as_1.Stop(); }
				if (!as_2.isPlaying) { as_2.Play(); }
				break;
			}
		}
	}

	private AudioSource as_1;
	private AudioSource as_2;

	private void RotKontrol() {

		if (bk) {
			bk_c += Time.deltaTime;
			if (bk_c > bk_t) {
				bk_c = 0;
				bk = false;
			}
			return;
		}

		bool yasak = false;

		// Outside the square of half-width Ana.TH, the turn-back branch below takes priority over
		// everything else.
		if (Mathf.Abs(transform.position.x) > Ana.TH ) {
			yasak = true;			
		}
		if (Mathf.Abs(transform.position.z) > Ana.TH ) {
			yasak = true;			
		}

		Vector3 ss;
		float rr, yy, gg, uu;
		
		if (yasak) {

			// Sets the wander interval to 3 s.
			rot_t = 3f;
			int aa = 0;
			
			// Starts from a random offset and then tries up to 11 more 30 degree steps. A probe 9
			// units ahead must fall inside Ana.TH. If every step fails, the last heading tried is
			// still used. Rotating tr rotates this transform itself, so it is turned back before
			// the turn order.
			rr = UnityEngine.Random.Range(10, 320);
			Transform tr;
			tr = transform;
			Quaternion ilk_rot = tr.rotation;
			tr.Rotate(0, rr, 0);
			
			ss = pos + tr.TransformDirection(Vector3.forward * 9);
			while ((Mathf.Abs(ss.z) > Ana.TH || Mathf.Abs(ss.x) > Ana.TH) && aa < 11) { 
				tr.Rotate(0, 30, 0);
				++aa;
				ss = pos + tr.TransformDirection(Vector3.forward * 9);
			}
			
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2.0f; // 2 iyi
			return;

		}
		
		// Water check: the terrain height 20 units ahead is compared with the water level.
		bool bsu = false;
		bool yakin = false;

		ss = this.pos + transform.TransformDirection(Vector3.forward * LIM_SU);
		rr = Ana.TerHLimitsiz(ss.x, ss.z);
		if (rr < Ana.su_y) {
			bsu = true;
		}
		
		if (mode_yilana == 1 || mode_yilana == 2) {
			yakin = true;
		}
		
		if (saldiri_b) {
			yakin = false;
			carpma = false;
		}
		
		if (bsu) { // asla bsu olmasın!

			// Multiplies the wander interval by 5, delaying RotSerbest after the escape turn.
			rot_t = rot_t * 5;
			
			int u = 0;
			
			// The integer overload gives an offset of 10 to 319 degrees; the same rotate, probe
			// and restore scheme as the bounds branch follows.
			rr = UnityEngine.Random.Range(10, 320);
			Transform tr;
			tr = transform;
			Quaternion ilk_rot = tr.rotation;
			tr.Rotate(0, rr, 0);
			
			ss = this.pos + tr.TransformDirection(Vector3.forward * LIM_SU);
			rr = Ana.TerHLimitsiz(ss.x, ss.z);
			// The 0.1 margin makes the search prefer land clearly above water level.
			while (rr < Ana.su_y + 0.1f && u < 11) { 
				tr.Rotate(0, 30, 0);
				++u;
				ss = this.pos + tr.TransformDirection(Vector3.forward * LIM_SU);
				rr = Ana.TerHLimitsiz(ss.x, ss.z);
			}
			
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2.0f; // 2 iyi
			
			return;
			
		}
		
		// Hit a rock, tree or similar while not near the snake: turn around by 150 to 210 degrees
		// over 0.3 s and hold for 0.4 s.
		if ( (yakin == false) && (carpma == true) ) { // cisim yoken tekrar donduyse iptal et
		
			carpma = false;

			gg = UnityEngine.Random.Range(150f, 210f);
			RotEmirVerSagaSola(gg, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 0.4f;
			
			return;
			
		}
		
		if ( (yakin == true) && (carpma == true) ) { // zebradan ziplayip bu uruyorsa iptal et
			
			carpma = false;

			yy = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			// the player's heading within 180 degrees of our back, so neither range wraps at ±180
			yy = Ana.Aci180(yy - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
			// Allowed headings: within 75 degrees of the adjusted player heading.
			gg = yy + 75f;
			uu = yy - 75f;
			float gg_a, gg_b, uu_a, uu_b, gu_a, gu_b;
			
			if (uu < gg) { gg_a = uu; gg_b = gg; } else { gg_a = gg; gg_b = uu; }		
			
			// Second range: the back half of our own heading, from +100 to +260 degrees.
			yy = transform.rotation.eulerAngles.y;
			gg = yy + 260f;
			uu = yy + 100f;
			
			if (uu < gg) { uu_a = uu; uu_b = gg; } else { uu_a = gg; uu_b = uu; }
			// The intersection of both ranges is used when it is not empty; for example 150..300
			// and 100..260 give 150..260. Otherwise the back range alone is used.
			if (gg_a < uu_a) { gu_a = uu_a; } else { gu_a = gg_a; }
			if (gg_b < uu_b) { gu_b = gg_b; } else { gu_b = uu_b; }
			
			if (gu_a < gu_b) {
				rr = UnityEngine.Random.Range(gu_a, gu_b); 
			} else {
				rr = UnityEngine.Random.Range(uu_a, uu_b); 
			}
			
			RotEmirVerEuler(rr, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 1f;
			
			return;
			
		}
			
		Saldiri();
		if (saldiri_b) {
			
			yy = Ana.Aci180( transform.rotation.eulerAngles.y );
			uu = Ana.Aci180( Ana.aaaaBas.transform.rotation.eulerAngles.y );
			rr = yy - uu;
			rr = Ana.Aci180(rr);
			
			rr = Mathf.Sign(rr) * Random.Range(95f, 145f);
			RotEmirVerSagaSola(rr, 0.4f);
			bk = true;
			bk_c = 0;
			bk_t = 0.45f;
			
			return;
			
		}
		
		// Near the snake: if a small step forward brings the body closer to the player's head,
		// turn to the player's heading plus up to 75 degrees either way and hold briefly.
		if (yakin == true) { // zebradan ziplayip gelme durumu
			
			Vector3 wy;
			wy = pos + transform.TransformDirection(Vector3.forward * 0.2f);
			if ( Vector3.Distance(wy, Ana.aaaaBas.transform.position) < Vector3.Distance( pos, Ana.aaaaBas.transform.position ) ) {
				
				yy = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				
				rr = UnityEngine.Random.Range(-75, 75);
				yy += rr; 
				
				RotEmirVerEuler(yy, 0.3f);
				bk = true;
				bk_c = 0;
				bk_t = 0.2f; // 0.2 iyi 
				
				return;
				
			}
			
			// Near but already moving away: wander as usual.
			RotSerbest();
			
			return;
			
		}
				
		Vector3 ray_bas = new Vector3(transform.position.x, transform.position.y, transform.position.z);       
		Vector3 direction = transform.TransformDirection(Vector3.forward * 1f); 	  	
		Ray ray = new Ray(ray_bas, direction);
		Debug.DrawRay(ray_bas, direction);
		
		RaycastHit hit;
		
		// The ray starts at the body's centre and reaches 9 units ahead.
		if (Physics.Raycast(ray, out hit, AGAC_MESAFE)) {
			
			// Padding lets Substring(0, 4) work on names shorter than four characters; hits on
			// objects named agac give no turn here, as trees are handled through collisions.
			string ad = hit.collider.name + "12345";
			
			if (ad.Substring(0, 4) != "agac") {
				Debug.Log("dondondon");

				Debug.Log("donus4");
				rr = UnityEngine.Random.Range(10f, 30f);
				// A small turn of 10 to 30 degrees over 0.1 s, held for 0.12 s, so repeated hits
				// nudge the heading step by step.
				RotEmirVerSagaSola(rr, 0.1f);
				bk = true;
				bk_c = 0;
				bk_t = 0.12f;
				
				return;
				
			}
			
		}
		
		RotSerbest();
		
	}

	/// <summary>
	/// Random wandering: every rot_t seconds, a new interval is drawn and a turn is ordered.
	/// </summary>
	private void RotSerbest() {

		
		rot_c += Time.deltaTime;
		if (rot_c > rot_t) {
			rot_c = 0;
			rot_t = Random.Range(rot_min_t, rot_max_t);
			
			float sure, aci;
			
			// roty_sertlik is stored a tenth of the turn time, so this restores the 0.1 to 2 s
			// range set by Imp.
			sure = roty_sertlik * 10f;
			aci = UnityEngine.Random.Range(roty_genis_min, roty_genis_max); 
			// The draw is positive; Ana.Sans(rot_denge_o) flips it, choosing the side of the turn.
			if ( Ana.Sans(rot_denge_o) ) { aci *= -1f; }
			
			RotEmirVerSagaSola(aci, sure);	
		}
				
	}

	/// <summary>
	/// Each RotEmirVer method clears rot_sureci_b, so a turn in progress is dropped and Rot starts
	/// the new one on its next call. This one takes the angle as relative to the current heading.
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

	/// <summary>
	/// Takes an absolute target yaw and stores the difference from the current yaw, normalised by
	/// Ana.Aci180.
	/// </summary>
	private void RotEmirVerEuler(float y, float t) {
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	/// <summary>
	/// Turns by an equal share each frame so that the total reaches rot_nihai_y in rot_hedef_t
	/// seconds.
	/// </summary>
	private void Rot() {

		if (!rot_sureci_b && rot_emir_b) {
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0;
		}		
		if (rot_sureci_b) {

			// Example: 90 degrees over 0.3 s at 0.02 s per frame gives 6 degrees a step, about 15
			// frames.
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			float artik;
			artik = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			// The last step is cut to the remaining angle, so the turn never overshoots, and the
			// turn then ends.
			if (artik < Mathf.Abs(rot_dy)) {
				rot_dy = Mathf.Sign(rot_dy) * (artik);
				rot_sureci_b = false;
			}
			float y_rot = transform.rotation.eulerAngles.y;
			// The rotation is rebuilt from yaw alone, so pitch and roll are zeroed on every frame
			// a turn runs.
			transform.rotation = Quaternion.Euler(0, y_rot + rot_dy, 0); 
			
			rot_top_y += rot_dy;
			
		}
		
	}

	/// <summary>
	/// Switches between standing (mode 1) and moving (mode 2) on random timers, and picks a new
	/// walking speed.
	/// </summary>
	private void IdleCtrl() {

		if (mode == 1) {

			// Near or chasing always forces movement at once.
			if (mode_yilana == 1 || mode_yilana == 2) {
				mode = 2;
			} else { // yanlışlıkla sureci baslatti
			
				idle_c += Time.deltaTime;
				
				// Each idle interval ends with a draw; when Ana.Sans(idle_p) is false the actor
				// starts moving, and far away idle_p is raised to 0.95.
				if (idle_c > idle_t) {

						float idle_p = idle_o;
						if (mode_yilana == 3) { idle_p = 0.95f; }

						idle_c = 0;
						idle_t = UnityEngine.Random.Range(idle_min_t, idle_max_t);
						if (!Ana.Sans(idle_p)) {
							mode = 2;
						}
				} else {
					// Before the idle interval runs out, the speed logic below is skipped.
					return;
				}
			}

		} 

		hiz_c += Time.deltaTime;
		
		if (hiz_c > hiz_t) {
			hiz_c = 0;
			hiz_t = UnityEngine.Random.Range(hiz_min_t, hiz_max_t);

			float idle_p = idle_o;
			if (mode_yilana == 3) { idle_p = 0.95f; }
			else if (mode_yilana == 1 || mode_yilana == 2) { return; }

			if (Ana.Sans(idle_p)) {
				mode = 1;
			} else {
				hiz = UnityEngine.Random.Range(hiz_min, hiz_max);
			}
		}
		
	}

	private void MovCtrl() {

		mov_mode = 0;
		
		Vector3 zz;

		zz = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		// Checks 15 units ahead, shorter than RotKontrol's 20, so steering reacts before movement
		// stops; setting bk_t to 0.1 lets RotKontrol steer again soon.
		if (Mathf.Abs(zz.x) > Ana.THLIM || Mathf.Abs(zz.z) > Ana.THLIM ) {
			mov_mode = 2;
			bk_t = 0.1f; 
			return;			
		}

		zz = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		float su = Ana.TerHLimitsiz(zz.x, zz.z);
		if (su < Ana.su_y) {
			mov_mode = 2;
			bk_t = 0.1f; 
			return;			
		}

		if (mode_yilana == 1 && saldiri_b) {
			mov_mode = 3;
			return;
		}	

		// Near or chasing and facing toward the player's head: stand still.
		if (mode_yilana == 1 || mode_yilana == 2) {

			float uzak = Vector3.Distance( Ana.aaaaBas.transform.position, pos );

			zz = pos + transform.TransformDirection(Vector3.forward * 0.1f);
			float yakin = Vector3.Distance( Ana.aaaaBas.transform.position, zz );

			if ( yakin < uzak ) {
				mov_mode = 2;
				return;
			}

		} 

		// After a collision, speed is capped to hiz_sinirli for about 0.5 s; the timer only
		// advances on frames that reach this check.
		if (yavaslatma_b) {
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if (yavaslatma_c > .5f) {
				yavaslatma_b = false;
				yavaslatma_c = 0;
			}
		}

		return; 
	}

	/// <summary>
	/// Moves the transform directly along its forward axis; the rigidbody is left to the physics
	/// engine.
	/// </summary>
	private void Mov() {

		switch (mov_mode) {
			
		case 0:

			Vector3 yy = transform.position + transform.TransformDirection(Vector3.forward * this.hiz * Time.deltaTime);
			transform.position = yy;
			
			break;

		case 1: 

			Vector3 zz = transform.position + transform.TransformDirection(Vector3.forward * this.hiz_sinirli * Time.deltaTime);
			transform.position = zz;
			
			break;

		case 2:

			break;

		case 3:

			break;
		}

	}

	private bool don_b = false;

	/// <summary>
	/// Freezes physics while off-screen: no gravity, a trigger collider, zero velocity and a
	/// sleeping body.
	/// </summary>
	private void Don() {

		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		rigidbody.velocity = new Vector3(0, 0, 0);
		rigidbody.angularVelocity = new Vector3(0, 0, 0);
		rigidbody.Sleep();
		don_b = true;

	}

	/// <summary>
	/// Restores a solid collider and gravity; velocity starts again from zero.
	/// </summary>
	private void DonCoz() {

		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		don_b = false;

	}
	
	private int mode = 0; // 1 - biraz kenarda kal // 2 -hareket et // 0 - olu 
	
	private int mode_yilana = 0;
	// 0 - sakin // 1 - saldirma //  2 - kovalama // 3 - ortalik soguk, uzak dur

	private bool carpma = false;
	/// <summary>
	/// Off-screen time in seconds, compared with Ana.donma_t in Update.
	/// </summary>
	private float c_don = 0; 
	
	/// <summary>
	/// Slowdown flag and its timer; OnCollisionEnter sets the flag and MovCtrl clears both after
	/// 0.5 s.
	/// </summary>
	private bool yavaslatma_b = false;
	private float yavaslatma_c = 0;
	private bool carpzip = false;


	private void Saldiri() {
		saldiri_b = false;
	}

	/// <summary>
	/// True when the body is within 30 units of the player's head.
	/// </summary>
	private bool MesafeLim() {
		float kac = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		float lim = 30;
		if (kac < lim) {
			return true;
		} else {
			return false;
		}
	}

	private float MesafeKac() {
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
	}
	
	public Rigidbody rb;
	public Texture[] tx;

	private Collider cldr;

	/// <summary>
	/// Keeps the bar sprites in step with visibility and places the bar above the body in a
	/// 1280×720 reference frame.
	/// </summary>
	private void EngBar() {

		if (rende.isVisible == false) {
			if (eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject, false);	
			}
			return;
		} else {
			if (eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject, true);	
			}
		}

		// Each slider value gets a small random jitter of 0.0001 to 0.001.
		ces_sp.GetComponent<UISlider>().value = courage + UnityEngine.Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger + UnityEngine.Random.Range(0.0001f, 0.001f);
		
		
		// Projects a point 2 units above the body into viewport coordinates from 0 to 1.
		Vector3 bb = transform.position + transform.TransformDirection(Vector3.up * 2f);
		Vector3 vp = Ana.play_cam.WorldToViewportPoint(bb);
		float hh = Screen.height;
		float ww = Screen.width;
		float simdi = hh / ww;
		float h2 = 720f;
		float w2 = 1280f;
		float orn = h2 / w2;
		float kat = orn / simdi;
		// Examples: at 1920×1080 kat is 1 and the frame is 1280×720; at 1024×768 kat is 0.75, so
		// height becomes 960 and viewport (1,1) maps to (640,480).
		if (simdi <= orn) {
			ww = w2 * kat;
			hh = h2;
		} else {
			hh = h2 * (1f / kat);
			ww = w2;
		}
		vp.x *= ww;
		vp.x -= ww / 2;
		vp.y *= hh;
		vp.y -= hh / 2;
		
		// Centred UI coordinates are used; z keeps the viewport depth.
		eng_sp.transform.localPosition = vp;
		
	}

	private bool saldiri_b = false;
	private bool hit_b = false;
	private float saldiri_c = 0;
	private float saldiri_t = 0;
	private float hit_c = 0;
	private int saldiri_anim;

	private void Anim() {

		// The hit reaction runs for 0.5 s after a bite and blocks all other animation.
		if (hit_b) {
			hit_c += Time.deltaTime;
			if (hit_c > .5f) {
				hit_b = false;	
			} else {
				if ( !animation.IsPlaying(an9) ) {
					animation.CrossFade(an9, 0.03f);
				}
				return;
			}
		}

		// Dead: after 85% of the death clip, 100 points are awarded and Exp clears expimp, so
		// Update stops and the award is not repeated.
		if (mode == 0) {
			// olu
			if ( !animation.IsPlaying(an4) ) {
				animation.CrossFade(an4, 0.1f);
			} else {
				if (animation[an4].normalizedTime > 0.85f) {
					Ana.PuanAdd(100);
					Exp();
				}
				
			}
		} else if (mode == 2) {
			// yuruyus kosu
			if (mov_mode == 0) {
				// Full and reduced speed share the trot clip.
				if ( !animation.IsPlaying(an3) ) {
					animation.CrossFade(an3, 0.05f);
				}
			} else if (mov_mode == 1) {
				if ( !animation.IsPlaying(an3) ) {
					animation.CrossFade(an3, 0.05f);
				}
			} else if (mov_mode == 2) {
				if ( !animation.IsPlaying(an1) ) {
					animation.CrossFade( an1, 0.3f );
				}
			} else if (mov_mode == 3) {
				switch (saldiri_anim) {
				case (0):			
					if ( !animation.IsPlaying(an6) ) {
						if (Ana.saldiri_var_b == false) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.aaaa.rigidbody.AddForce (
								Vector3.up * 0f + 
								transform.TransformDirection(Vector3.forward * 5)
								, ForceMode.Impulse 
							);	
							animation.CrossFade(an6, 0.1f);
						}
					} else {
						if (animation[an6].normalizedTime > 0.85f) {
							saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
					break;
				case (1):
					if ( !animation.IsPlaying(an7) ) {
						if (Ana.saldiri_var_b == false) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.aaaa.rigidbody.AddForce (
								Vector3.up * 0f + 
								transform.TransformDirection(Vector3.left * 500)
								, ForceMode.Impulse 
							);	
							animation.CrossFade(an7, 0.1f);
						}
					} else {
						if (animation[an7].normalizedTime > 0.85f) {
							saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
					break;
				case (2):		
					if ( !animation.IsPlaying(an8) ) {
						if (Ana.saldiri_var_b == false) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.aaaa.rigidbody.AddForce (
								Vector3.up * 0f + 
								transform.TransformDirection(Vector3.right * 500)
								, ForceMode.Impulse 
							);	
							animation.CrossFade(an8, 0.1f);
						}
					} else {
						if (animation[an8].normalizedTime > 0.85f) {
							saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
					break;
				}
			}
		} else if (mode == 1) {
			// In idle, Ana.Sans(0.3f) chooses which clip starts, and a new one only starts once
			// neither idle clip is playing.
			if (Ana.Sans(0.3f)) {
				if ( !animation.IsPlaying(an0) && !animation.IsPlaying(an1)) {
					animation.CrossFade(an1, 0.3f);
				} 
			} else {
				if ( !animation.IsPlaying(an1) && !animation.IsPlaying(an0)) {
					animation.CrossFade(an0, 0.3f);
				} 
			}
		}
	}

	/// <summary>
	/// Pulls pitch and roll back toward upright and damps the rigidbody every frame.
	/// </summary>
	private void Duzeltme() {

		float rx = transform.rotation.eulerAngles.x;
		float rz = transform.rotation.eulerAngles.z;
		
		// Angles are moved to the range -180 to 180 so the signs show the tilt direction.
		if (rx > 180) { rx -= 360; }
		if (rz > 180) { rz -= 360; }
				
		float sin_x;
		
		float yan;
		sin_x = 3;
		yan = 60;
		float don = 0.5f;
		
		// Roll beyond 3 degrees is taken back by 3 degrees a frame; pitch, below, by only 0.5.
		if (rz > sin_x) { transform.Rotate(0, 0, -sin_x); }
		if (rz < -sin_x) { transform.Rotate(0, 0, -(-sin_x)); }
		
		if (rx > sin_x) { transform.Rotate(-don, 0, 0); }
		if (rx < -sin_x) { transform.Rotate(-(-don/1), 0, 0); }
		
		// Beyond 60 degrees a further 60 degree correction is applied the same frame; for example
		// roll 70 becomes 67, then 7.
		if (rz > yan) { transform.Rotate(0, 0, -yan); }
		if (rz < -yan) { transform.Rotate(0, 0, -(-yan)); }
		
		if (rx > yan) { transform.Rotate(-yan, 0, 0); }
		if (rx < -yan) { transform.Rotate(-(-yan/1), 0, 0); }


		// Dead bodies lose horizontal speed at once and fall with slight damping.
		if (mode == 0) {
			rigidbody.velocity = new Vector3(0, rigidbody.velocity.y * .98f, 0);	
		}

		rigidbody.angularVelocity *= .9f;

		// Rising speed is cut to 30% each frame and falling speed barely damped; horizontal speed
		// keeps 98%.
		if (rigidbody.velocity.y > 0) {
			rigidbody.velocity = new Vector3(
				rigidbody.velocity.x * .98f, 
				rigidbody.velocity.y * .3f, 
				rigidbody.velocity.z * .98f
				);
		} else {
			rigidbody.velocity = new Vector3(
				rigidbody.velocity.x * .98f, 
				rigidbody.velocity.y * .998f, 
				rigidbody.velocity.z * .98f
				);
		}

		// More than 0.3 above the terrain, vertical speed is scaled by 1.5, so falling speeds up
		// about 1.5 times a frame and rising keeps 0.3 × 1.5 = 45%.
		if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) > 0.3f) {
			rigidbody.velocity = new Vector3(
				rigidbody.velocity.x * 1f, 
				rigidbody.velocity.y * 1.5f, 
				rigidbody.velocity.z * 1f 
			);
		}

		return;
	}

	void OnCollisionEnter(Collision co) {
		// Names starting with T are ignored.
		if (co.collider.name[0] == 'T') { return; }
		// The padding lets Substring(0, 4) work on names shorter than four characters.
		string ar = co.collider.name + "12345";
		ar = ar.Substring(0, 4);
		if (ar == "kaya") {
			carpma = true;	
		} else if (ar == "agac") {
			carpma = true;
		} else if (ar == "odun" || ar == "muce" || ar == "mant") {

			// For these objects, Ana.Sans(.6f) chooses between a hop with slowdown and a
			// turn-around.
			if ( Ana.Sans(.6f) ) {
				
				carpzip = true;
				yavaslatma_b = true;
				
			} else {
				
				carpma = true;
				
			}
			
		}		

		// Any collision that orders a turn also slows the actor.
		if (carpma) {
			yavaslatma_b = true;
		}

	}

	void OnTriggerEnter(Collider co) {

		string ar;
		// The string form of the collider starts with its object name; the padding lets
		// Substring(0, 5) work on short names.
		ar = co + "12345";
		ar = ar.Substring(0, 5);
		if (ar == "czehi") {
			// Poison awards points and counts toward the level goal only on the first kill.
			if (mode != 0) { Ana.PuanAddZehir(10); Ana.gorev_c += 1; }
			mode = 0; 
			if (Ana.gorev_c >= Ana.gorev_h) { Ana.LevelOk(); }
		} else if (ar == "aaaaB") {
			// Ana.m_aaaa decides bite strength: value 100 takes 0.1 of eng, value 2 takes 0.2;
			// other values do nothing.
			if (Ana.m_aaaa == 100) {
				if (mode != 0) { Ana.PuanAdd(10); }
				SnakeBite(.1f);		
				Debug.Log ("carptinvurus!!!!!!!!!!");
				if (!Ana.bloodEff_ps.isPlaying) {
					Ana.bloodEff_ps.Play ();
				}
			} else if (Ana.m_aaaa == 2) {
				if (mode != 0) { Ana.PuanAdd(20); }
				SnakeBite(.2f);
				Debug.Log ("carptinilk!!!!!!!!!!");
				if (!Ana.bloodEff_ps.isPlaying) {
					Ana.bloodEff_ps.Play ();
				}
			}
		}
	}

	/// <summary>
	/// Lowers eng, which Imp sets to 1, so 0.2 bites kill in about five hits; reaching zero kills
	/// the actor and counts toward the level goal.
	/// </summary>
	private void SnakeBite(float a) {

		if (mode == 0) { return; }
		eng -= a;
		// This award is on top of the one in OnTriggerEnter, so a living actor earns both for each
		// bite.
		if (mode != 0) { Ana.PuanAdd(10); }
		if (eng <= 0) {
			eng = 0;
			mode = 0;
			Ana.gorev_c += 1;
			if (Ana.gorev_c >= Ana.gorev_h) { Ana.LevelOk(); }
		}
		// The bar shows damage taken, not remaining eng.
		eng_sp.GetComponent<UISlider>().value = 1 - eng;
		if (mode != 0) { 
			hit_b = true;
			hit_c = 0;
		}

	}

	/// <summary>
	/// Takes the actor out of play: stops animation, moves it far above the origin, disables its
	/// collider and physics, and hides its bar.
	/// </summary>
	private void Exp() {

		expimp = false;
		animation.Stop();

		gameObject.transform.position = new Vector3(0, 1234567, 0);
		gameObject.rigidbody.useGravity = false;

		cldr.isTrigger = true;
		cldr.enabled = false;
		rigidbody.velocity = new Vector3(0, 0, 0);
		rigidbody.angularVelocity = new Vector3(0, 0, 0);
		rigidbody.Sleep ();

		if (eng_sp != null) {
			NGUITools.SetActive(eng_sp.gameObject, false);	
		}

	}
	
	public bool sleep = false;
	
	private float eng;
	private float anger;

	private float courage;

	/// <summary>
	/// The thousands part of renk_zorluk indexes Ana.levs and the rest indexes avlar; for example
	/// 3017 gives level 3, entry 17.
	/// </summary>
	private void Imp(uint renk_zorluk) {

		uint a = renk_zorluk / 1000;
		uint b = renk_zorluk % 1000;
		
		// The last two digits choose one of 20 HUD sets; values from 20 to 99 match no case, so
		// earlier sprites remain.
		switch ( b % 100 + 1  ) {
		case (1): 
			eng_sp = Ana.sprite_en_01;
			ces_sp = Ana.cesaret_01;
			kiz_sp = Ana.kizginlik_01;
			break;
		case (2): 
			eng_sp = Ana.sprite_en_02;
			ces_sp = Ana.cesaret_02;
			kiz_sp = Ana.kizginlik_02;
			break;
		case (3): 
			eng_sp = Ana.sprite_en_03;
			ces_sp = Ana.cesaret_03;
			kiz_sp = Ana.kizginlik_03;
			break;
		case (4): 
			eng_sp = Ana.sprite_en_04;
			ces_sp = Ana.cesaret_04;
			kiz_sp = Ana.kizginlik_04;
			break;
		case (5): 
			eng_sp = Ana.sprite_en_05;
			ces_sp = Ana.cesaret_05;
			kiz_sp = Ana.kizginlik_05;
			break;
		case (6): 
			eng_sp = Ana.sprite_en_06;
			ces_sp = Ana.cesaret_06;
			kiz_sp = Ana.kizginlik_06;
			break;
		case (7): 
			eng_sp = Ana.sprite_en_07;
			ces_sp = Ana.cesaret_07;
			kiz_sp = Ana.kizginlik_07;
			break;
		case (8): 
			eng_sp = Ana.sprite_en_08;
			ces_sp = Ana.cesaret_08;
			kiz_sp = Ana.kizginlik_08;
			break;
		case (9): 
			eng_sp = Ana.sprite_en_09;
			ces_sp = Ana.cesaret_09;
			kiz_sp = Ana.kizginlik_09;
			break;
		case (10): 
			eng_sp = Ana.sprite_en_10;
			ces_sp = Ana.cesaret_10;
			kiz_sp = Ana.kizginlik_10;
			break;
		case (11): 
			eng_sp = Ana.sprite_en_11;
			ces_sp = Ana.cesaret_11;
			kiz_sp = Ana.kizginlik_11;
			break;
		case (12): 
			eng_sp = Ana.sprite_en_12;
			ces_sp = Ana.cesaret_12;
			kiz_sp = Ana.kizginlik_12;
			break;
		case (13): 
			eng_sp = Ana.sprite_en_13;
			ces_sp = Ana.cesaret_13;
			kiz_sp = Ana.kizginlik_13;
			break;
		case (14): 
			eng_sp = Ana.sprite_en_14;
			ces_sp = Ana.cesaret_14;
			kiz_sp = Ana.kizginlik_14;
			break;
		case (15): 
			eng_sp = Ana.sprite_en_15;
			ces_sp = Ana.cesaret_15;
			kiz_sp = Ana.kizginlik_15;
			break;
		case (16): 
			eng_sp = Ana.sprite_en_16;
			ces_sp = Ana.cesaret_16;
			kiz_sp = Ana.kizginlik_16;
			break;
		case (17): 
			eng_sp = Ana.sprite_en_17;
			ces_sp = Ana.cesaret_17;
			kiz_sp = Ana.kizginlik_17;
			break;
		case (18): 
			eng_sp = Ana.sprite_en_18;
			ces_sp = Ana.cesaret_18;
			kiz_sp = Ana.kizginlik_18;
			break;
		case (19): 
			eng_sp = Ana.sprite_en_19;
			ces_sp = Ana.cesaret_19;
			kiz_sp = Ana.kizginlik_19;
			break;
		case (20): 
			eng_sp = Ana.sprite_en_20;
			ces_sp = Ana.cesaret_20;
			kiz_sp = Ana.kizginlik_20;
			break;
		}
		
		eng = 1;
		eng_sp.GetComponent<UISlider>().value = 0;
		rende.material.mainTexture = tx[ Ana.levs[a].avlar[b].renk ];
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		
		expimp = true;
		carpma = false;
		don_b = false;
		
		mode = 2;
		hiz_sinirli = 1.0f;
		mov_mode = 0;
		
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1.0f;

		float l, px;
		
		// Each tuning value is scaled by difficulty plus 0.5 and capped at 1, with no lower bound.
		float ax = Ana.man_zorluk + 0.5f;

		l = Ana.levs[a].avlar[b].hiz_p;
		px = ax * l;
		if (px > 1) { px = 1; }
		// Speed-change interval: px 1 gives 0.5 to 2 s, px 0 gives 2.5 to 10 s.
		hiz_min_t = 0.5f + 2f * (1f - px);
		hiz_max_t = hiz_min_t * 4;
		hiz_t = 1.0f;
		
		l = Ana.levs[a].avlar[b].hiz_v;
		px = ax * l;
		if (px > 1) { px = 1; }
		// Walking speed spans 0.4 to 1.1 times Ana.speedrun at its low end, and up to 1.5 times
		// that.
		hiz_min = (0.4f + 0.7f * px) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;

		l = Ana.levs[a].avlar[b].rot_p;
		px = ax * l; // 0 - 1: degisir
		if (px > 1) { px = 1; }
		// Wander interval: px 1 gives 0.1 to 0.3 s, px 0 gives 1.7 to 5.1 s.
		rot_min_t = 0.1f + 1.6f * (1f - px);
		rot_max_t = rot_min_t * 3;
		rot_t = 1.0f;

		l = Ana.levs[a].avlar[b].rot_t;
		px = ax * l; // 0 - 1: dayanma azalir
		if (px > 1) { px = 1; }
		// Turn duration stored a tenth, as RotSerbest multiplies it by 10: from 0.1 s at px 1 to 2
		// s at px 0.
		roty_sertlik = 0.1f + 1.9f * (1f - px);
		roty_sertlik *= .1f;

		l = Ana.levs[a].avlar[b].rot_y;
		px = ax * l; // 0 - 1: yuksek deger daha fazla sapma
		if (px > 1) { px = 1; }
		// Wander angle: px 1 gives 22 to 88 degrees, px 0 gives 5 to 20.
		roty_genis_min = 5f+17f * px;
		roty_genis_max = roty_genis_min * 4f;

		l = Ana.levs[a].avlar[b].rot_o;
		// Chance of flipping the turn side, from 0.9 when rot_o is 0 to 0.1 when it is 1.
		rot_denge_o = 0.1f + 0.8f * (1f - l);
		
		// Spawns upright and falling at 20 units per second.
		transform.rotation = Quaternion.Euler(Vector3.zero);
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, -20, rigidbody.velocity.z);
		
		anger = 0.7f + (1 - Ana.levs[a].avlar[b].ekA) * 2;
		
		courage = Ana.levs[a].avlar[b].ekB;
		
		anger = 0; courage = 0;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		
		// Mass follows the object's x scale, replacing the 100 set in Start.
		rb.mass = 10 * transform.lossyScale.x;
		
	}
	
}
