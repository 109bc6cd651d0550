/*
 * Drives one AI-controlled animal. Each frame Update places the animal in a distance band around
 * Ana.yilannokta. Then, while mode is 2, RotKontrol chooses a steering order, Rot carries it out
 * over several frames, MovCtrl picks a movement mode and Mov pushes the transform forward. Orders
 * pass through rot_emir_b and the rot_* fields, and a cooldown (bk, bk_c, bk_t) holds back new
 * orders until it runs out. Level data, terrain heights, the player's objects and a global attack
 * flag that blocks new attack starts all live in the static Ana class. Imp sets up the UI sprites
 * and movement figures that Update relies on, and Exp takes the animal out of play.
 */
using UnityEngine;

public class gergedan_sc : MonoBehaviour
{
    #region rotasyon

    /// <summary>
    /// rot_sureci_b is true while Rot is applying a turn. rot_emir_b marks a new order that Rot has
    /// not yet picked up.
    /// </summary>
    bool rot_sureci_b;
	bool rot_emir_b;
	/// <summary>
	/// Total signed yaw change in degrees for the current order. rot_hedef_t is its duration in
	/// seconds, rot_dy is this frame's step and rot_top_y is the amount already turned.
	/// </summary>
	float rot_nihai_y;
	float rot_hedef_t;
	float rot_dy;
	float rot_top_y;
	#endregion

    #region engeller
    /// <summary>
    /// RotKontrol probes 20 units ahead for water and tries to turn away, while MovCtrl probes only
    /// 15 units ahead to stop, so turning is attempted before the animal halts.
    /// </summary>
    const float LIM_SU = 20;
    const float LIM_SU_RED = 15;
    const float LIM_SINIR = 9;
    /// <summary>
    /// Length of the forward raycast that RotKontrol uses to sidestep obstacles.
    /// </summary>
    const float AGAC_MESAFE = 5;
    #endregion

    /// <summary>
    /// 0 moves at hiz, 1 moves at hiz_sinirli, 2 stands still and 3 attacks. MovCtrl recomputes it
    /// every frame, and Mov and Anim read it.
    /// </summary>
    int mov_mode;

    #region istirahat
    /// <summary>
    /// idle_o is the chance passed to Ana.Sans for staying idle. idle_c counts up to idle_t, which
    /// is redrawn between idle_min_t and idle_max_t.
    /// </summary>
    float idle_o;
	float idle_min_t;
	float idle_max_t;
	float idle_t;
	float idle_c;
	#endregion

	#region hiz
	/// <summary>
	/// hiz is the forward speed in units per second. hiz_c counts up to hiz_t, and at that point
	/// IdleCtrl either draws a new hiz or goes idle. hiz_sinirli is the slow speed used by mov_mode
	/// 1.
	/// </summary>
	float hiz;
	float hiz_c;
	float hiz_t;
	float hiz_min;
	float hiz_max;
	float hiz_min_t;
	float hiz_max_t;
	float hiz_sinirli;
    #endregion

    #region rot
    /// <summary>
    /// rot_c counts up to rot_t before RotSerbest issues a random turn. Its angle is drawn from
    /// roty_genis_min..max, its duration is roty_sertlik*10, and its sign is flipped when
    /// Ana.Sans(rot_denge_o) is true.
    /// </summary>
    float rot_t;
	float rot_c;
	float rot_min_t;
	float rot_max_t;
	float rot_denge_o;
	float roty_sertlik;
	float roty_genis_min;
	float roty_genis_max;
    #endregion

    Renderer rende;
    /// <summary>
    /// While false, Update does nothing. Exp clears it and Imp sets it again.
    /// </summary>
    public bool expimp;

    /// <summary>
    /// Steering cooldown: while bk is set, RotKontrol only counts bk_c up to bk_t and issues no new
    /// order.
    /// </summary>
    float bk_c;
    float bk_t;
    bool bk;
    public Rigidbody rb;
    public Texture[] tx;
    Collider cldr;
    /// <summary>
    /// Distance band set by Yilana: 1 is nearest, 2 is the next band, 3 is beyond Ana.uzak_mesa and
    /// 0 is anything in between.
    /// </summary>
    int mode_yilana;

    Vector3 pos;
    bool don_b;
    /// <summary>
    /// 0 is dead, 1 is idle and 2 is active. Steering and movement only run in mode 2.
    /// </summary>
    int mode;
    /// <summary>
    /// Set by OnCollisionEnter and cleared when RotKontrol turns away from the collision.
    /// </summary>
    bool carpma;
    /// <summary>
    /// Seconds spent out of the camera's view. Once it passes Ana.donma_t, the physics is frozen
    /// through Don.
    /// </summary>
    float c_don;
    /// <summary>
    /// While set, MovCtrl uses the slow speed, for 0.5 seconds counted in yavaslatma_c.
    /// </summary>
    bool yavaslatma_b;
    float yavaslatma_c;

    /// <summary>
    /// Set by a bump against some obstacles. Update consumes it once with a hop up and back.
    /// </summary>
    bool carpzip;

    public bool sleep;
    /// <summary>
    /// The two sources hold the calm and the near-player sound. c_au counts up to t_au before Au
    /// chooses again.
    /// </summary>
    AudioSource as_1; AudioSource as_2; float c_au; float t_au;

    #region animasyon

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
	#endregion

	/// <summary>
	/// saldiri_b means the animal is in attack mode. hit_b plays the hit reaction for 0.5 seconds.
	/// saldiri_anim (0 to 2) picks the next attack clip.
	/// </summary>
	bool saldiri_b;
	bool hit_b;
	float saldiri_c;
	float saldiri_t;
	float hit_c;
	int saldiri_anim;//rnd

	UISprite eng_sp;

	UISprite ces_sp;
	UISprite kiz_sp;
	/// <summary>
	/// Health. Imp sets it to 1, SnakeBite lowers it, and the animal dies at 0.
	/// </summary>
	float eng;


	/// <summary>
	/// anger becomes the strike duration Ana.darbe_t and feeds the slider as 2.6 - anger. courage
	/// is the chance of starting an attack, and 1 - courage is the chance of ending one.
	/// </summary>
	float anger;
	float courage;

	#region start&update
	void Start ()
	{
		expimp = true;
		rende = GetComponentInChildren<Renderer> ();
		// Imp later replaces this mass with 10 times the x scale.
		rb = gameObject.GetComponent ("Rigidbody") as Rigidbody;
		rb.mass = 100;
		cldr = GetComponentInChildren<Collider> ();
		pos = transform.position;
		AudioSource[] a;
		a = gameObject.GetComponents<AudioSource> ();
		// At least two AudioSource components are expected on the object. Index 0 is the calm loop
		// and index 1 the close-range loop, as chosen in Au.
		as_1 = a [0];
		as_2 = a [1];

		an0 = "idleBreathe";
		an1 = "idleBreathe";
		an2 = "walk";
		an3 = "run";
		an4 = "death";
		an5 = "death";
		an6 = "simpleAttack";
		an7 = "walk2HitAttack";
		an8 = "2HitAttack";
		an9 = "getHit";
		// an0 and an1 name the same clip, as do an4 and an5, so setting their speeds twice does no
		// harm.
		animation [an0].speed = 0.9f;
		animation [an1].speed = 0.9f;
		animation [an2].speed = 0.5f;
		animation [an3].speed = 1f;
		animation [an4].speed = 0.5f;
		animation [an5].speed = 0.5f;
		animation [an6].speed = 0.5f;
		animation [an7].speed = 0.5f;
		animation [an8].speed = 0.5f;
		animation [an9].speed = 0.5f;
	}

	void Update ()
	{
		if (!Ana.game_b)
			return;

		if (!expimp)
			return;

		EngBar ();


		// A frozen animal stays inert until it is seen again. Unfreezing returns without running
		// the rest of this frame.
		if (don_b) {
			if(rende.isVisible) DonCoz ();
			return;
		}

		if(!rende.isVisible){
			// In bands 0 and 3 the counter jumps to 10 every frame, so an unseen animal there
			// freezes at once whenever Ana.donma_t is below about 10. In bands 1 and 2 it must
			// stay unseen for the full time.
			if(mode_yilana == 0 || mode_yilana == 3) c_don = 10;
			c_don += Time.deltaTime;
			if(c_don > Ana.donma_t){
				c_don = 0;
				Don();
				return;
			}
		}

		pos = transform.position;
        // Dead animals skip all steering but still run Anim, so the death clip can finish, plus
        // Duzeltme and Au.
        if (mode != 0)
        {
            Yilana();
			IdleCtrl ();
			if(mode == 2) RotKontrol();
			if(mode == 2) Rot ();
			if(mode == 2) MovCtrl ();
			if(mode == 2) Mov ();

			// A bump in OnCollisionEnter becomes a hop: the force is applied, the transform jumps
			// 0.5 back and 0.5 up, and the next random turn is scheduled 0.3 seconds ahead of
			// rot_c.
			if(mode == 2)
			if(carpzip){
				rigidbody.AddForce(Vector3.up * 80 + transform.TransformDirection(Vector3.back * 10));
				transform.position += transform.TransformDirection(Vector3.back * 0.5f);
				transform.position += transform.TransformDirection(Vector3.up * 0.5f);
				carpzip = false;
				rot_t = rot_c + 0.3f;
			}
		}
        Anim();
        Duzeltme(); // Sürtünme vs
		Au ();
    }
	#endregion
    void Yilana()
    {
        // The distance is measured 0.1 units ahead of the body.
        Vector3 p2 = transform.position;
		p2 += transform.TransformDirection (Vector3.forward * 0.1f);
        float aralik = Vector3.Distance(p2, Ana.yilannokta.transform.position);
		if (aralik < Ana.yakin_mesa) {
		}
		// Within 4 units, with no attack running, this animal registers itself as the attacker
		// candidate in Ana.
		if (aralik < 4 && !Ana.saldiri_var_b && !saldiri_b) {
			Ana.saldiran_go = gameObject;
			Ana.zebra_var = true;
		}
        // The checks are ordered: yakin_mesa first, then kova_mesa, then uzak_mesa. Band 1 also
        // sets bk_t to 0, so any steering cooldown lasts a single frame while the animal is this
        // close, because Yilana runs before RotKontrol.
        if (aralik < Ana.yakin_mesa) { mode_yilana = 1; bk_t = 0; }
		else if (aralik < Ana.kova_mesa) mode_yilana = 2;
        else if (aralik > Ana.uzak_mesa) mode_yilana = 3;
        else mode_yilana = 0;
    }

	void Au(){

		// Dead animals are silent.
		if (mode == 0) {
						if (as_1.isPlaying)
								as_1.Stop ();
				if (as_2.isPlaying)
						as_2.Stop ();
			return;
				}

		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;

		c_au += Time.deltaTime;

		if (c_au > t_au) {
			c_au = 0;

			

			// Band 1 plays source 2 and checks again after 0.3 to 0.9 seconds. Band 2 plays source
			// 1 and checks again after 0.5 to 1.5 seconds. Bands 0 and 3 stop both and check again
			// after 0.5 to 1 second.
			int fark = 0;
			if(mode_yilana == 0)fark = 0;
			else if(mode_yilana == 1)fark = 2;
			else if(mode_yilana == 2)fark = 1;
			else if(mode_yilana == 3)fark = 0;
			switch(fark){
			case 0:if (as_1.isPlaying)
					as_1.Stop ();
				if (as_2.isPlaying)
						as_2.Stop ();
				t_au = Random.Range(0.5f,1);
				break;
			case 1:
				t_au = Random.Range(0.5f,1.5f);
				if (as_2.isPlaying)
					as_2.Stop ();
				if(!as_1.isPlaying)as_1.Play();
				break;
			case 2:
				
				t_au = Random.Range(0.3f,0.9f);
				if (as_1.isPlaying)
					as_1.Stop ();
				if(!as_2.isPlaying)as_2.Play();
				break;
			case 3:
				break;
			}
	}
	}

    void RotKontrol()
    {

		// While the cooldown runs, no other steering logic is reached in this frame.
		if(bk){
			bk_c += Time.deltaTime;
			if(bk_c>bk_t){
				bk_c = 0;
				bk = false;
			}
			return;
		}

	
        bool sinir_disi = false;



		// The checks below run in priority order: outside the square of half-width Ana.TH, water
		// ahead, collision, attack, near the player, raycast obstacle, and finally random
		// wandering. Each one that fires returns.
		if (Mathf.Abs(transform.position.x) > Ana.TH) {
			sinir_disi = true;		
		}
		
		if (Mathf.Abs(transform.position.z) > Ana.TH) {
			sinir_disi = true;		
		}

        if (sinir_disi)
        {//cikis engeli
			// Delays the next random turn in RotSerbest.
			rot_t = 3;
			int c = 0;
			// The int overload returns a whole degree from 10 to 319. The loop then tries up to 11
			// further steps of 30 degrees until a point 9 units ahead lies inside the square. If
			// none does, it keeps the last heading tried.
			float aci = Random.Range (10, 320);
			// t1 is the transform itself, not a copy, so it is turned back after these test
			// rotations, before the Euler order.
			Transform t1 = transform;
			Quaternion ilk_rot = t1.rotation;
			t1.Rotate(0,aci,0);
			Vector3 p1 = pos + t1.TransformDirection (Vector3.forward * 9f);
			while ((Mathf.Abs(p1.z) > Ana.TH ||  Mathf.Abs(p1.x) > Ana.TH) && c<11) {
				t1.Rotate (0, 30, 0);
				c++;
				p1 = pos + t1.TransformDirection (Vector3.forward * 9f);
			}
			float yeni_y = t1.rotation.eulerAngles.y;
			t1.rotation = ilk_rot;
			RotEmirVerEuler (yeni_y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2;
            return;
        }
		// su_var means the ground 20 units ahead lies below water level. yakin means the player is
		// in band 1 or 2.
		bool su_var = false;
		bool yakin = false;
        Vector3 p = pos + transform.TransformDirection(Vector3.forward * LIM_SU);
        float y = Ana.TerHLimitsiz(p.x, p.z);

        if (y < Ana.su_y) { // suyun icindeyse
			su_var = true;
		}
		if(mode_yilana == 1 || mode_yilana == 2) yakin = true;
        // During an attack, collisions are ignored and carpma is cleared.
        if (saldiri_b) { yakin = false; carpma = false; }
		if(su_var){
			// The same search as for the border, but the probe is 20 units ahead and a candidate
			// must clear water level by 0.1.
			rot_t*=5;
			int c = 0;
			y = Random.Range(10, 320);
			Transform t0 = transform;
			Quaternion ilk_rot = t0.rotation;
			t0.Rotate(0,y,0);
			p = pos + t0.TransformDirection (Vector3.forward * LIM_SU);
			y = Ana.TerHLimitsiz(p.x, p.z);
			while (y < Ana.su_y+0.1f && c<11) {
				t0.Rotate (0, 30, 0);
				c++;
				p = pos + t0.TransformDirection (Vector3.forward * LIM_SU);
				y = Ana.TerHLimitsiz(p.x, p.z);
			}
			float yeni_y = t0.rotation.eulerAngles.y;
			t0.rotation = ilk_rot;
			RotEmirVerEuler (yeni_y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 2;
			return;
		}

		// Away from the player, a collision makes the animal turn roughly around, by 150 to 210
		// degrees, with a short 0.4 second cooldown.
		if(!yakin && carpma){//diger caprsa sinir_disi
			carpma = false;
			y = UnityEngine.Random.Range(150f, 210);
			RotEmirVerSagaSola (y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 0.4f;
			return;
		}

		if(yakin && carpma){//diger caprsa sinir_disi
			carpma = false;
			y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			// the player's heading within 180 degrees of our back, so neither range wraps at ±180
			y = Ana.Aci180(y - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
			// The code intersects a 150 degree window around that heading with the window 100 to
			// 260 degrees from its own yaw, which lies roughly behind it. If y is 90 and its own
			// yaw is 0, the windows are 15..165 and 100..260, so the target is drawn from
			// 100..165. With no overlap it uses the whole rear window.
			float d, e;
			float an1 = y + 75;
			float an2 = y -75;
			if (an2 < an1) {
				d = an2;
				e = an1;
			} else {
				d = an1;
				e = an2;
			}
			y = transform.rotation.eulerAngles.y;
			float an3 = y + 260;
			float an4 = y + 100;
			float f,g;
			if (an4 < an3) {
				f = an4;
				g = an3;
			} else {
				f = an3;
				g = an4;
			}
			float h,i;
			if (d < f)
				h = f;
					else
					h = d;
			if (e < g)
				i = e;
					else
					i = g;
			if (h < i)
				y = Random.Range (h, i);
					else
						y = Random.Range (f, g);

			RotEmirVerEuler (y, 0.3f);
			bk = true;
			bk_c = 0;
			bk_t = 1;
			return;
		}

        // Updates saldiri_b before it is read below.
        Saldiri 	();

        if (saldiri_b)
        {
            if (mode_yilana == 1)
            {

                // When the signed difference between its own heading and the player's is under 90
                // degrees, the animal turns sharply by 120 to 155 degrees in the same direction
                // instead of steering straight at Ana.yilannokta.
                float a = Ana.Aci180(transform.rotation.eulerAngles.y);
                float b = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
                float c = a - b;
                c = Ana.Aci180(c);
                if (Mathf.Abs(c) < 90)
                {
                    c = Mathf.Sign(c) * Random.Range(120f, 155f);
                    RotEmirVerSagaSola(c, 0.4f);
					bk = true;
					bk_c = 0;
					bk_t = 0.45f;
					return;
                }
            }
            Vector3 vec = Ana.yilannokta.transform.position;
			vec += Ana.yilannokta.transform.TransformDirection (Vector3.forward * -0);
            Vector3 v0 = transform.position;

			v0 += transform.TransformDirection (Vector3.forward * -0);

            // Yaw toward Ana.yilannokta. RotEmirVerQuad converts it to a turn relative to the
            // current heading.
            Quaternion q = Quaternion.LookRotation(vec - v0);
			RotEmirVerQuad(q, 0.4f);
			bk = true;
			bk_c = 0;
			bk_t = 0.45f;
            return; // Bunun haricindeki tüm iþlemleri kesiyorum
        }

		if (yakin)
		{
            // If a small step forward would close the distance to the player, the animal turns to
            // the player's own heading plus up to 75 degrees either way.
            Vector3 p2 = pos + transform.TransformDirection(Vector3.forward * 0.2f);

            if (Vector3.Distance(p2, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position))
            {
                y = Ana.aaaaBas.transform.rotation.eulerAngles.y;
                float fark = Random.Range(-75, 75);
                y += fark;
                RotEmirVerEuler(y, 0.3f);

				bk = true;
				bk_c = 0;
				bk_t = 0.2f;
				return;
            }

			RotSerbest ();
			return;
		}

		Vector3 v1 = new Vector3(transform.position.x, transform.position.y, transform.position.z);
		Vector3 v2 = transform.TransformDirection(Vector3.forward * 1f);
		Ray ray = new Ray(v1, v2);
		Debug.DrawRay(v1, v2);
		RaycastHit hit;
		// The name is padded with "12345" so that Substring(0,4) cannot fail on short names. Hits
		// whose name starts with "agac" are not sidestepped here; bumping them sets carpma
		// instead.
		if (Physics.Raycast (ray, out hit,AGAC_MESAFE))
		{
			string s1 = hit.collider.name + "12345";
			s1 = s1.Substring(0,4);
			if(s1 != "agac"){
				Debug.Log("dondondon");
				Debug.Log("donus4");
				// A small turn of 10 to 30 degrees over 0.1 seconds, with a cooldown only slightly
				// longer than the turn.
				float c = Random.Range(10f, 30f);
				RotEmirVerSagaSola (c, 0.1f);

				bk = true;
				bk_c = 0;
				bk_t = 0.12f;
				return;
			}
		}
		RotSerbest ();
	}

    void RotSerbest()
    {
        // Counts only while RotSerbest is called, that is, when no higher-priority rule fired.
        rot_c += Time.deltaTime;
        if (rot_c > rot_t)
        { // random rot
            rot_c = 0;
			
			rot_t = Random.Range(rot_min_t, rot_max_t);
			// Since roty_sertlik is (0.1 + 1.9*(1-ek))*0.1 from Imp, the duration runs from 2
			// seconds at ek 0 down to 0.1 seconds at ek 1.
			float t = roty_sertlik*10;

			float yon = Random.Range (roty_genis_min, roty_genis_max);
			
			if(Ana.Sans(rot_denge_o))yon *= -1;

			RotEmirVerSagaSola (yon, t);
        }
    }


    #region rotationFonksiyonlar
	/// <summary>
	/// y is a turn relative to the current yaw. Clearing rot_sureci_b drops any turn in progress,
	/// so the newest order always wins.
	/// </summary>
	void RotEmirVerSagaSola(float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	/// <summary>
	/// Only the yaw of q is used, taken as the difference from the current yaw.
	/// </summary>
	void RotEmirVerQuad(Quaternion q, float t){
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}

	/// <summary>
	/// y is an absolute target heading, turned into the signed difference from the current yaw.
	/// </summary>
	void RotEmirVerEuler(float y, float t)
	{
		rot_sureci_b = false;
		rot_nihai_y = Ana.Aci180 (y - transform.rotation.eulerAngles.y);
		rot_hedef_t = t;
		rot_emir_b = true;
	}


    void Rot()
    {
        if (!rot_sureci_b && rot_emir_b)
        {
            rot_emir_b = false;
            rot_sureci_b = true;
			rot_top_y = 0;
        }
        if (rot_sureci_b)
        {

            // The turn spreads evenly over rot_hedef_t seconds. For 90 degrees over 0.3 seconds at
            // 0.02 seconds per frame, each step is 6 degrees, giving 15 frames. The last step is
            // clipped to what remains so the total is not overshot.
            rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			float kalan_d = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);

			if (kalan_d < Mathf.Abs(rot_dy)) {
				rot_dy = Mathf.Sign(rot_dy) * kalan_d;
				rot_sureci_b = false;
			}

			float y = transform.rotation.eulerAngles.y;
			// Rebuilding the rotation from yaw alone also clears any pitch and roll on each
			// turning frame.
			transform.rotation = Quaternion.Euler(0, y+rot_dy, 0);

			rot_top_y += rot_dy;


        }
    }
    #endregion

    void IdleCtrl()
    {
        // When idle, the animal wakes at once if the player is near. Otherwise it waits for
        // idle_t, then starts moving unless Ana.Sans succeeds, with a chance of 0.95 when far away
        // and idle_o otherwise. Until the wait ends, the speed logic below is skipped.
        if (mode == 1)
        {
			if (mode_yilana == 1 || mode_yilana == 2)
            {
                mode = 2;
            }
            else
            {
				idle_c += Time.deltaTime;
				if (idle_c > idle_t) {
					float gidecekle = idle_o;
					if(mode_yilana == 3){
						gidecekle = 0.95f;
					}
					idle_c = 0;
					idle_t = Random.Range (idle_min_t, idle_max_t);
					bool gidecek = !Ana.Sans (gidecekle);
					if (gidecek) {
						mode = 2;
					}

                }
                else return;
            }
        }

		hiz_c += Time.deltaTime;
		// The speed timer only runs while active and not near the player. When it fires, the
		// animal goes idle or draws a new speed between hiz_min and hiz_max.
		if (hiz_c > hiz_t) {
			hiz_c = 0;
			hiz_t = Random.Range (hiz_min_t, hiz_max_t);
			float kalacakla = idle_o;
			if(mode_yilana == 3){
				kalacakla = 0.95f;
			}
			else if(mode_yilana == 1 || mode_yilana == 2)return;

			bool kalacak = Ana.Sans (kalacakla);
			if (kalacak) {
				mode = 1;
				return;
			} else {
			hiz = Random.Range (hiz_min, hiz_max);
			}
		}

    }


	void MovCtrl(){

        // Defaults to full speed. The checks below can lower it, and the first match returns.
        mov_mode = 0;

        Vector3 p = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		if (Mathf.Abs(p.x) > Ana.THLIM || Mathf.Abs(p.z) > Ana.THLIM) {
			mov_mode = 2;
			// Also shortens any running steering cooldown to 0.1 seconds so RotKontrol can turn
			// away sooner.
			bk_t = 0.1f;
			return;
		}

		p = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
		float y = Ana.TerHLimitsiz(p.x, p.z);
		if (y < Ana.su_y) {
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}



		if (mode_yilana == 1 && saldiri_b) {
						mov_mode = 3;
						return;
				}
		// While some animal is attacking, the others keep running at full speed.
		if (Ana.saldiri_var_b) {
			return;
		}
		if (mode_yilana == 1 || mode_yilana == 2) {

			float mesafe = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
			p = pos + transform.TransformDirection(Vector3.forward * 0.1f);
			float mesafe_ileri = Vector3.Distance(Ana.aaaaBas.transform.position, p);

			// Stops rather than walking into the player.
			if(mesafe_ileri < mesafe){
				mov_mode = 2;
				return;
			}

		}

			// Slows for 0.5 seconds after a collision.
			if (yavaslatma_b) {
				mov_mode = 1;
				yavaslatma_c += Time.deltaTime;
				if (yavaslatma_c > 0.5f) {
					yavaslatma_b = false;
					yavaslatma_c = 0;
				}
			}	
		
		
	}

    void Mov()
    {
        switch (mov_mode)
        {
            case 0:
			// Moves the transform directly, not the rigidbody. The distance per frame is the speed
			// times deltaTime.
			transform.position += transform.TransformDirection (Vector3.forward * hiz * Time.deltaTime);
                break;
            case 1:
			transform.position += transform.TransformDirection (Vector3.forward * hiz_sinirli * Time.deltaTime);
                break;
            case 2://durma
                break;
			case 3://saldiri
				break;
        }
    }

    /// <summary>
    /// Freezes physics while the animal is off-screen: no gravity, trigger collider, zero velocity,
    /// body put to sleep. DonCoz reverses the collider and gravity.
    /// </summary>
    void Don()
    {
        gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		rigidbody.velocity = new Vector3 (0, 0, 0); 
		rigidbody.angularVelocity = new Vector3 (0, 0, 0);
		rigidbody.Sleep();
		
		don_b = true;
    }
    void DonCoz()
    {
		cldr.isTrigger = false;
        gameObject.rigidbody.useGravity = true;
		don_b = false;
    }

	void Saldiri(){
		// Attack decisions are only made within Ana.uzak_mesa - 5 of the player's object. Leaving
		// that range resets attack mode and sets a 1 second first wait.
		if (MesafeLim ()) {
						saldiri_c += Time.deltaTime;
			// The timer keeps running during another animal's attack, so a decision follows right
			// after it ends.
			if(Ana.saldiri_var_b) return;
						if (saldiri_c > saldiri_t) {
								saldiri_c = 0;
								// The int overload gives 2, 3 or 4 seconds.
								saldiri_t = Random.Range (2, 5);
								if (saldiri_b) {//saldiriyordum devam mý et
										float s = 1 - courage;
										if (Ana.Sans (s)) {
												saldiri_b = false;
										}

								} else {//saldirmýyordum
										float s = courage;
										if (Ana.Sans (s)) {
												saldiri_b = true;
										}
								}
						}
				} else {
						saldiri_b = false;
						saldiri_c = 0;
						saldiri_t = 1;
				}

	}

	bool MesafeLim(){
		float uzun = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		float sinir = Ana.uzak_mesa - 5;
		if (uzun < sinir)
						return true;

			return false;
		}

	float MesafeKac(){
		return Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
		}

	/// <summary>
	/// Hides the bar when the animal is off-screen. ces_sp, kiz_sp and eng_sp are assigned in Imp.
	/// </summary>
	void EngBar(){

		if (!rende.isVisible) {
			if (eng_sp != null) NGUITools.SetActive (eng_sp.gameObject, false);
			return;
		}

		if (eng_sp != null)
			NGUITools.SetActive (eng_sp.gameObject, true);
		
		ces_sp.GetComponent<UISlider> ().value = courage + Random.Range (0.0001f, 0.001f);
		kiz_sp.GetComponent<UISlider> ().value = 2.6f - anger + Random.Range (0.0001f, 0.001f);

		// The anchor point is 2 units above the animal, converted to viewport space from 0 to 1.
		Vector3 yer = transform.position + transform.TransformDirection (Vector3.up * 2);
		Vector3 a1 = Ana.play_cam.WorldToViewportPoint 				(yer);
					float xx, yy;
					yy = Screen.height;
					xx = Screen.width;
			// Maps the viewport onto a virtual UI sized from 1280x720, widened or heightened to
			// the screen's aspect. At 1920x1080 the ratio is 0.5625, giving 1280x720. At 1024x768
			// the ratio is 0.75, carpan is 0.75 and the UI becomes 1280x960. The centre of the
			// viewport maps to local position 0,0.
			float oran = yy / xx;
			const float oran_onceki = 0.5625f;
			float carpan = oran_onceki / oran;
			if (oran <= oran_onceki) {
					xx = 1280f * carpan;
					yy = 720;
			} else {
					yy = 720f * (1 / carpan);
					xx = 1280;
		}
		a1.x *= xx;
		a1.x -= xx / 2;
		a1.y *= yy;
		a1.y -= yy / 2;


		eng_sp.transform.localPosition = a1;
	}

	void Anim(){

		// The hit reaction takes priority over every other clip for 0.5 seconds after a bite.
		if (hit_b) {
			hit_c += Time.deltaTime;
			if(hit_c > 0.5f){
				hit_b = false;
			}
			else{
                if (!animation.IsPlaying(an9))
                {
                    animation.CrossFade(an9, 0.03f);
                }
                return;
			}
		}

		if (mode == 0) {
			if (!animation.IsPlaying (an4)) {
				animation.CrossFade (an4, 0.03f);
			}
			else{
				// At 85% of the death clip, 100 points are added and Exp runs. Exp clears expimp,
				// so Update stops and this happens only once.
				if(animation[an4].normalizedTime > 0.85f){
					Ana.PuanAdd(100);
				Exp();}
			}
		} else if (mode == 2) {
			if (mov_mode == 0) {
                if (!animation.IsPlaying(an3))
                {
					animation.CrossFade(an3, 0.05f);
				}
			} else if (mov_mode == 1) {
                if (!animation.IsPlaying(an2))
                {
                    animation.CrossFade(an2, 0.05f);
                }
			} else if (mov_mode == 2) {
                if (!animation.IsPlaying(an1))
                {
                    animation.CrossFade(an1, 0.1f);
                }
			} else if (mov_mode == 3) {
				// An attack clip only starts when no other attack is running. Starting one claims
				// Ana's attack slot and sets the strike duration to anger and its force in local
				// space: forward 300 for clip 0, left 500 for clip 1, right 500 for clip 2. Near
				// the end of the clip the next variant is drawn from 0 to 2.
				switch(saldiri_anim){
				case 0:
					if(!animation.IsPlaying(an6)){
						if(!Ana.saldiri_var_b){
							

						Ana.saldiran_go = gameObject;
						Ana.saldiri_var_b = true;					
						Ana.darbe_direk_b = true;
						Ana.darbe_c = 0;
                        Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0 + transform.TransformDirection(Vector3.forward * 300);
						animation.CrossFade(an6,0.1f);
					}
                    }
                    else
                    {
                        if(animation[an6].normalizedTime > 0.85f){
						saldiri_anim = UnityEngine.Random.RandomRange(0,3);
                        
                        Debug.Log(saldiri_anim.ToString());
                        }
                    }
					break;
				case 1:
					if(!animation.IsPlaying(an7)){
						if(!Ana.saldiri_var_b){

						Ana.saldiran_go = gameObject;
						Ana.saldiri_var_b = true;					
						Ana.darbe_direk_b = true;
						Ana.darbe_c = 0;
                        Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0 + transform.TransformDirection(Vector3.left * 500);
						animation.CrossFade(an7,0.1f);
					}
                    }
                    else
                    {
                        if(animation[an7].normalizedTime > 0.85f){
						saldiri_anim = UnityEngine.Random.RandomRange(0,3);
                        
                        Debug.Log(saldiri_anim.ToString());
                        }
                    }
					break;
				case 2:
					if(!animation.IsPlaying(an8)){
						if(!Ana.saldiri_var_b){

						Ana.saldiran_go = gameObject;
						Ana.saldiri_var_b = true;					
						Ana.darbe_direk_b = true;
						Ana.darbe_c = 0;
                        Ana.darbe_t = anger;
							Ana.darbe_kuvvet = Vector3.up * 0 + transform.TransformDirection(Vector3.right * 500);
						animation.CrossFade(an8,0.1f);
					}
                    }
                    else
                    {
                        if(animation[an8].normalizedTime > 0.85f){
						saldiri_anim = UnityEngine.Random.RandomRange(0,3);
                        
                        Debug.Log(saldiri_anim.ToString());
                        }
                    }
					break;
				}
			}
		} else if (mode == 1) {
            // an0 and an1 are the same clip, so both branches keep the breathing clip running.
            if (Ana.Sans(0.3f))
            {
                if (!animation.IsPlaying(an0))
                {
                    if (!animation.IsPlaying(an1))
                    {
                        animation.CrossFade(an1, 0.2f);
                    }
                }
            }
            else
            {
                if (!animation.IsPlaying(an1))
                {
                    if (!animation.IsPlaying(an0))
                    {
                        animation.CrossFade(an0, 0.2f);
                    }
                }
            }
        }
	}

    void Duzeltme()
    {
        // Converts angles to the range -180..180. A tilt beyond 3 degrees is pushed back each
        // frame, by 3 degrees for roll and 0.5 degrees for pitch. Beyond 60 degrees a further 60
        // degree correction is added, so a roll of 70 drops to 7 in one frame.
        float x_alim = transform.rotation.eulerAngles.x;
        float z_alim = transform.rotation.eulerAngles.z;

        if (x_alim > 180)
			 x_alim -= 360; 
		
        if (z_alim > 180) 
			z_alim -= 360;

        float limit2; float limit;
		limit2 = 3;
		limit = 60;
        float olcek = 0.5f;
        if (z_alim > limit2)
            transform.Rotate(0, 0, -limit2);
        if (z_alim < -limit2)
            transform.Rotate(0, 0, - -limit2);

        if (x_alim > limit2)
            transform.Rotate(-olcek, 0, 0);
        if (x_alim < -limit2)
            transform.Rotate(- -olcek / 1.0f, 0, 0);

        if (z_alim > limit)
            transform.Rotate(0, 0, -limit);
        if (z_alim < -limit)
            transform.Rotate(0, 0, - -limit);

        if (x_alim > limit)
            transform.Rotate(-limit, 0, 0);
        if (x_alim < -limit)
            transform.Rotate(- -limit / 1.0f, 0, 0);

		
		// A dead animal loses all horizontal velocity.
		if (mode == 0) {
						rigidbody.velocity = new Vector3 (0, rigidbody.velocity.y * 0.98f, 0);
				}

		// These factors apply per frame, so their strength depends on frame rate. Upward velocity
		// is cut to 30% each frame, which quickly stops bounces.
		rigidbody.angularVelocity = rigidbody.angularVelocity * 0.9f;
		if (rigidbody.velocity.y > 0) {
						rigidbody.velocity = new Vector3 (rigidbody.velocity.x * 0.98f, rigidbody.velocity.y * 0.3f, rigidbody.velocity.z * 0.98f);
				} else {
						rigidbody.velocity = new Vector3 (rigidbody.velocity.x * 0.98f, rigidbody.velocity.y * 0.998f, rigidbody.velocity.z * 0.98f);
				}

			// More than 0.3 above the terrain, vertical speed is multiplied by 1.5, which speeds
			// up falling.
			if (transform.position.y - Ana.TerH(transform.position.x,transform.position.z) > 0.3f)
			rigidbody.velocity =  new Vector3 (rigidbody.velocity.x * 1f, rigidbody.velocity.y * 1.5f, rigidbody.velocity.z * 1f);


    }

	void OnCollisionEnter(Collision co){
		if (co.collider.name [0] == 'T')
						return;
		// Padding to at least 5 characters keeps s[4] and Substring(0,4) in range.
		string s = (co.collider.name +"12345");
		
		char c = s [4];
		
		s = s.Substring (0, 4);
				
		if (s == "kaya") {
	
						carpma = true;
				} else if (s == "agac") {
						carpma = true;
				} else if (s == "odun" || s == "muce" || s == "mant") {
						// Ana.Sans(0.6f) decides between a hop (carpzip) and a turn away (carpma).
						// Both slow the animal.
						if(Ana.Sans(0.6f)){

						carpzip = true;
						yavaslatma_b = true;

						}
						else carpma = true;
				}
		
	if (carpma) {
						yavaslatma_b = true;
				}

	}

	void OnTriggerEnter(Collider co){
		string s = (co.name +"12345");
		
		// Only the first five characters of the trigger's name are compared.
		s = s.Substring (0, 5);

		// Hitting a trigger named with "czehi" kills the animal. Points are given and the task
		// counter rises only if it was still alive.
		if (s == "czehi") {
			if(mode != 0) { Ana.PuanAddZehir(10); Ana.gorev_c++; }
			mode = 0;
			if (Ana.gorev_c >= Ana.gorev_h)
				Ana.LevelOk();
		} else if (s == "aaaaB") {
						// Ana.m_aaaa picks the damage: a bite of 0.1 when it is 100 and 0.2 when
						// it is 2. Each adds points and starts the blood effect if it is not
						// already playing.
						if (Ana.m_aaaa == 100) {
								if (mode != 0) Ana.PuanAdd (10);
								SnakeBite (0.1f);
								Debug.Log ("carptinvurus!!!!!!!!!!");
								if(!Ana.bloodEff_ps.isPlaying)Ana.bloodEff_ps.Play();
						} else if (Ana.m_aaaa == 2) {
								if (mode != 0) Ana.PuanAdd (20);
								
								
								SnakeBite (0.2f);
								Debug.Log ("carptinilk!!!!!!!!!!");
								if(!Ana.bloodEff_ps.isPlaying)Ana.bloodEff_ps.Play();
						}
				} else if (s == "Terra") {
				}
	}


	void SnakeBite(float a){
        if (mode == 0) return;
        if (mode == 0) return;

		// A 0.2 bite on full energy leaves 0.8. At 0 or below, the animal dies and adds to the
		// task counter, which may finish the level.
		eng -= a;

        if (mode != 0)
            Ana.PuanAdd(10);

		if (eng <= 0) {
			eng = 0;
			mode = 0;
			Ana.gorev_c++;
			if (Ana.gorev_c >= Ana.gorev_h)
				Ana.LevelOk();
				}
		
		// The slider shows damage taken, so it reads 0 at full health.
		eng_sp.GetComponent<UISlider> ().value = 1-eng;
        if (mode != 0)
        {
            hit_b = true;
            hit_c = 0;
        }
	}

	void Exp(){
		// Removes the animal from play: Update stops, the body is parked far above the map,
		// physics and the collider are turned off and the bar is hidden. Imp reverses this.
		expimp = false;
		animation.Stop ();
		gameObject.transform.position = new Vector3(0, 1234567, 0);
		gameObject.rigidbody.useGravity = false;
		cldr.isTrigger = true;
		cldr.enabled = false;

		rigidbody.velocity = new Vector3 (0, 0, 0); 
		rigidbody.angularVelocity = new Vector3 (0, 0, 0);
		rigidbody.Sleep();
		if(eng_sp != null) NGUITools.SetActive(eng_sp.gameObject, false);
	}


	void Imp(uint renk_zorluk){


		
		// The thousands pick the level entry and the rest pick the animal within it. For example,
		// 2005 gives level 2, entry 5, and case 6 (the _06 sprites).
		uint mansYerNo = renk_zorluk / 1000;
		uint renk_zorl = renk_zorluk % 1000;
		string yerNo = renk_zorl.ToString ();
		if(renk_zorl < 10) yerNo = "0"+yerNo;

		
		// Only remainders 0 to 19 match a case.
		switch (renk_zorl % 100 + 1) {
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
		// Full health, and the damage bar is empty.
		eng = 1;
		eng_sp.GetComponent<UISlider> ().value = 0;
		rende.material.mainTexture = tx [Ana.levs [mansYerNo].avlar [renk_zorl].renk];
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
		idle_min_t = 0.5f;
		idle_max_t = 1;


		float p,ek;
		// Each trait uses ek = (Ana.man_zorluk + 0.5) * the level's value, capped at 1. For ek
		// 0.5, hiz_min_t is 1.5 and hiz_max_t is 6 seconds, and hiz_min is 0.75 times
		// Ana.speedrun.
		float man_zorluk = Ana.man_zorluk + 0.5f;
		p = Ana.levs [mansYerNo].avlar [renk_zorl].hiz_p;
		ek = man_zorluk * p;
		if (ek > 1)
						ek = 1;

		hiz_min_t  = 0.5f + 2 * (1 - ek);
		hiz_max_t  = hiz_min_t * 4;
		hiz_t = 1f;
		p = Ana.levs [mansYerNo].avlar [renk_zorl].hiz_v;
		ek = man_zorluk * p;
		if (ek > 1)
						ek = 1;
		hiz_min = (0.4f + 0.7f * ek) * Ana.speedrun;
		hiz_max = hiz_min * 1.5f;
		hiz = Ana.speedrun;

		p = Ana.levs [mansYerNo].avlar [renk_zorl].rot_p;
		ek = man_zorluk * p;
		if (ek > 1)
						ek = 1;
		rot_min_t = 0.1f + 1.6f * (1 - ek);
		rot_max_t = rot_min_t * 3;
		rot_t = 1;

		p = Ana.levs [mansYerNo].avlar [renk_zorl].rot_t;
		ek = man_zorluk * p;
		if (ek > 1)
						ek = 1;
		// Sets the random turn duration, which RotSerbest scales by 10.
		roty_sertlik = 0.1f + 1.9f * (1 - ek);
		roty_sertlik *= 0.1f;

		p = Ana.levs [mansYerNo].avlar [renk_zorl].rot_y;
		ek = man_zorluk * p;
		if (ek > 1)
						ek = 1;
		// The random turn angle runs from 5..20 degrees at ek 0 up to 22..88 degrees at ek 1.
		roty_genis_min = 5 + 17 * ek;
		roty_genis_max = roty_genis_min * 4;

		p = Ana.levs [mansYerNo].avlar [renk_zorl].rot_o;
		// Depends only on the level's rot_o, not on difficulty.
		rot_denge_o = 0.1f + 0.8f * (1 - p);
		transform.rotation = Quaternion.Euler (Vector3.zero);
		// Starts the animal moving down fast.
		rigidbody.velocity = new Vector3 (rigidbody.velocity.x, -20, rigidbody.velocity.z);
		// With ekA from 0 to 1, anger runs from 2.7 down to 0.7.
		anger = 0.7f + (1 - Ana.levs [mansYerNo].avlar [renk_zorl].ekA) * 2;
		courage = Ana.levs [mansYerNo].avlar [renk_zorl].ekB;


		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;

		rb.mass = 10 * transform.lossyScale.x;
		
	}
}
