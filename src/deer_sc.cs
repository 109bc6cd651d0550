/*
 * Drives one deer object in a Unity scene through shared fields and static Ana state. Each Update,
 * gated by Ana.game_b and expimp, runs tilt and velocity correction, distance banding against
 * Ana.yilannokta, idle and attack decisions, steering, translation, animation and sound. Steering
 * is queued by RotKontrol through the RotEmirVer methods and played out over later frames by Rot,
 * while MovCtrl picks a speed mode that Mov applies. Imp configures an instance from Ana.levs and
 * sets mode 2, which lets steering and movement run; mode 0 plays the death clip and ends in Exp.
 * Deer left off-screen near the ground are frozen as sleeping triggers until seen again.
 */
using UnityEngine;

public class deer_sc : MonoBehaviour {
	
	/// <summary>
	/// rot_sureci_b is true while a turn is being played out; rot_emir_b marks a queued command
	/// that Rot has not started yet.
	/// </summary>
	bool rot_sureci_b = false;
	bool rot_emir_b = false;
	/// <summary>
	/// Total yaw change of the current turn, relative to the heading when it was queued; rot_top_y
	/// sums the part already applied.
	/// </summary>
	float rot_nihai_y = 0;
	float rot_hedef_t = 0;
	float rot_dy = 0;
	float rot_top_y = 0;
	/// <summary>
	/// 0 trots at hiz, 1 walks at hiz_sinirli, 2 stands, 3 closes in at twice hiz_sinirli.
	/// </summary>
	int mov_mode = 0;
	float idle_o = 0;
	float idle_min_t = 0, idle_max_t = 0, idle_t = 0, idle_c = 0;
	float hiz = 0, hiz_c = 0, hiz_t = 0, hiz_min = 0, hiz_max = 0, hiz_min_t = 0, hiz_max_t = 0, hiz_sinirli = 0;
	float rot_t = 0, rot_c = 0, rot_min_t = 0, rot_max_t = 0, rot_denge_o = 0, roty_sertlik = 0, roty_genis_min = 0, roty_genis_max = 0;
	Renderer rende;
	public bool expimp = false;
	/// <summary>
	/// While bk is true RotKontrol only counts bk_c up to bk_t, so a new steering choice waits
	/// until the previous one has had time to play out.
	/// </summary>
	float bk_c = 0, bk_t = 0;
	bool bk = false;
	public Rigidbody rb;
	public Texture[] tx;
	Collider cldr;
	/// <summary>
	/// Distance band to Ana.yilannokta set by Yilana: 1 nearest, 2 next, 3 beyond Ana.uzak_mesa, 0
	/// in between.
	/// </summary>
	int mode_yilana;
	Vector3 pos;
	bool don_b = false;
	/// <summary>
	/// 0 stops AI and plays the death clip, 1 idles, 2 steers and moves; starts at 0 until Imp sets
	/// 2.
	/// </summary>
	int mode;
	/// <summary>
	/// Set by OnCollisionEnter on rock or tree names and consumed by RotKontrol, which clears it
	/// once it has turned.
	/// </summary>
	bool carpma = false;
	float c_don = 0;
	bool yavaslatma_b = false;
	float yavaslatma_c = 0;
	bool carpzip = false;
	private const float LIM_SU = 7.0f;
	private const float LIM_SU_RED = LIM_SU;
	private const float LIM_SINIR = 9.0f;
	private const float AGAC_MESAFE = 5f;
	public bool sleep;
	AudioSource as_1, as_2;
	float c_au = 0f, t_au = 0f;
	string an0, an1, an2, an3, an4, an5, an6, an7, an8, an9;
	bool saldiri_b = false, hit_b = false;
	float saldiri_c = 0, saldiri_t = 0, hit_c = 0;
	int saldiri_anim;
	UISprite eng_sp;
	UISprite ces_sp;
	UISprite kiz_sp;
	float eng;
	float anger;
	float courage;
	ParticleSystem patla_ps;
	bool prey_b = false;
	bool tekseferPatla_b = false;
	/// <summary>
	/// Indexes asArray[1] and psArray[0] directly, so the object needs at least two AudioSources
	/// and one child ParticleSystem.
	/// </summary>
	void Start () {
		expimp = true;
		rende = (Renderer)gameObject.GetComponentInChildren(typeof(Renderer));
		rb = (Rigidbody)gameObject.GetComponent(typeof(Rigidbody));
		rb.mass = 100;
		cldr = (Collider)gameObject.GetComponentInChildren(typeof(Collider));
		pos = transform.position;
		AudioSource[] asArray = gameObject.GetComponents<AudioSource>();
		as_1 = asArray[0];
		as_2 = asArray[1];
		ParticleSystem[] psArray = gameObject.GetComponentsInChildren<ParticleSystem>();
		patla_ps = psArray[0];
		//Anim
		an0 = "deer_eating";
		an1 = "deer_eating";
		an2 = "deer_walking";
		an3 = "deer_trotting";
		an4 = "deer_died";
		an5 = "deer_died";
		an6 = "deer_attack";
		an7 = "deer_attack";
		an8 = "deer_attack";
		an9 = "deer_backward";
		animation[an0].speed = 0.9f;
		animation[an1].speed = 0.9f;
		animation[an2].speed = 0.5f;
		animation[an3].speed = 1.0f;
		animation[an4].speed = 0.2f;
		animation[an5].speed = 0.2f;
		animation[an6].speed = 1.0f;
		animation[an7].speed = 1.0f;
		animation[an8].speed = 1.0f;
		animation[an9].speed = 0.3f;
	}
	void Update () {
		if (!Ana.game_b){
			return;
		}
		if (!expimp){
			return;
		}
		EngBar();
		// A frozen deer skips all AI and thaws when it becomes visible again or has entered mode
		// 0.
		if (don_b){
			if (rende.isVisible){
				DonCoz();
			}
			if (mode == 0){
				DonCoz();
			}
			return;
		}else{
			if (!rende.isVisible){
				// Near the ground while in band 0 or 3, c_don jumps to 10, so it freezes at once
				// whenever Ana.donma_t is below that; a deer higher than 0.7 restarts the count
				// every frame.
				if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) < 0.7f){
					if (mode_yilana == 0 || mode_yilana == 3){
						c_don = 10.0f;
					}
				}else{
					c_don = 0;
				}
				c_don += Time.deltaTime;
				if (c_don > Ana.donma_t){
					c_don = 0;
					Don();						
					return;
				}
			}
			// pos is the reference point RotKontrol and MovCtrl probe from, so it must be
			// refreshed before them.
			pos = transform.position;
			Duzeltme();
			if (mode != 0){
				Yilana();
				IdleCtrl();
				Prey();
				if (mode == 2){
					RotKontrol();
					Rot();
					MovCtrl();
					Mov();		
				}
			}
			// Anim runs after Mov and may call Exp, which clears expimp; that is why Prey2 checks
			// expimp again.
			Anim();
			Au();
			if (expimp) Prey2();
		}
	}
	/// <summary>
	/// The grabbed deer is forced idle; the deer chosen to die enters mode 0, and only the first
	/// such call while Ana.dusus_b is false spins it randomly, pushes it downward and arms the
	/// one-time impact effect.
	/// </summary>
	void Prey(){
		if (Ana.prey_go == gameObject){
			if (mode != 0) mode = 1;
			prey_b = true;
		}else{
			prey_b = false;
			if (Ana.preyToDie_go == gameObject){
				mode = 0;
				if (!Ana.dusus_b){
					tekseferPatla_b = true;
					rigidbody.angularVelocity = new Vector3(Random.Range(100.0f, 1000.0f), 0.0f, Random.Range(100.0f, 1000.0f));
					rigidbody.velocity = new Vector3(rigidbody.velocity.x, -0.1f, rigidbody.velocity.z);
				}
				Ana.dusus_b = true;
				Ana.dusus_to_c = 0;
			}
		}
	}
	void Prey2(){
		if (Ana.prey_go == gameObject){
			// Holds the deer under Ana.kartal_ayak_go, lowered by two thirds of its world height.
			transform.position = new Vector3(Ana.kartal_ayak_go.transform.position.x, Ana.kartal_ayak_go.transform.position.y - transform.lossyScale.y * 0.66f, Ana.kartal_ayak_go.transform.position.z);
		}
	}
	/// <summary>
	/// The probe point sits 0.1 ahead of the deer; within 4 units it claims Ana.saldiran_go unless
	/// an attack is already running.
	/// </summary>
	void Yilana(){
		Vector3 p = transform.position;
		p += transform.TransformDirection(Vector3.forward * 0.1f);
		float mes = Vector3.Distance(p, Ana.yilannokta.transform.position);
		if ( mes < 4.0f){
			if (!Ana.saldiri_var_b){
				Ana.saldiran_go = gameObject;
				Ana.zebra_var = true;
			}	
		}else{
			if (Ana.saldiran_go == gameObject){
				Ana.zebra_var = false;
			}
		}
		// Checked nearest first, so yakin_mesa wins over kova_mesa when both hold.
		if (mes < Ana.yakin_mesa){
			mode_yilana = 1;
			bk_t = 0;
		}else if(mes < Ana.kova_mesa){
			mode_yilana = 2;
		}else if (mes > Ana.uzak_mesa){
			mode_yilana = 3;
		}else mode_yilana = 0;
	}
	/// <summary>
	/// Every t_au seconds the band picks the sound: band 1 plays as_2, band 2 plays as_1, bands 0
	/// and 3 stop both.
	/// </summary>
	void Au(){
		if (mode == 0){
			if (as_1.isPlaying) as_1.Stop();
			if (as_2.isPlaying) as_2.Stop();
			return;
		}
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		c_au += Time.deltaTime;
		if (c_au > t_au){
			c_au = 0;
			int c = 0;
			if (mode_yilana == 0){
				c = 0;
			}else if (mode_yilana == 1){
				c = 2;
			}else if (mode_yilana == 2){
				c = 1;
			}else if (mode_yilana == 3){
				c = 0;
			}
			switch (c){
				case 0:
					if (as_1.isPlaying) as_1.Stop();
					if (as_2.isPlaying) as_2.Stop();
					t_au = Random.Range(0.5f, 1.0f);
					break;
				case 1:
					t_au = Random.Range(0.5f, 1.5f);
					if (as_2.isPlaying) as_2.Stop();
					if (!as_1.isPlaying) as_1.Play();
					break;
				case 2:
					t_au = Random.Range(0.3f, 0.9f);
					if (as_1.isPlaying) as_1.Stop();
					if (!as_2.isPlaying) as_2.Play();
					break;
			}
		}
	}
	/// <summary>
	/// Picks at most one steering command per call, in priority order: cooldown, out of bounds,
	/// water ahead, collision, attack, near the player, obstacle ahead, then free wandering.
	/// </summary>
	void RotKontrol(){
		if (bk){
			bk_c += Time.deltaTime;
			if (bk_c > bk_t){
				bk_c = 0;
				bk = false;
			}
			return;
		}
		bool su, yakin;
		su = yakin = false;
		bool sinir_disi = false;
		// Out of bounds when either |x| or |z| exceeds Ana.TH.
		if (Mathf.Abs(transform.position.x) > Ana.TH){
			sinir_disi = true;
		}else if (Mathf.Abs(transform.position.z) > Ana.TH){
			sinir_disi = true;
		}
		if (sinir_disi){
			rot_t = 3;
			int c = 0;
			// Integer overload, so the first probe offset is a whole number of degrees from 10 to
			// 319.
			float a = Random.Range(10, 320);
			// o is the deer's own transform, so it is turned back after the probe rotations.
			// The loop tries at most 11 extra 30° steps, then keeps the last one.
			Transform o = transform;
			Quaternion ilk_rot = o.rotation;
			o.Rotate(0, a, 0);
			while (true){
				// Probe 9 units ahead along the trial heading; the heading is accepted once the
				// probe is inside the bounds.
				Vector3 p = pos + o.TransformDirection(Vector3.forward * 9);
				if (Mathf.Abs(p.z) > Ana.TH || Mathf.Abs(p.x) > Ana.TH){
					if (c < 11){
						o.Rotate(0, 30, 0);
						c++;
						continue;
					}else break;
				}else break;
			}
			float yeni_y = o.rotation.eulerAngles.y;
			o.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2;
			return;
		}
		// Water check: a point LIM_SU ahead whose height from Ana.TerHLimitsiz is below Ana.su_y.
		Vector3 nokta = pos + transform.TransformDirection(Vector3.forward * LIM_SU);
		float th = Ana.TerHLimitsiz(nokta.x, nokta.z);
		if (th < Ana.su_y){
			su = true;
		}
		if (mode_yilana == 1 || mode_yilana == 2){
			yakin = true;
		}
		if (saldiri_b){
			yakin = false;
			carpma = false;
		}
		if (su){
			rot_t *= 5;
			int c = 0;
			float a = Random.Range(10, 320);
			Transform o = transform;
			Quaternion ilk_rot = o.rotation;
			o.Rotate(0, a, 0);
			nokta = pos + o.TransformDirection(Vector3.forward * LIM_SU);
			th = Ana.TerHLimitsiz(nokta.x, nokta.z);
			// The 0.1 margin keeps the chosen heading off points just at the water level.
			while (th < Ana.su_y + 0.1f){
				if (c < 11){
					o.Rotate(0, 30, 0);
					c++;
					nokta = pos + o.TransformDirection(Vector3.forward * LIM_SU);
					th = Ana.TerHLimitsiz(nokta.x, nokta.z);
				}else break;
			}
			float yeni_y = o.rotation.eulerAngles.y;
			o.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2;
			return;
		}
		// A collision far from the player turns the deer round by 150 to 210 degrees.
		if (!yakin && carpma){
			carpma = false;
			float aa = Random.Range(150.0f, 210.0f);
			RotEmirVerSagaSola(aa, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 0.4f;
			return;
		}else
		if (yakin && carpma){
			carpma = false;
			float a = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			// the player's heading within 180 degrees of our back, so neither range wraps at ±180
			a = Ana.Aci180(a - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
			// b1..b2 spans the player's heading ±75 degrees and c1..c2 our rear half (+100 to
			// +260); the new heading is drawn from their overlap, or from the rear half if they do
			// not overlap. Example: with a = 180 and own heading 0, b is 105..255, c is 100..260,
			// overlap 105..255.
			float a1 = a + 75.0f;
			float a2 = a - 75.0f;
			float b1, b2, c1, c2, cm, cb;
			if (a2 < a1){
				b1 = a2;
				b2 = a1;
			}else{
				b1 = a1;
				b2 = a2;
			}
			a = transform.rotation.eulerAngles.y;
			a1 = a + 260.0f;
			a2 = a + 100.0f;
			if (a2 < a1){
				c1 = a2;
				c2 = a1;
			}else{
				c1 = a1;
				c2 = a2;
			}
			if (b1 < c1){
				cm = c1;
			}else{
				cm = b1;
			}
			if (b2 < c2){
				cb = b2;
			}else{
				cb = c2;
			}
			float yon;
			if (cm < cb){
				yon = Random.Range(cm, cb);
			}else{
				yon = Random.Range(c1, c2);
			}
			RotEmirVerEuler(yon, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 1;
			return;
		}
		// Saldiri may toggle saldiri_b here, so the attack steering below sees this frame's
		// decision.
		Saldiri();
		if (saldiri_b){
			if (mode_yilana == 1){
				float bizim_y = Ana.Aci180(transform.rotation.eulerAngles.y);
				float bas_y = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
				float fark = Ana.Aci180(bizim_y - bas_y);
				// Heading within 90 degrees of the player's means it faces the same way, so it
				// swings 120 to 155 degrees to that side instead of looking straight at the
				// target.
				if (Mathf.Abs(fark) < 90.0f){
					fark = Mathf.Sign(fark) * Random.Range(120.0f, 155.0f);
					RotEmirVerSagaSola(fark, 0.4f);
					bk = true;
					bk_c = 0;
					bk_t = 0.45f;
					return;
				}
			}
			Vector3 hedef = Ana.yilannokta.transform.position;
			Vector3 kendi = transform.position;
			Quaternion bakis = Quaternion.LookRotation(hedef - kendi);
			RotEmirVerQuad(bakis, 0.4f);
			bk = true;
			bk_c = 0;
			bk_t = 0.45f;
			return;
		}
		if (yakin){
			Vector3 p = pos + transform.TransformDirection(Vector3.forward * 0.2f);
			// If a 0.2 step forward would bring it closer to the player, it turns to the player's
			// heading ±75 degrees (integers -75..74), i.e. away.
			if (Vector3.Distance(p, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position)){
				float a = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float aa = Random.Range(-75, 75);
				a += aa;
				RotEmirVerEuler(a, 0.3f);
				bk = true;
				bk_c = 0;
				bk_t = 0.2f;
				return;
			}else{
				RotSerbest();
				return;
			}
		}
		Vector3 ray_bas, ray_yon;
		ray_bas = new Vector3(transform.position.x, transform.position.y, transform.position.z);
		ray_yon = transform.TransformDirection(Vector3.forward * 1.0f);
		Ray ray = new Ray(ray_bas, ray_yon);
		Debug.DrawRay(ray_bas, ray_yon);
		RaycastHit hit;
		if (Physics.Raycast(ray, out hit, AGAC_MESAFE)){
			// Padding the name keeps Substring(0,4) from throwing on names shorter than four
			// characters; hits whose name starts with agac do not trigger a turn.
			string ad = hit.collider.name + "12345";
			if (ad.Substring(0,4) != "agac"){
				float aa = Random.Range(10.0f, 30.0f);
				RotEmirVerSagaSola(aa, 0.1f);
				bk = true;
				bk_c = 0;
				bk_t = 0.12f;
				return;
			}else RotSerbest();
		}else RotSerbest();
	}
	/// <summary>
	/// Every rot_t seconds a random turn of roty_genis_min..max degrees, mirrored when
	/// Ana.Sans(rot_denge_o) is true, lasting roty_sertlik * 10 seconds.
	/// </summary>
	void RotSerbest(){
		rot_c += Time.deltaTime;
		if (rot_c > rot_t){
			rot_c = 0;
			rot_t = Random.Range(rot_min_t, rot_max_t);
			float sure, aci;
			sure = roty_sertlik * 10.0f;
			aci = Random.Range(roty_genis_min, roty_genis_max);
			if (Ana.Sans(rot_denge_o)){
				aci *= (-1);
			}
			RotEmirVerSagaSola(aci, sure);
		}
	}
	/// <summary>
	/// Takes a relative yaw. Queuing any command cancels the turn in progress, leaving its partial
	/// rotation applied.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t){
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	void RotEmirVerQuad(Quaternion q, float t){
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	/// <summary>
	/// Takes an absolute heading and stores the difference to the current yaw, passed through
	/// Ana.Aci180.
	/// </summary>
	void RotEmirVerEuler(float y, float t){
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}
	void Rot(){
		if (!rot_sureci_b && rot_emir_b){
			rot_emir_b = false;
			rot_sureci_b = true;
			rot_top_y = 0;
		}
		if (rot_sureci_b){
			// Spreads the turn evenly over rot_hedef_t seconds: 90 degrees in 0.3 s at 0.02 s
			// frames is 6 degrees per frame for 15 frames; the last step is clipped to the
			// remainder.
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			float kalan = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
			if (kalan < Mathf.Abs(rot_dy)){
				rot_dy = Mathf.Sign(rot_dy) * kalan;
				rot_sureci_b = false;
			}
			float y_rot = transform.rotation.eulerAngles.y;
			// Rebuilding from yaw alone drops any pitch and roll on the transform.
			transform.rotation = Quaternion.Euler(0, y_rot + rot_dy, 0);
			rot_top_y += rot_dy;
		}
	}
	/// <summary>
	/// An idle deer starts moving when near, or at each idle_t check when Ana.Sans fails; band 3
	/// uses 0.95. The speed timer then may make it idle again or pick a new hiz, except when near.
	/// </summary>
	void IdleCtrl(){
		if (mode == 1){
			if (mode_yilana == 1 || mode_yilana == 2){
				mode = 2;
			}else{
				idle_c += Time.deltaTime;
				if (idle_c > idle_t){
					float a = idle_o;
					if (mode_yilana == 3){
						a = 0.95f;
					}
					idle_c = 0;
					idle_t = Random.Range(idle_min_t, idle_max_t);
					if (!Ana.Sans(a)){
						mode = 2;
					}
				}else return;
			}
		}
		hiz_c += Time.deltaTime;
		if (hiz_c > hiz_t){
			hiz_c = 0;
			hiz_t = Random.Range(hiz_min_t, hiz_max_t);
			float a = idle_o;
			if (mode_yilana == 3){
				a = 0.95f;
			}else if(mode_yilana == 1 || mode_yilana == 2){
				return;
			}
			if (Ana.Sans(a)){
				mode = 1;
			}else{
				hiz = Random.Range(hiz_min, hiz_max);
			}
		}
	}
	/// <summary>
	/// Resets to trot each frame, then overrides: stand when LIM_SU ahead leaves Ana.THLIM, charge
	/// when nearest and attacking, stand when stepping forward nears the player, walk for 0.5 s
	/// after a collision.
	/// </summary>
	void MovCtrl(){
		mov_mode = 0;
		Vector3 p = transform.position + transform.TransformDirection(Vector3.forward * LIM_SU);
		if (Mathf.Abs(p.x) > Ana.THLIM || Mathf.Abs(p.z) > Ana.THLIM){
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		if (mode_yilana == 1 && saldiri_b){
			mov_mode = 3;
			return;
		}
		// While some deer's attack is running, this one keeps trotting and skips the later checks.
		if (Ana.saldiri_var_b) return;
		if (mode_yilana == 1 || mode_yilana == 2){
			float a, b;
			a = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
			p = pos + transform.TransformDirection(Vector3.forward * 0.1f);
			b = Vector3.Distance(Ana.aaaaBas.transform.position, p);
			if (b < a){
				mov_mode = 2;
				return;
			}
		}
		if (yavaslatma_b){
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if (yavaslatma_c > 0.5f){ yavaslatma_b = false; yavaslatma_c = 0; }
		}
	}
	void Mov(){
		switch (mov_mode){
			case 0: // trot
				Vector3 p = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
				transform.position = p;
			break;
			case 1: // walk
				p = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
				transform.position = p;
			break;
			case 2: // dur
			break;
			// Stops closing in once within 1 unit of the player.
			case 3: // saldiri
				float mes = Vector3.Distance(Ana.aaaaBas.transform.position, transform.position);
				if (mes > 1.0f){
					p = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * 2 * Time.deltaTime);
					transform.position = p;
				}
			break;
		}
	}
	/// <summary>
	/// Puts the body to sleep as a gravity-free trigger so off-screen deer cost no physics; DonCoz
	/// restores collision and gravity.
	/// </summary>
	void Don(){
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		rigidbody.velocity = new Vector3(0,0,0);
		rigidbody.angularVelocity = new Vector3(0,0,0);
		rigidbody.Sleep();
		don_b = true;
	}
	void DonCoz(){
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		don_b = false;
	}
	/// <summary>
	/// Within range of the player, every saldiri_t seconds (2, 3 or 4, integer range) attacking
	/// ends when Ana.Sans(1 - courage) is true and starts when Ana.Sans(courage) is true; out of
	/// range it resets with a 1 s first wait.
	/// </summary>
	void Saldiri(){
		if (MesafeLim()){
			saldiri_c += Time.deltaTime;
			if (Ana.saldiri_var_b){
				return;
			}
			if (saldiri_c > saldiri_t){
				saldiri_c = 0;
				saldiri_t = Random.Range(2,5);
				if (saldiri_b){
					float a= (1 - courage);
					if (Ana.Sans(a)){
						saldiri_b = false;
					}
				}else{
					float a= courage;
					if (Ana.Sans(a)){
						saldiri_b = true;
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
		float m = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		// In range when closer than Ana.uzak_mesa minus 5.
		float uu_m = Ana.uzak_mesa - 5;
		if (m < uu_m){
			return true;
		}else{
			return false;
		}
	}
	float MesafeKac(){
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
	}
	/// <summary>
	/// Shows the bar set only for a visible deer in band 1 or 2; the tiny random offsets are added
	/// to both slider values each frame.
	/// </summary>
	void EngBar(){
		if (!rende.isVisible || mode_yilana == 3 || mode_yilana == 0){
			if (eng_sp != null) NGUITools.SetActive(eng_sp.gameObject, false);
			return;
		}
		if (eng_sp != null) NGUITools.SetActive(eng_sp.gameObject, true);
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range(0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger + Random.Range(0.0001f, 0.001f);
		// Converts the point 2 units above the deer from viewport space (0..1) to UI coordinates
		// centred on the screen for a 1280x720 reference, widened or heightened by the aspect
		// ratio.
		Vector3 p = transform.position + transform.TransformDirection(Vector3.up * 2);
		Vector3 s = Ana.play_cam.WorldToViewportPoint(p);
		float h = Screen.height;
		float w = Screen.width;
		float or = h / w;
		float dw, dh;
		dw = 1280.0f;
		dh = 720.0f;
		float di_or = 9.0f / 16.0f;
		float di_or2 = di_or / or;
		// At 1920x1080 or equals 9/16, giving 1280x720, so viewport (1,1) maps to (640,360); at
		// 1920x1200 di_or2 is 0.9 and h becomes 800.
		if (or <= di_or){
			w = dw * di_or2;
			h = dh;
		}else {
			h = dh * (1.0f / di_or2);
			w = dw;
		}
		s.x *= w;
		s.x -= w / 2;
		s.y *= h;
		s.y -= h / 2;
		eng_sp.transform.localPosition = s;
	}
	/// <summary>
	/// Animation also drives game outcomes: finishing the death clip scores the kill and removes
	/// the deer, and starting an attack clip publishes the hit to Ana.
	/// </summary>
	void Anim(){
		if (mode == 0){
			if (!animation.IsPlaying(an4)){
				animation.CrossFade(an4, 0.03f);
			}else if (animation[an4].normalizedTime > 0.85f){
				Ana.dusus_b = false;
				Ana.PuanAdd(100);
				Ana.gorev_c++;
				if (Ana.gorev_c >= Ana.gorev_h){
					Ana.LevelOk();
				}
				Exp();
				return;
			}
		}
		// After a bite, the backward clip plays for 0.5 s and blocks the others.
		if (hit_b){
			hit_c += Time.deltaTime;
			if (hit_c > 0.5f){
				hit_b = false;
			}else{
				if (!animation.IsPlaying(an9)){
					animation.CrossFade(an9, 0.03f);
				} 
				return;
			}
		}else if (mode == 2){
			if (mov_mode == 0){
				if (!animation.IsPlaying(an3)){
					animation.CrossFade(an3,0.05f);
				} 
			}else if (mov_mode == 1){
				if (!animation.IsPlaying(an2)){
					animation.CrossFade(an2,0.05f);
				} 
			}else if (mov_mode == 2){
				if (!animation.IsPlaying(an1)){
					animation.CrossFade(an1, 0.1f);
				} 
			}else if (mov_mode == 3){
				switch (saldiri_anim){
				case 0:
					if (!animation.IsPlaying(an6)){
						// The attack clip starts only if no other attack is active; it registers
						// this deer and sets the hit's duration from anger and a 300-unit push
						// forward, left or right per variant.
						if (!Ana.saldiri_var_b){
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0.0f + transform.TransformDirection(Vector3.forward * 300);
							animation.CrossFade(an6, 0.1f);
						}
					}else if (animation[an6].normalizedTime > 0.85f){
						animation.Stop(an6);
						if (!animation.IsPlaying(an2)){
							animation.CrossFade(an2, 0.05f);
						}
						// Integer range 0..2, matching the three variants.
						saldiri_anim = Random.RandomRange(0,3);
						Debug.Log(saldiri_anim.ToString());
					}
					break;
				case 1:
					if (!animation.IsPlaying(an7)){
						if (!Ana.saldiri_var_b){
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0.0f + transform.TransformDirection(Vector3.left * 300);
							animation.CrossFade(an7, 0.1f);
						}
					}else if (animation[an7].normalizedTime > 0.85f){
						animation.Stop(an7);
						if (!animation.IsPlaying(an2)){
							animation.CrossFade(an2, 0.05f);
						}
						saldiri_anim = Random.RandomRange(0,3);
						Debug.Log(saldiri_anim.ToString());
					}
					break;
				case 2:
					if (!animation.IsPlaying(an8)){
						if (!Ana.saldiri_var_b){
							Ana.saldiran_go = gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c = 0;
							Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0.0f + transform.TransformDirection(Vector3.right * 300);
							animation.CrossFade(an8, 0.1f);
						}
					}else if (animation[an8].normalizedTime > 0.85f){
						animation.Stop(an8);
						if (!animation.IsPlaying(an2)){
							animation.CrossFade(an2, 0.05f);
						}
						saldiri_anim = Random.RandomRange(0,3);
						Debug.Log(saldiri_anim.ToString());
					}
					break;
				}
			}
		}else if (mode == 1){
			if (prey_b){
				if (!animation.IsPlaying(an0)){
					animation.Play(an0);
					// A grabbed deer is held in a fixed pose: clip at 10% with speed 0, restored
					// on release.
					animation[an0].normalizedTime = 0.1f;
					animation[an0].speed = 0;
				}
				return;
			}else{
				if (animation[an0].speed == 0.0f){
					animation[an0].speed = 1.0f;
				}
				if (Ana.Sans(0.3f)){
					if (!animation.IsPlaying(an0) && !animation.IsPlaying(an1)){
						animation.CrossFade(an1, 0.2f);
					}
				}else{
					if (!animation.IsPlaying(an1) && !animation.IsPlaying(an0)){
						animation.CrossFade(an0,0.2f);
					}
				}
			}
		}
	}
	/// <summary>
	/// Nudges pitch and roll back toward level each frame and damps velocities by fixed per-frame
	/// factors.
	/// </summary>
	void Duzeltme(){
		float ax = Ana.Aci180(transform.rotation.eulerAngles.x);
		float az = Ana.Aci180(transform.rotation.eulerAngles.z);
		float q;
		float a, az_lim, az_puf, ax_lim, ax_puf;
		q = 0;
		az_lim = ax_lim = 20;
		az_puf = 3;
		ax_puf = 20;
		a = 0.5f;
		if (az > az_lim){
			transform.Rotate(0, 0, -az_puf);
		}
		if (az < -az_lim){
			transform.Rotate(0, 0, -(-az_puf));
		}
		if (ax > ax_lim){
			transform.Rotate(-a, 0, 0);
		}
		if (ax < -ax_lim){
			transform.Rotate(-(-a/1),0, 0);
		}
		// Idle adds a stronger correction and freezes physics rotation. Example: pitch 25 loses
		// 0.5 then 20, ending near 4.5.
		if (mode == 1){
			if (az > az_lim){
				transform.Rotate(0, 0, -ax_puf);
			}
			if (az < -az_lim){
				transform.Rotate(0, 0, ax_puf);
			}
			if (ax > ax_lim){
				transform.Rotate(-ax_puf, 0, 0);
			}
			if (ax < -ax_lim){
				transform.Rotate(ax_puf, 0, 0);
			}
			rigidbody.freezeRotation = true;
		}else{
			// Other modes tolerate up to 36 degrees, then correct by 20 with physics rotation
			// free.
			az_puf = 36;
			ax_puf = 36;
			az_lim = az_puf;
			ax_lim = ax_puf;
			rigidbody.freezeRotation = false;
			if (az > az_lim){
				transform.Rotate(0, 0, -(az_puf - 16.0f));
			}
			if (az < -az_lim){
				transform.Rotate(0, 0, az_puf - 16.0f);
			}
			if (ax > ax_lim){
				transform.Rotate(-(ax_puf - 16.0f), 0, 0);
			}
			if (ax < -ax_lim){
				transform.Rotate(ax_puf - 16.0f, 0,0);
			}
		}
		// A dying deer loses horizontal velocity so it drops in place.
		if (mode == 0){
			rigidbody.velocity = new Vector3(0, rigidbody.velocity.y * 0.98f, 0);
		}
		rigidbody.angularVelocity = rigidbody.angularVelocity * 0.97f;
		// Upward speed is halved each frame to keep it from being launched.
		if (rigidbody.velocity.y > 0){
			rigidbody.velocity = new Vector3(rigidbody.velocity.x * 0.98f, rigidbody.velocity.y * 0.5f, rigidbody.velocity.z * 0.98f);
		}else{
			rigidbody.velocity = new Vector3(rigidbody.velocity.x * 0.98f, rigidbody.velocity.y * 0.98f, rigidbody.velocity.z * 0.98f);
		}
		q = transform.position.y - Ana.TerH(transform.position.x, transform.position.z);
		// More than 1.3 above the ground, vertical speed is scaled by 1.1, speeding a fall.
		if (q > 1.3f){
			rigidbody.velocity = new Vector3(rigidbody.velocity.x * 1.0f, rigidbody.velocity.y * 1.1f, rigidbody.velocity.z * 1.0f);
		}
	}
	void OnCollisionEnter(Collision co){
		// Names beginning with T only matter for the deer set to die: the first such hit plays
		// Ana.as_dustu and the burst once.
		if (co.collider.name[0] == 'T'){
			if (tekseferPatla_b){
				if (Ana.dusus_b && Ana.preyToDie_go == gameObject){
					Ana.as_dustu.Play();
					patla_ps.Play();
					tekseferPatla_b = false;
				}
			}
			return;
		}
		string ca = co.collider.name + "12345";
		ca = ca.Substring(0, 4);
		if (ca == "kaya"){
			carpma = true;
		}else if (ca == "agac"){
			carpma = true;
		}

		// Any rock or tree hit also slows the deer to walking for 0.5 s through MovCtrl.
		if (carpma){
			yavaslatma_b = true;
		}
	}
	void OnTriggerEnter (Collider co){
	}
	/// <summary>
	/// Each bite costs a from eng and scores 10; at eng 0 the deer enters mode 0. Example: eng 1, a
	/// 0.3 gives 0.7 and a slider of 0.3.
	/// </summary>
	void SnakeBite(float a){
		if (mode == 0) return;
		if (mode == 0) return;
		eng -= a;
		if (mode != 0){
			Ana.PuanAdd(10);
		}
		if (eng <= 0){
			eng = 0;
			mode = 0;
		}
		eng_sp.GetComponent<UISlider>().value = 1 - eng;
		if (mode != 0){
			hit_b = true;
			hit_c = 0;
		}
	}
	/// <summary>
	/// Parks a finished deer at a fixed position with collision, gravity and motion off; Imp
	/// reverses these settings.
	/// </summary>
	void Exp(){
		expimp = false;
		animation.Stop();
		gameObject.transform.position = new Vector3(0, 1234567.0f, 0);
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;
		rigidbody.velocity = new Vector3(0,0,0);
		rigidbody.angularVelocity = new Vector3(0,0,0);
		rigidbody.Sleep();
		if (eng_sp != null) NGUITools.SetActive(eng_sp.gameObject, false);
	}
	/// <summary>
	/// renk_zorluk packs a level index and a deer index: 2005 gives a = 2 and b = 5, and b % 100 +
	/// 1 = 6 selects set 06. Only results 1 to 20 have a case.
	/// </summary>
	void Imp(uint renk_zorluk){
		uint a = renk_zorluk / 1000;
		uint b = renk_zorluk % 1000;
		string s = b.ToString();
		if (b < 10){
			s = "0" + s;
		}
		switch (b % 100 + 1){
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
		rende.material.mainTexture = tx[Ana.levs[a].avlar[b].renk];
		cldr.enabled = true;
		cldr.isTrigger = false;
		gameObject.rigidbody.useGravity = true;
		expimp = true;
		carpma = false;
		don_b = false;
		mode = 2;
		hiz_sinirli = 1;
		mov_mode = 0;
		idle_o = 0.8f;
		idle_min_t = 0.5f; idle_max_t = 1.0f;
		float p, b2;
		// Each tuning value scales a per-deer factor by man_zorluk + 0.5, capped at 1. Example:
		// factor 0.5 at lv_p 1 gives b2 0.5, so hiz_min_t is 1.5 and hiz_max_t 6.
		float lv_p = Ana.man_zorluk + 0.5f;
		p = Ana.levs[a].avlar[b].hiz_p;
		b2 = lv_p * p;
		if (b2 > 1) b2 = 1;
		hiz_min_t = 0.5f + 2.0f * (1 - b2);
		hiz_max_t = hiz_min_t * 4;
		hiz_t = 1;
		p = Ana.levs[a].avlar[b].hiz_v;
		b2 = lv_p * p;
		if (b2 > 1) b2 = 1;
		hiz_min = (0.4f + 0.7f * b2) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;
		p = Ana.levs[a].avlar[b].rot_p;
		b2 = lv_p * p;
		if (b2 > 1) b2 = 1;
		rot_min_t = 0.1f + 1.6f * (1 - b2);
		rot_max_t = rot_min_t * 3;
		rot_t = 1;
		p = Ana.levs[a].avlar[b].rot_t;
		b2 = lv_p * p;
		if (b2 > 1) b2 = 1;
		// Scaled by 0.1 here and by 10 in RotSerbest, so turns last 0.1 to 2 s.
		roty_sertlik = 0.1f + 1.9f * (1 - b2);
		roty_sertlik *= 0.1f;
		p = Ana.levs[a].avlar[b].rot_y;
		b2 = lv_p * p;
		if (b2 > 1) b2 = 1;
		roty_genis_min = 5.0f + 17.0f * b2;
		roty_genis_max = roty_genis_min * 4;
		p = Ana.levs[a].avlar[b].rot_o;
		// Chance that a free turn is mirrored; at rot_o 0.5 it is 0.5.
		rot_denge_o = 0.1f + 0.8f * (1 - p);
		transform.rotation = Quaternion.Euler(Vector3.zero);
		rigidbody.velocity = new Vector3(rigidbody.velocity.x, -20.0f, rigidbody.velocity.z);
		// anger becomes the hit duration in Anim; the slider shows 2.6 minus it.
		anger = 0.7f + (1 - Ana.levs[a].avlar[b].ekA) * 2;
		courage = Ana.levs[a].avlar[b].ekB;
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
		rb.mass = 0.5f * transform.lossyScale.x;
	}
}
