/*
 * Runs one creature that wanders a heightmap terrain, reacts to the player's head object
 * (Ana.aaaaBas) and to the point Ana.yilannokta, attacks, takes bites, dies and adds score. Each
 * frame Update exits unless the game runs and expimp is set, positions the floating bars, and
 * freezes the body after it has been off-screen long enough. For a living creature Update then
 * grades the distance, chooses idle or moving, queues a turn that Rot plays out over time, and
 * picks a move mode; animation, tilt and velocity damping and sound run every frame. Imp has to
 * run before Update, because it fills the UI sprites that EngBar reads without a null check. Death
 * plays the death clip, then Exp parks the object and clears expimp until Imp runs again.
 */
using UnityEngine;
using System;

public class frog2_sc : MonoBehaviour {
	
	
	/// <summary>
	/// Distance ahead that RotKontrol probes for water before it searches for a dry heading.
	/// </summary>
	private const float LIM_SU = 20f;
	/// <summary>
	/// Shorter probe that MovCtrl uses for both the map-edge and the water stop, so movement halts
	/// before the turn logic has to act.
	/// </summary>
	private const float LIM_SU_RED = 15f;
	private const float LIM_SINIR = 9f;

	/// <summary>
	/// Length of the forward obstacle raycast; it is also subtracted from Ana.uzak_mesa to get the
	/// attack range in MesafeLim.
	/// </summary>
	private const float AGAC_MESAFE = 5f;
	
	void Start() {
	
		expimp = true;
		
		// Caches the components that later frames use: the renderer for visibility and textures,
		// the collider for freezing and parking, and two sounds.
		rende = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
		
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		// Placeholder mass; Imp replaces it with 10 times the x scale.
		rb.mass = 100f;
		
		cldr = (Collider)gameObject.GetComponentInChildren(typeof(Collider));
		
		pos = transform.position;
		
		AudioSource[] as_lar = gameObject.GetComponents<AudioSource>();
		// Needs at least two AudioSources on the object: as_1 is the mid-range call and as_2 the
		// close-range call.
		as_1 = as_lar[0];
		as_2 = as_lar[1];

		// The ten slots map onto four clips, so paired slots share one AnimationState and the
		// later speed wins: walk ends at 1.0 rather than 0.5.
		an0 = "idle";
		an1 = "idle";
		an2 = "walk";
		an3 = "walk";
		an4 = "death";
		an5 = "death";
		an6 = "attack";
		an7 = "attack";
		an8 = "attack";
		an9 = "hit";
		
		animation[an0].speed = 0.9f;
		animation[an1].speed = 0.9f;
		animation[an2].speed = 0.5f;
		animation[an3].speed = 1.0f;
		animation[an4].speed = 0.5f;
		animation[an5].speed = 0.5f;
		animation[an6].speed = 0.5f;
		animation[an7].speed = 0.5f;
		animation[an8].speed = 0.5f;	
		animation[an9].speed = 0.5f;
		
	}
	
	void Update () {
	
		if (!Ana.game_b) {
			return;
		}
		
	
		// Exp clears expimp once the death clip is done, so a parked creature does no work until
		// Imp sets expimp again.
		if (!expimp) {
			return;
		}
	
		EngBar();
	
		// While frozen only visibility is checked; the thaw takes effect from the next frame
		// because of the return.
		if (don_b) {
			
			if (rende.isVisible) {
				DonCoz();	
			}
			
			return;
		}

		if (!rende.isVisible) {
			// In the idle or far distance bands c_don is forced to 10 every frame, so with
			// Ana.donma_t below 10 a far creature freezes on its first off-screen frame. In the
			// near bands the timer accumulates, and it is reset only when freezing happens.
			if (mode_yilana == 0 || mode_yilana == 3) {
				c_don = 10.0f;
			}
			c_don += Time.deltaTime;
			if (c_don > Ana.donma_t) {
				c_don = 0;
				Don();
				return;
			}
		}
		
	
		// pos is the position before this frame's moves, and the probes in RotKontrol and MovCtrl
		// measure from it.
		pos = transform.position;
		
		
		// mode 0 is dead, 1 idle and 2 moving; a dead creature skips behaviour but still runs Anim
		// so the death clip can finish.
		if (mode != 0) {
		
			Yilana();
	
		
			IdleCtrl();
		
			if (mode == 2) {
		
				RotKontrol();
		
				Rot();
				
		
				MovCtrl();
		
				Mov();
				
				// carpzip comes from OnCollisionEnter with small obstacles: the creature hops back
				// and up, and rot_t = rot_c + 0.3 lets RotSerbest's next random turn come 0.3 s
				// later.
				if (carpzip) {
					
					rigidbody.AddForce(Vector3.up*80f + transform.TransformDirection(-Vector3.forward*10f));
					
					transform.position = transform.position + transform.TransformDirection(-Vector3.forward*0.5f);
					transform.position = transform.position + transform.TransformDirection(Vector3.up*0.5f);
					
					carpzip = false;
					
					rot_t = rot_c + 0.3f;
				}
		
			}
		
		}
		
		Anim();
		
		Duzeltme();
		
		
		Au();

	}
	
	
	float c_au = 0f;
	float t_au = 0f;
	
	/// <summary>
	/// Every t_au seconds, a random interval, it picks a sound from the distance band: band 1 plays
	/// as_2, band 2 plays as_1, bands 0 and 3 silence both. A dead creature stops both at once.
	/// </summary>
	void Au() {
	
		if (mode == 0) {
			if (as_1.isPlaying) { as_1.Stop(); }
			if (as_2.isPlaying) { as_2.Stop(); }
			return;
		}
		
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		c_au += Time.deltaTime;
		if (c_au > t_au) {
			c_au = 0;
			int a = 0;
			if (mode_yilana == 0) {
				a = 0;
			} else if (mode_yilana == 1) {
				a = 2;
			} else if (mode_yilana == 2) {
				a = 1;
			} else if (mode_yilana == 3) {
				a = 0;
			}
			
			switch (a) {
				case 0: if (as_1.isPlaying) { as_1.Stop(); }
					if (as_2.isPlaying) { as_2.Stop(); }
					t_au = UnityEngine.Random.Range(0.5f, 1.0f);
					break;
				
				case 1:
					t_au = UnityEngine.Random.Range(0.5f, 1.5f);
					if (as_2.isPlaying) { as_2.Stop(); }
					if (!as_1.isPlaying) { as_1.Play(); }
					break;
				
				case 2:
					t_au = UnityEngine.Random.Range(0.3f, 0.9f);
					if (as_1.isPlaying) { as_1.Stop(); }
					if (!as_2.isPlaying) { as_2.Play(); }
					break;

			}
		}
	
	}
	
	/// <summary>
	/// Measures from a point 0.1 ahead to Ana.yilannokta. Within 4 units, and with no attack
	/// running anywhere or from this creature, it registers itself in Ana.saldiran_go.
	/// </summary>
	void Yilana() {
	
		Vector3 a = transform.position;
		a += transform.TransformDirection(Vector3.forward*0.1f);
	
		float dd = Vector3.Distance(a, Ana.yilannokta.transform.position);
	
		if (dd < 4.0f && !Ana.saldiri_var_b && !saldiri_b) {
			Ana.saldiran_go = gameObject;
			Ana.zebra_var = true;
		}
	
		// Tests run in order, so a distance under yakin_mesa is band 1 even if it is also under
		// kova_mesa. Beyond uzak_mesa is band 3, and the gap between kova_mesa and uzak_mesa is
		// band 0.
		if (dd < Ana.yakin_mesa) {
			mode_yilana = 1;
			// Zeroing bk_t ends any running turn lock on the next RotKontrol call, so a close
			// creature re-decides at once.
			bk_t = 0f;
		} else if (dd < Ana.kova_mesa) {
			mode_yilana = 2;
		} else if (dd > Ana.uzak_mesa) {
			mode_yilana = 3;
		} else {
			mode_yilana = 0;
		}
	
	}
	
	
	/// <summary>
	/// Issues at most one turn order per call, by priority: running lock, map edge, water ahead,
	/// collision far or near, attack, fleeing, raycast obstacle, then random wander. Each order
	/// sets bk for bk_t seconds, during which no new decision is made.
	/// </summary>
	void RotKontrol() {
	
	
		if (bk) {
			bk_c += Time.deltaTime;
			if (bk_c > bk_t) {
				bk_c = 0;
				bk = false;
			}
			return;
		}
	
		
		bool r = false;

		if (Mathf.Abs(transform.position.x) > Ana.TH) {
			r = true;
		}
		if (Mathf.Abs(transform.position.z) > Ana.TH) {
			r = true;
		}
	// Past the ±Ana.TH square it tries a random heading 10..320 degrees away, then steps 30
	// degrees up to 11 times until a point 9 ahead lies inside. If none does, it keeps the last
	// heading tried.
	if (r) {
	
		rot_t = 3.0f;
	
		int say = 0;
		float aci = UnityEngine.Random.Range(10, 320);
		
		Transform tr = transform;
		Quaternion ilk_rot = tr.rotation;
		// The transform is turned only to use TransformDirection for the search; the rotation is
		// put back, and the turn is queued so Rot can animate it.
		tr.Rotate(0f, aci, 0f);
	
		while (true) {
		
			Vector3 hedef = pos + (tr.TransformDirection(Vector3.forward*9f));
			if (Mathf.Abs(hedef.z) > Ana.TH || Mathf.Abs(hedef.x) > Ana.TH) {
				if (say < 11) {
					tr.Rotate(0f, 30f, 0f);
					say++;
				} else {
					break;
				}
			} else {
				break;
			}
		}
		
		float yeni_y = tr.rotation.eulerAngles.y;
		tr.rotation = ilk_rot;
		RotEmirVerEuler(yeni_y, 0.3f);
	
		bk = true;
		bk_c = 0f;
		bk_t = 2.0f;
	
		return;
	} 
	
	
	Vector3 pp = pos + transform.TransformDirection(Vector3.forward*LIM_SU);
	
	float h = Ana.TerHLimitsiz(pp.x, pp.z);
	
	bool su = false;
	if (h < Ana.su_y) {
		su = true;
	}
	
	bool yakin = false;
	
	if (mode_yilana == 1 || mode_yilana == 2) {
		yakin = true;
	}
	
	// While attacking, nearness and collisions are ignored, so the attack turn branch below takes
	// over.
	if (saldiri_b) {
		yakin = false;
		carpma = false;
	}
	
	if (su) {
		
		// Postpones the next random wander turn while the creature escapes the water.
		rot_t *= 5;
		
		int say = 0;
		float aci = UnityEngine.Random.Range(10, 320);
		
		Transform tr = transform;
		Quaternion ilk_rot = tr.rotation;
		tr.Rotate(0f, aci, 0f);
	
		while (true) {
		
			Vector3 hedef = pos + (tr.TransformDirection(Vector3.forward*LIM_SU));
			
			h = Ana.TerHLimitsiz(hedef.x, hedef.z);
	
			// The search needs 0.1 above Ana.su_y while the trigger uses su_y itself, so the
			// chosen heading leads to ground slightly above the waterline.
			if (h < Ana.su_y+0.1f) {
				if (say < 11) {
					tr.Rotate(0f, 30f, 0f);
					say++;
				} else {
					break;
				}
			} else {
				break;
			}
		}
		
		float yeni_y = tr.rotation.eulerAngles.y;
		tr.rotation = ilk_rot;
		RotEmirVerEuler(yeni_y, 0.3f);
	
		bk = true;
		bk_c = 0f;
		bk_t = 2.0f;
	
		return;
	} 
	
	// A collision away from the player turns the creature roughly around, 150..210 degrees
	// relative.
	if (!yakin && carpma) {
		carpma = false;
		
		float aci = UnityEngine.Random.Range(150f, 210f);
		
		RotEmirVerSagaSola(aci, 0.3f);
	
		bk = true;
		bk_c = 0f;
		bk_t = 0.4f;
		return;
	} 
	
	if (yakin && carpma) {
		carpma = false;
		
		float aci1 = Ana.aaaaBas.transform.rotation.eulerAngles.y;
		// the player's heading within 180 degrees of our back, so neither range wraps at ±180
		aci1 = Ana.Aci180(aci1 - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
		float aci2 = 0f;
		
		float x1, x2, y1, y2;
		
		float aci3;
		// Intersects the player's heading ±75 with our back arc, our heading +100..+260. With our
		// heading 0 and aci1 at 170 the ranges are 95..245 and 100..260, so the target is drawn
		// from 100..245. With no overlap it uses the back arc alone.
		aci2 = aci1-75f;
		aci3 = aci1+75f;
		if (aci2 < aci3) {
			x1 = aci2;
			x2 = aci3;
		} else {
			x1 = aci3;
			x2 = aci2;
		}
		
		aci1 = transform.rotation.eulerAngles.y;
		aci2 = aci1+100f;
		aci3 = aci1+260f;
		if (aci2 < aci3) {
			y1 = aci2;
			y2 = aci3;
		} else {
			y1 = aci3;
			y2 = aci2;
		}
		
		float alt, ust;
		
		if (x1 < y1) {
			alt = y1;
		} else {
			alt = x1;
		}
		
		if (x2 < y2) {
			ust = x2;
		} else {
			ust = y2;
		}
		
		float yon;
		
		if (alt < ust) {
			yon = UnityEngine.Random.Range(alt, ust);
		} else {
			yon = UnityEngine.Random.Range(y1, y2);
		}
		
		RotEmirVerEuler(yon, 0.3f);
	
		bk = true;
		bk_c = 0f;
		bk_t = 1.0f;
	
		return;
	} 
	
	// Saldiri is called first, so its timer advances every time this point is reached.
	if (Saldiri() && saldiri_b) {
		
		if (mode_yilana == 1) {
		
			// In band 1, if we face within 90 degrees of the player's heading, we turn 120..155
			// degrees toward the side given by the sign of the difference instead of facing the
			// point.
			float a = Ana.Aci180(transform.rotation.eulerAngles.y);
			float b = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
			float c = a - b;
			c = Ana.Aci180(c);
			if (Mathf.Abs(c) < 90f) {
				
				float fark = Mathf.Sign(c)*UnityEngine.Random.Range(120f, 155f);
				
				RotEmirVerSagaSola(fark, 0.4f);
	
				bk = true;
				bk_c = 0f;
				bk_t = 0.45f;
	
				return;
			}
		
		}
	
	
		Vector3 hedef = Ana.yilannokta.transform.position;
		hedef += Ana.yilannokta.transform.TransformDirection(Vector3.forward*0);
		
		Vector3 ben = transform.position;
		ben += transform.TransformDirection(Vector3.forward*0);
		
		Quaternion bakis = Quaternion.LookRotation(hedef - ben);
		
		RotEmirVerQuad(bakis, 0.4f);
	
		bk = true;
		bk_c = 0f;
		bk_t = 0.45f;
	
		return;
	} 
	
	if (yakin) {
	
		// If a step forward brings us nearer the player's head, we take the player's heading ±75
		// degrees, which moves us along the same way; otherwise we wander.
		Vector3 ileri = pos + (transform.TransformDirection(Vector3.forward*0.2f));
		
		if (Vector3.Distance(ileri, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)) {
			
			float a = Ana.aaaaBas.transform.rotation.eulerAngles.y;
		
			float sapma = UnityEngine.Random.Range(-75,75);
			a += sapma;
		
			RotEmirVerEuler(a, 0.3f);
			bk = true;
			bk_c = 0f;
			bk_t = 0.2f;
		
			return;
		}
		
		RotSerbest();
		return;
	}
		
	Vector3 ray_bas = new Vector3(transform.position.x, transform.position.y, transform.position.z);
	Vector3 ray_yon   = transform.TransformDirection(Vector3.forward*(1.0f));
	
	Ray ray = new Ray(ray_bas, ray_yon);
	
	Debug.DrawRay(ray_bas, ray_yon);
	
	RaycastHit hit;
	
	// Any hit within 5 units whose collider name does not start with agac makes a 10..30 degree
	// turn. Appending 12345 keeps Substring from throwing on names shorter than four characters.
	if( Physics.Raycast(ray, out hit, AGAC_MESAFE) ) {
		
		string na = hit.collider.name;
		na += "12345";
		
		if (na.Substring(0,4) != "agac") {
			Debug.Log("dondondon");
			
			Debug.Log("donus4");
		
			float aci = UnityEngine.Random.Range(10f,30f);
		
			RotEmirVerSagaSola(aci, 0.1f);
	
			bk = true;
			bk_c = 0f;
			bk_t = 0.12f;
		
			return;
		}

	}
	
	RotSerbest();
	
	}
	
	/// <summary>
	/// Every rot_t seconds, drawn anew between rot_min_t and rot_max_t, it turns by
	/// roty_genis_min..max degrees. The angle is negated when Ana.Sans(rot_denge_o) is true, and
	/// the turn lasts roty_sertlik*10 seconds.
	/// </summary>
	void RotSerbest() {
		
		rot_c += Time.deltaTime;
		if (rot_c > rot_t) {
			rot_c = 0;
			rot_t = UnityEngine.Random.Range(rot_min_t, rot_max_t);
		
			float hh = roty_sertlik*10f;
			float aci1 = UnityEngine.Random.Range(roty_genis_min, roty_genis_max);
			if (Ana.Sans(rot_denge_o)) {
				aci1 *= -1f;	
			}
			
			RotEmirVerSagaSola(aci1, hh);
		}
	
	}
	
	
	
	
	
	/// <summary>
	/// rot_emir_b marks a pending order and rot_sureci_b a turn in progress. rot_nihai_y is the
	/// signed relative angle, rot_hedef_t its duration and rot_top_y the angle turned so far.
	/// </summary>
	bool rot_sureci_b;
	bool rot_emir_b;

	float rot_nihai_y;
	float rot_hedef_t;
	
	float rot_dy;
	float rot_top_y;
	
	/// <summary>
	/// Each of the three order forms stores a relative angle. Clearing rot_sureci_b drops any turn
	/// in progress, so the newest order replaces it on the next Rot.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t) {
		rot_sureci_b = false;
		
		rot_nihai_y = Ana.Aci180(y);
		
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	void RotEmirVerQuad(Quaternion q, float t) {
		rot_sureci_b = false;
		
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	
	void RotEmirVerEuler(float y, float t) {
		rot_sureci_b = false;
		
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	/// <summary>
	/// Turns at a constant rate, so each frame adds deltaTime*angle/duration: 90 degrees over 0.3 s
	/// at 0.02 s frames is 6 degrees per frame for 15 frames. The last step is clamped to the
	/// remainder.
	/// </summary>
	void Rot() {
	
		if (!rot_sureci_b && rot_emir_b) {
			rot_emir_b = false;
			
			rot_sureci_b = true;
			rot_top_y = 0f;
		}
	
		if (rot_sureci_b) {
			
			rot_dy = Time.deltaTime*rot_nihai_y/rot_hedef_t;
			
			float fark = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if (fark < Mathf.Abs(rot_dy)) {
				rot_dy = Mathf.Sign(rot_dy)*fark;
				rot_sureci_b = false;
			}
			
			float a = transform.rotation.eulerAngles.y;
			
			// Rebuilding from yaw alone sets pitch and roll to zero on every frame of a turn.
			transform.rotation = Quaternion.Euler(0, a + rot_dy, 0);
			
			rot_top_y += rot_dy;
		}
	}
	
	/// <summary>
	/// While idle, a near band switches to moving at once. Otherwise, every idle_t seconds, the
	/// creature stays idle when Ana.Sans returns true for idle_o, or for 0.95 when it is far.
	/// </summary>
	void IdleCtrl() {
	
		if (mode == 1) {
			
			if (mode_yilana == 1 || mode_yilana == 2) {
				mode = 2;
			} else {
			
				idle_c += Time.deltaTime;
				
				if (idle_c > idle_t) {
					float idle_o_alt = idle_o;
					if (mode_yilana == 3) {
						idle_o_alt = 0.95f;
					}
					
					idle_c = 0f;
					idle_t = UnityEngine.Random.Range(idle_min_t, idle_max_t);
					if (!Ana.Sans(idle_o_alt)) {
						mode = 2;
					}
				} else {
					// Returning here keeps the speed timer frozen while idle.
					return;
				}
			}
		}
		
		// Every hiz_t seconds it either goes idle or draws a new speed. In the near bands the
		// timer resets but nothing changes, so a nearby creature keeps moving.
		hiz_c += Time.deltaTime;
		if (hiz_c > hiz_t) {
			hiz_c = 0f;
			hiz_t = UnityEngine.Random.Range(hiz_min_t, hiz_max_t);
			
			float idle_o_alt = idle_o;
			if (mode_yilana == 3) {
				idle_o_alt = 0.95f;
			} else if (mode_yilana == 1 || mode_yilana == 2) {
				return;
			}
			
			if (Ana.Sans(idle_o_alt)) {
				mode = 1;
			} else {
				hiz = UnityEngine.Random.Range(hiz_min, hiz_max);
			}
		}
		
	}
	
	/// <summary>
	/// Mode 0 walks at hiz, mode 1 walks at hiz_sinirli, and modes 2 and 3 stand (3 is the attack).
	/// The checks stop at the first match, so the map edge and water outrank attacking.
	/// </summary>
	void MovCtrl() {
	
		mov_mode = 0;
	
		Vector3 pp = pos + transform.TransformDirection(Vector3.forward*LIM_SU_RED);
	
		if (Mathf.Abs(pp.x) > Ana.THLIM || Mathf.Abs(pp.z) > Ana.THLIM) {
			mov_mode = 2;
			// A short bk_t lets RotKontrol issue its edge or water turn almost at once.
			bk_t = 0.1f;
			return;
		}
		
		pp = pos + transform.TransformDirection(Vector3.forward*LIM_SU_RED);
		float h = Ana.TerHLimitsiz(pp.x, pp.z);
		if (h < Ana.su_y) {
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		
		if (mode_yilana == 1 && saldiri_b) {
			mov_mode = 3;
			return;
		}

		// While any attack runs anywhere, this creature keeps walking and skips the slowdown
		// below.
		if (Ana.saldiri_var_b) {
			return;
		}
		
		
		
		if (mode_yilana == 1 || mode_yilana == 2) {
		
			float mesafe1 = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
			
			Vector3 ileri = pos + transform.TransformDirection(Vector3.forward*0.1f);
			float mesafe2 = Vector3.Distance(Ana.aaaaBas.transform.position, ileri);
			
			// A near creature that faces the player stops instead of approaching.
			if (mesafe2 < mesafe1) {
				mov_mode = 2;
				return;
			}
			
		}
		
		
		// OnCollisionEnter sets this, and the creature walks slowly for 0.5 s after the hit.
		if (yavaslatma_b) {
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if (yavaslatma_c > 0.5f) {
				yavaslatma_b = false;
				yavaslatma_c = 0;
			}
		}
	}
	
	void Mov() {
	
		switch (mov_mode) {
			case 0:
			    //mov_mode 0
				transform.position += transform.TransformDirection(Vector3.forward*hiz*Time.deltaTime);
			    break;

			case 1:
			    //mov_mode 1
				transform.position += transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
			    break;

			case 2:
			    //mov_mode 2
			    break;
			    
			case 3:
			    //mov_mode 3
			    break;
		}
	
	}
	
	bool don_b = false;
	
	/// <summary>
	/// Freezing turns off gravity, makes the collider a trigger and sleeps the body; Update then
	/// only waits for visibility.
	/// </summary>
	void Don() {
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		
		rigidbody.velocity = new Vector3(0.0f, 0.0f, 0.0f);
		rigidbody.angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
		rigidbody.Sleep();
		
		don_b = true;
	}
	
	void DonCoz() {
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		
		don_b = false;
	}
	
	/// <summary>
	/// Distance band from Yilana: 0 middle, 1 nearest, 2 near, 3 far.
	/// </summary>
	int mode_yilana = 0;
	
	
	int mode = 0;
	/// <summary>
	/// Set by OnCollisionEnter and consumed by RotKontrol.
	/// </summary>
	bool carpma = false;

	float c_don = 0f;

	bool yavaslatma_b = false;
	float yavaslatma_c = 0f;
	
	bool carpzip = false;

	public bool sleep = false;
	int mov_mode;

	AudioSource as_1;
	AudioSource as_2;
	
	public Rigidbody rb;
	public Texture[] tx;
	
	public bool expimp = true;
	Renderer rende;
	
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
	
	float bk_c;
	float bk_t;
	bool bk = false;
	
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

	Collider cldr;
	
	bool hit_b = false;
	float hit_c = 0f;
	
	
	/// <summary>
	/// Removes the creature from play: parks it far above the map, disables its collider and
	/// physics, and hides its energy bar.
	/// </summary>
	void Exp() {
		expimp = false;
	
		animation.Stop();
		
		gameObject.transform.position = new Vector3(0.0f, 1234567f, 0.0f);
		gameObject.rigidbody.useGravity = false;

		cldr.isTrigger = true;
		cldr.enabled = false;
		
		rigidbody.velocity = new Vector3(0.0f, 0.0f, 0.0f);
		rigidbody.angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
		rigidbody.Sleep();
		
		if (eng_sp != null) {
			NGUITools.SetActive(eng_sp.gameObject, false);
		}
	}
	
	Vector3 pos;
	bool saldiri_b = false;
	
	float saldiri_c;
	float saldiri_t;
	
	
	int saldiri_anim = 0;
	
	/// <summary>
	/// Within attack range, every saldiri_t seconds it may toggle: the integer Random.Range(2,5)
	/// gives 2, 3 or 4. An attack stops when Ana.Sans is true for 1-courage, and one starts when it
	/// is true for courage.
	/// </summary>
	bool Saldiri() {
	
		if (MesafeLim()) {
			saldiri_c += Time.deltaTime;

			// While another attack is flagged the state is kept, though the timer still runs.
			if (Ana.saldiri_var_b) {
				return saldiri_b;
			}

			
			if (saldiri_c > saldiri_t) {
				saldiri_c = 0f;
				saldiri_t = UnityEngine.Random.Range(2, 5);
				if (saldiri_b) {
					float p = 1f - courage;
					if (Ana.Sans(p)) {
						saldiri_b = false;
					}
				} else {
					float p = courage;
					if (Ana.Sans(p)) {
						saldiri_b = true;
					}
				}
			}
		} else {
			// Out of range the attack ends, and the first check after re-entry comes after 1 s.
			saldiri_b = false;
			saldiri_c = 0f;
			saldiri_t = 1f;
		}
		
		return saldiri_b;
	}
	
	/// <summary>
	/// True when nearer the player's head than Ana.uzak_mesa minus 5.
	/// </summary>
	bool MesafeLim() {
		float mesafe = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		float lim = Ana.uzak_mesa-AGAC_MESAFE;
		if (mesafe < lim) {
			return true;
		}
		return false;
	}
	
	float MesafeKac() {
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
	}
	
	void Anim() {
		
		// A bite plays the hit clip for 0.5 s and blocks every other animation choice.
		if (hit_b) {
			hit_c += Time.deltaTime;
			if (hit_c > 0.5f) {
				hit_b = false;
			} else {
				if (!animation.IsPlaying(an9)) {
					animation.CrossFade(an9, 0.03f);
				}
				return;
			}
		}
	
		if (mode == 0) {
			if (!animation.IsPlaying(an4)) {
				animation.CrossFade(an4, 0.03f);
			} else {
				// At 85% of the death clip it adds 100 points and parks the creature. Exp clears
				// expimp, so this runs once.
				if (animation[an4].normalizedTime > 0.85f) {
					Ana.PuanAdd(100);
					Exp();
				}
			}
		} else if (mode == 2) {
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
				// Each attack variant starts only when no attack is flagged anywhere, claims the
				// global attack and sets the push: forward, left or right, 300, with duration
				// anger. At 85% of the clip the integer RandomRange(0,3) picks the next variant
				// from 0..2.
				switch (saldiri_anim) {
				case 0:
					if (!animation.IsPlaying(an6)) {
					
						if (!Ana.saldiri_var_b) {
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0f;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up*0.0f + transform.TransformDirection(Vector3.forward*300f);
							animation.CrossFade(an6, 0.1f);	
						}
					} else {
						if (animation[an6].normalizedTime > 0.85f) {
							saldiri_anim = UnityEngine.Random.RandomRange(0,3);
							Debug.Log(saldiri_anim);
						}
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
							Ana.darbe_kuvvet = Vector3.up*0.0f + transform.TransformDirection(Vector3.left*300f);
							animation.CrossFade(an7, 0.1f);	
						}
					} else {
						if (animation[an7].normalizedTime > 0.85f) {
							saldiri_anim = UnityEngine.Random.RandomRange(0,3);
							Debug.Log(saldiri_anim);
						}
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
							Ana.darbe_kuvvet = Vector3.up*0.0f + transform.TransformDirection(Vector3.right*300f);
							animation.CrossFade(an8, 0.1f);	
						}
					} else {
						if (animation[an8].normalizedTime > 0.85f) {
							saldiri_anim = UnityEngine.Random.RandomRange(0,3);
							Debug.Log(saldiri_anim);
						}
					}
								
				break;
				
				}
			
			
			}
		} else if (mode == 1) {
			// Both idle slots name the same clip, so this only restarts idle when neither is
			// playing.
			if (Ana.Sans(0.3f)) {
				if (!animation.IsPlaying(an0) && !animation.IsPlaying(an1)) {
					animation.CrossFade(an1, 0.2f);
				}
			} else {
				if (!animation.IsPlaying(an1) && !animation.IsPlaying(an0)) {
					animation.CrossFade(an0, 0.2f);
				}
			}
		}
	}
	
	/// <summary>
	/// Maps pitch and roll into -180..180 and eases them back: roll 3 degrees and pitch 0.5 per
	/// frame past 3, plus 60 more past 60. A roll of 70 loses 63 in one frame.
	/// </summary>
	void Duzeltme() {
	
		float gx = transform.rotation.eulerAngles.x;
		float gz = transform.rotation.eulerAngles.z;
		
		if (gx > 180f) {
			gx -= 360f;
		}
		
		if (gz > 180f) {
			gz -= 360f;
		}
		
		float lim1;
		float lim2;
		
		lim1 = 3f;
		lim2 = 60.0f;
		
		float dd = 0.5f;
	
		if (gz > lim1) {
			transform.Rotate(0f, 0f, -lim1);
		}
		if (gz < -lim1) {
			transform.Rotate(0f, 0f, -(-lim1));
		}
		if (gx > lim1) {
			transform.Rotate(-dd, 0f, 0f);
		}
		if (gx < -lim1) {
			transform.Rotate(-(-dd)/1, 0f, 0f);
		}
		
		if (gz > lim2) {
			transform.Rotate(0f, 0f, -(lim2));
		}
		if (gz < -lim2) {
			transform.Rotate(0f, 0f, -(-(lim2)));
		}
		if (gx > lim2) {
			transform.Rotate(-(lim2), 0f, 0f);
		}
		if (gx < -lim2) {
			transform.Rotate(-(-lim2)/1, 0f, 0f);
		}
		
		
		if (mode == 0) {
			// A dead creature loses all horizontal speed.
			rigidbody.velocity = new Vector3(0f, rigidbody.velocity.y*0.98f, 0f);
		}
		
		
		rigidbody.angularVelocity = rigidbody.angularVelocity*0.9f;
		
		
		// Upward speed drops to 30% per frame, which damps bounces, while falling speed is almost
		// kept.
		if (rigidbody.velocity.y > 0f) {
			rigidbody.velocity = new Vector3(rigidbody.velocity.x*0.98f, rigidbody.velocity.y*0.3f, rigidbody.velocity.z*0.98f);
		} else {
			rigidbody.velocity = new Vector3(rigidbody.velocity.x*0.98f, rigidbody.velocity.y*0.998f, rigidbody.velocity.z*0.98f);
		}
		
		// More than 0.3 above the terrain from Ana.TerH, vertical speed is scaled by 1.5, so falls
		// speed up.
		if (transform.position.y-Ana.TerH(transform.position.x, transform.position.z) > 0.3f) {
			rigidbody.velocity = new Vector3(rigidbody.velocity.x*1.0f, rigidbody.velocity.y*1.5f, rigidbody.velocity.z*1.0f);
		}
		
	}
	
	void OnCollisionEnter(Collision co) {
	
		// Colliders whose names begin with T are ignored.
		if (co.collider.name[0] == 'T') {
			return;
		}
		
		string na = co.collider.name + "12345";
		na = na.Substring(0, 4);
		
		if (na == "kaya") {
			carpma = true;
		} else if (na == "agac") {
			carpma = true;
		} else if (na == "odun" || na == "muce" || na == "mant") {
			if (Ana.Sans(0.6f)) {
				carpzip = true;
				yavaslatma_b = true;
			} else {
				carpma = true;
			}
		}
		
		if (carpma) {
			yavaslatma_b = true;
		}
	}
	
	void OnTriggerEnter(Collider co) {
	
		// Uses the collider's string form padded with 12345 and compares its first five
		// characters.
		string na = co + "12345";
		na = na.Substring(0, 5);
		
		if (na == "czehi") {
			// Score is given and the kill count raised only for the first kill.
			if (mode != 0) {
				Ana.PuanAddZehir(10);
				Ana.gorev_c++;
			}
			mode = 0;
			if (Ana.gorev_c >= Ana.gorev_h) {
				Ana.LevelOk();
			}
		} else if (na == "aaaaB") {
			// Ana.m_aaaa picks the damage: 100 deals 0.1 and 20 points, 2 deals 0.2 and 20 points;
			// SnakeBite adds 10 more on top. Other values do nothing.
			if (Ana.m_aaaa == 100) {
				if (mode != 0) Ana.PuanAdd(10);
				SnakeBite(0.1f);
				Debug.Log("carptinvurus!!!!!!!!!!");
				if (!Ana.bloodEff_ps.isPlaying) {
					Ana.bloodEff_ps.Play();
				}
			} else if (Ana.m_aaaa == 2) {
				if (mode != 0) Ana.PuanAdd(20);
				SnakeBite(0.2f);
				Debug.Log("carptinilk!!!!!!!!!!");
				if (!Ana.bloodEff_ps.isPlaying) {
					Ana.bloodEff_ps.Play();
				}
			}
		}
	}
	
	
	/// <summary>
	/// renk_zorluk packs the level times 1000 plus the creature index, so 2015 gives level 2 and
	/// creature 15, which takes UI case 16.
	/// </summary>
	void Imp(uint renk_zorluk) {
		
		uint lev = renk_zorluk/1000;
		uint av = renk_zorluk%1000;
		
		const uint avlar = 100;
		
		switch (av % avlar + 1) {		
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

		// Full energy shows as an empty damage slider, since the slider holds 1 - eng.
		eng = 1.0f;
		eng_sp.GetComponent<UISlider>().value = 0.0f;
		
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
		
		
		idle_o = 0.8f;
		idle_min_t = 0.5f;
		idle_max_t = 1f;
		
		float oran0;
		float oran1;
		// Each trait is oran0 = man_zorluk + 0.5 times a per-creature factor, capped at 1. With
		// oran0 1 and hiz_p 0.5, hiz_min_t is 1.5 and hiz_max_t 6.
		oran0 = Ana.man_zorluk+0.5f;
		oran1 = Ana.levs[lev].avlar[av].hiz_p;
		float oran2 = oran0 * oran1;
		if (oran2 > 1) {
			oran2 = 1;
		}
		hiz_min_t = 0.5f + 2f*(1f-oran2);
		hiz_max_t = hiz_min_t*4f;
		hiz_t = 1f;
		
		oran1 = Ana.levs[lev].avlar[av].hiz_v;
		oran2 = oran0 * oran1;
		if (oran2 > 1) {
			oran2 = 1;
		}
		// With hiz_v giving 0.5 the speeds run from 0.75 to 1.125 times Ana.speedrun; the first
		// speed is speedrun itself.
		hiz_min = (0.4f + 0.7f*oran2)*Ana.speedrun;
		hiz_max = hiz_min*1.5f;
		hiz = Ana.speedrun;
		
		
		oran1 = Ana.levs[lev].avlar[av].rot_p;
		oran2 = oran0 * oran1;
		if (oran2 > 1) {
			oran2 = 1;
		}
		rot_min_t = 0.1f + 1.6f*(1f-oran2);
		rot_max_t = rot_min_t*3f;
		rot_t = 1f;
		oran1 = Ana.levs[lev].avlar[av].rot_t;
		oran2 = oran0 * oran1;
		if (oran2 > 1) {
			oran2 = 1;
		}
		// Turn duration is ten times this: a factor of 1 gives 0.1 s, and 0 gives 2 s.
		roty_sertlik = 0.1f + 1.9f*(1f-oran2);
		roty_sertlik *= 0.1f;
		oran1 = Ana.levs[lev].avlar[av].rot_y;
		oran2 = oran0 * oran1;
		if (oran2 > 1) {
			oran2 = 1;
		}
		// A factor of 1 gives random turns of 22..88 degrees.
		roty_genis_min = 5f + 17f*(oran2);
		roty_genis_max = roty_genis_min*4f;
		oran1 = Ana.levs[lev].avlar[av].rot_o;
		rot_denge_o = 0.1f + 0.8f*(1f-oran1);

		transform.rotation = Quaternion.Euler(Vector3.zero);
		
		// A strong downward start pushes the spawned body onto the ground.
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, -20.0f, rigidbody.velocity.z);
		
		// ekA from 1 down to 0 gives anger from 0.7 to 2.7, which also sets how long each attack
		// push lasts.
		anger = 0.7f+(1-Ana.levs[lev].avlar[av].ekA)*2;
		courage = Ana.levs[lev].avlar[av].ekB;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f-anger;
	
		rb.mass = 10f*transform.lossyScale.x;
	}
	
	/// <summary>
	/// Each bite takes energy and adds 10 points. At zero the creature dies, raises the kill count
	/// and checks level completion, so five 0.2 bites kill from full. Only a living creature
	/// flinches.
	/// </summary>
	void SnakeBite(float a) {
	
		if (mode == 0) {
			return;
		}
	
		eng -= a;
		
		if (mode != 0) {
			Ana.PuanAdd(10);
		}
		
		if (eng <= 0.0f) {
			eng = 0.0f;
		
			mode = 0;
			
			Ana.gorev_c++;
			if (Ana.gorev_c >= Ana.gorev_h) {
				Ana.LevelOk();
			}
		}
		
		
		eng_sp.GetComponent<UISlider>().value = 1f - eng;
		
		if (mode != 0) {
			hit_b = true;
			hit_c = 0f;
		}
	}
	
	private float anger;
	private float courage;
	
	/// <summary>
	/// Off-screen it hides only the energy bar. On screen it adds 0.0001..0.001 to the courage and
	/// anger sliders so the value differs each frame, and places the bar 2 units above the
	/// creature.
	/// </summary>
	void EngBar() {
		if (!rende.isVisible) {
			if (eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject, false);
			}
		} else {
			if (eng_sp != null) {
				NGUITools.SetActive(eng_sp.gameObject, true);
			}
			
			ces_sp.GetComponent<UISlider>().value = courage+UnityEngine.Random.Range(0.0001f, 0.001f);
			kiz_sp.GetComponent<UISlider>().value = 2.6f-anger+UnityEngine.Random.Range(0.0001f, 0.001f);
			
			Vector3 bas_ust = transform.position + transform.TransformDirection(Vector3.up*2f);
			Vector3 yer = Ana.play_cam.WorldToViewportPoint(bas_ust);
		
			float scrW, scrH;
			float scrW_oran;
			scrW_oran = 0.5625f;
			// Maps viewport coordinates to a virtual canvas centred on zero: at 1920x1080 the
			// ratio equals 0.5625, giving 1280x720, so viewport (0.5, 0.5) lands at (0, 0).
			float scrH_oran = (float)Screen.height/(float)Screen.width;
			float scrW_screenOran = scrW_oran / scrH_oran;

			if (scrH_oran <= scrW_oran) {
				scrW = 1280.0f * scrW_screenOran;
				scrH = 720.0f;
			} else {
				scrW = 720.0f * (1.0f / scrW_screenOran);
				scrH = 1280.0f;	
			}
		
			yer.x *= scrW;
			yer.x -= scrW / 2.0f;
			yer.y *= scrH;
			yer.y -= scrH / 2.0f;
		
			eng_sp.transform.localPosition = yer;
		}
	}
	
	/// <summary>
	/// Bar sprites that Imp takes from Ana's pool; eng is energy from 1 (full) to 0.
	/// </summary>
	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;
	float eng;
}
