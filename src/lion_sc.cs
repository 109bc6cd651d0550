/*
 * Runs one wandering animal's behaviour each frame. Update first checks Ana.game_b and expimp and
 * handles the off-screen freeze (Don/DonCoz). It then sorts the distance to Ana.yilannokta into
 * mode_yilana, and in mode 2 runs RotKontrol, Rot, MovCtrl and Mov in that order, then Anim and
 * Au. Steering requests go through the RotEmirVer methods, which store a relative turn that Rot
 * spreads over time. The bk timer holds back new steering decisions until it runs out. Collision
 * and trigger handlers set flags and lower eng, and Imp loads tuning, texture and UI sprites from
 * Ana.levs for one entry.
 */
using UnityEngine;

public class lion_sc : MonoBehaviour {
	
		const float LIM_SU=7f;
		const float LIM_SU_RED=7f;
		const float LIM_SINIR=9f; // hareket limit
		const float AGAC_MESAFE=5f; // agaca kactar donus.
		
		// rot
		bool rot_sureci_b; // rotation da
		bool rot_emir_b; // rotation da emir aldi
		float rot_nihai_y; // gidilecek aci
		float rot_hedef_t; // rotation emri uygulayacagi sure
		/// <summary>
		/// The per-frame yaw step, equal to deltaTime times the total turn divided by the turn
		/// time.
		/// </summary>
		float rot_dy; // bu dongu da yapacagi dy
		/// <summary>
		/// Signed yaw applied so far in the current turn. It is compared by magnitude with
		/// rot_nihai_y to end the turn.
		/// </summary>
		float rot_top_y; // rotation degisme esnasinda yaptigi y toplami

	
		/// <summary>
		/// Set by MovCtrl each frame and read by Mov and Anim: 0 runs at hiz, 1 walks at
		/// hiz_sinirli, 2 stands still, 3 attacks in place.
		/// </summary>
		int mov_mode;
	
		Renderer rende;
		public bool expimp;
		
		// idle
		float idle_o; // oran 
		float idle_min_t;
		float idle_max_t;
		float idle_t;
		float idle_c;
		
		// mov
		float hiz;
		float hiz_c;
		float hiz_t;
		float hiz_min;
		float hiz_max;
		float hiz_min_t;
		float hiz_max_t;

		/// <summary>
		/// Walking speed used by Mov during the slow-down that follows a collision; Imp sets it to
		/// 1.
		/// </summary>
		float hiz_sinirli;
		 
		// rot
		float rot_t;
		/// <summary>
		/// Seconds since the last free-wander turn; RotSerbest compares it with rot_t.
		/// </summary>
		float rot_c;
		float rot_min_t;
		float rot_max_t;
		/// <summary>
		/// Chance value passed to Ana.Sans in RotSerbest, which decides whether a free turn is
		/// mirrored to the other side.
		/// </summary>
		float rot_denge_o;
		
		
		// rot alternatifi
		float roty_sertlik;
		float roty_genis_min;
		float roty_genis_max;
		
		
		/// <summary>
		/// bk, bk_c and bk_t form a blocking timer: while bk is set, RotKontrol only counts bk_c up
		/// to bk_t and makes no new steering decision.
		/// </summary>
		float bk_c;
		float bk_t;
		bool bk;
		
		
		public Rigidbody rb;
		public Texture[] tx;
		Collider cldr;
		int mode_yilana=0; // 1 yakin, 2 kova, 3 uzak, 0 diger
		Vector3 pos;
		bool don_b=false;
		int mode=0; // 0 olu - 1 idle - 2 ilerleme
		bool carpma;
		/// <summary>
		/// Off-screen time counter for the freeze. It is reset only when the freeze fires, so it
		/// keeps adding up across separate off-screen spells.
		/// </summary>
		float c_don=0f;
	
		/// <summary>
		/// Set by collisions; while true, MovCtrl chooses the walking mode for 0.5 s.
		/// </summary>
		bool yavaslatma_b;
		float yavaslatma_c;
			
		bool carpzip;
        public bool sleep=false;
        private AudioSource as_1;
        private AudioSource as_2;
        private float c_au;
        private float t_au;

        /// <summary>
        /// Animation clip names. an4/an5 share one clip and an6/an7/an8 share another, so an
        /// IsPlaying check on any of those names tests the same clip.
        /// </summary>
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
        /// saldiri_b is this animal's own wish to attack, toggled by Saldiri. Ana.saldiri_var_b
        /// marks that some attack is already under way.
        /// </summary>
        private bool saldiri_b = false;
        private bool hit_b = false;
        private float saldiri_c;
        private float saldiri_t;
        
        private float hit_c;

        /// <summary>
        /// Picks which of the three attack pushes Anim uses next: 0 forward, 1 left, 2 right.
        /// </summary>
        private int saldiri_anim;
        
		private UISprite eng_sp;
		private UISprite ces_sp;
		private UISprite kiz_sp;
		/// <summary>
		/// Remaining energy, 1 after Imp; SnakeBite lowers it and the death path starts at 0.
		/// </summary>
		private float eng;
		private float anger;
		private float courage;
	
	
	// Use this for initialization
	void Start () {
		// Lets Update run. Exp clears it to stop all further behaviour.
		expimp=true;
		rende = this.gameObject.GetComponentInChildren<Renderer>();
		// The mass set here is replaced in Imp by one based on the object's scale.
		rb = this.gameObject.GetComponent("Rigidbody") as Rigidbody;
		rb.mass=100f;
		cldr = this.gameObject.GetComponentInChildren<Collider>();
		// initial pos
		pos = this.transform.position;
		
		// Needs at least two AudioSources on the object: as_1 plays at medium distance
		// (mode_yilana 2) and as_2 when close (mode_yilana 1).
		AudioSource[] a_arr = this.gameObject.GetComponents<AudioSource>();
        as_1 = a_arr[0];
        as_2 = a_arr[1];
        
        an0 = "idleEat";
        an1 = "idleBreathe";
        an2 = "walk";
        an3 = "run";
        an4 = "death";
        an5 = "death";
        an6 = "ramAttack";
        an7 = "ramAttack";
        an8 = "ramAttack";
        an9 = "getHit";
        
        // Setting the speed of a shared clip through a second name has no extra effect.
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
	
	// Update is called once per frame
    void Update()
    {
        if (!Ana.game_b)
        {
            return;
        }

        if (!expimp)
        {
            return;
        }
        
        // Runs before the freeze check, so the health bar is hidden or placed even on frames where
        // the animal is frozen.
        EngBar();
        
        if (don_b)
        {
            if (rende.isVisible)
            {
                DonCoz();
            }
            return;
        }

        if (!rende.isVisible)
        {
            // Jumping the counter to 10 makes the freeze fire on the first off-screen frame
            // whenever Ana.donma_t is below 10. When the animal is near (mode_yilana 1 or 2), the
            // counter only grows by frame time.
            if ((mode_yilana == 0) || (mode_yilana == 3))
            {
                c_don = 10f;
            }
            
            c_don += Time.deltaTime;
            if (c_don > Ana.donma_t)
            {
                c_don = 0;
                Don();
                return;
            }
        }

        // Later steps (Duzeltme, RotKontrol's probe points, MovCtrl) read pos, so it must hold
        // this frame's position before they run.
        pos = this.transform.position; // kose kontrolu icin zorunlu
        Duzeltme();
        
        if (mode != 0)
        {
            // yilan yakin mi
            Yilana();

            IdleCtrl();

            // Rotation orders are made before Rot applies them, and MovCtrl runs after Rot so its
            // forward probe uses the turned heading.
            if (mode == 2)
            {
                RotKontrol();
                // ROTATION
                Rot();

                MovCtrl();

                Mov();
            }
        }

        // ANIMATION
        Anim();
        
        // sesler
        Au();
    }

    /// <summary>
    /// Measures from a point 0.1 units ahead of the animal to Ana.yilannokta. The first matching
    /// test in the chain sets mode_yilana, and values between Ana.kova_mesa and Ana.uzak_mesa fall
    /// through to 0.
    /// </summary>
    void Yilana() // mesafeyi kontrol, yakin cok yakin kuzey uzak
    {
        Vector3 a = this.transform.position;
        a += this.transform.TransformDirection(Vector3.forward * 0.1f);
        float me = Vector3.Distance(a, Ana.yilannokta.transform.position);

        // Within 4 units, when no attack is under way and this animal is not already attacking, it
        // names itself in Ana.saldiran_go and sets Ana.zebra_var.
        if ((me < 4) && (!Ana.saldiri_var_b) && (!saldiri_b))
        {
            Ana.saldiran_go = this.gameObject;
            Ana.zebra_var = true;
        }
        

        if (me < Ana.yakin_mesa)
        {
            mode_yilana = 1;
            // Cuts any running steering block short: bk_c is already past zero after the next
            // deltaTime, so RotKontrol decides again on the next frame.
            bk_t = 0f;
        }
		else if (me<Ana.kova_mesa)
		{
			mode_yilana=2;
		}
		else if(me>Ana.uzak_mesa)
		{
            mode_yilana = 3;
        }
		else
		{
			mode_yilana=0;
		}
	}
    
    /// <summary>
    /// Plays distance-based sounds on a random timer. c_au and t_au start at 0, so the first choice
    /// is made on the first live frame.
    /// </summary>
    private void Au()
    {
        if (mode == 0)
        {
            if (as_1.isPlaying)
            {
                as_1.Stop();
            }
            if (as_2.isPlaying)
            {
                as_2.Stop();
            }
        }
        else
        {
        // Volumes are refreshed every frame, but clips only start or stop when the timer expires.
        as_1.volume = 0.9f * Ana.set_sound;
        as_2.volume = 0.9f * Ana.set_sound;
        c_au += Time.deltaTime;
        if (c_au > t_au)
        {
            c_au = 0;
            
            int k = 0;
            // Maps mode_yilana to a sound choice: near (1) uses as_2, medium (2) uses as_1, and 0
            // or 3 stop both. Each choice also sets its own random wait before the next one.
            if (mode_yilana == 0)
            {
                k = 0;
            }
            else if (mode_yilana == 1)
            {
                k = 2;
            }
            else if (mode_yilana == 2)
            {
                k = 1;
            }
            else if (mode_yilana == 3)
            {
                k = 0;
            }
            switch (k)
            {
                case 0:
                    
            if (as_1.isPlaying)
                    {
                as_1.Stop();
                    }
                    if (as_2.isPlaying)
                    {
                        as_2.Stop();
                    }

                    t_au = Random.Range(0.5f, 1f);
                    break;


                case 1:
                    
                    t_au = Random.Range(0.5f, 1.5f);
                    if (as_2.isPlaying)
                    {
                        as_2.Stop();
                    }
                    
                        if (!as_1.isPlaying)
                        {
                        as_1.Play();
                    }
                    break;


                case 2:
                    
                    t_au = Random.Range(0.3f, 0.9f);
                    if (as_1.isPlaying)
                    {
                        as_1.Stop();
                    }
                    
                    if (!as_2.isPlaying)
                    {
                        as_2.Play();
                    }
                    break;
            }
        }
            }
    }

    /// <summary>
    /// Decides steering in order of priority: the map edge, water ahead, a collision, an attack,
    /// fleeing and obstacles, and only then a free wander. Each branch that issues a turn also sets
    /// the bk block so the turn can play out.
    /// </summary>
    void RotKontrol()
    {
        if (bk)
		{
			bk_c+=Time.deltaTime;
			if (bk_c>bk_t)
			{
				bk_c=0f;
				bk=false;
			}
		}
		else
		{
            bool b1 = false;
            // Ana.TH is the square bound on x and z. Leaving it on either axis triggers a turn
            // back inward.
            if (Mathf.Abs(this.transform.position.x)>Ana.TH)
			{
                b1 = true;
            }
            if (Mathf.Abs(this.transform.position.z) > Ana.TH)
            {
                b1 = true;
            }

            if (b1)
            {
                // Restarts the free-wander wait at 3 s so RotSerbest does not turn again right
                // after the edge turn.
                rot_t = 3f;

                int sy = 0;
                // Rotates the real transform to test headings: it starts at a random offset of 10
                // to 320 degrees, then steps 30 degrees up to 11 times until the point 9 units
                // ahead lies inside TH. At most 12 headings spanning 330 degrees are tried. The
                // rotation is put back before the found yaw is ordered.
                float ar = Random.Range(10, 320); Transform tr = this.transform;
                Quaternion ilk_rot = tr.rotation;
                tr.Rotate(0, ar, 0);

                Vector3 ee = pos + tr.TransformDirection(Vector3.forward * 9);

                while (((Mathf.Abs(ee.z) > Ana.TH) || (Mathf.Abs(ee.x) > Ana.TH)) && (sy < 11))
                {
                    tr.Rotate(0, 30, 0); sy++;
                    ee = pos + tr.TransformDirection(Vector3.forward * 9);
                }

                float yeni_y = tr.rotation.eulerAngles.y;
                tr.rotation = ilk_rot;
                RotEmirVerEuler(yeni_y, 0.3f);
                bk = true;
                bk_c = 0f;
                bk_t = 2f;
                return;
            }

            Vector3 ccx;
            float f;
            bool hedefagac_b = false; // havuc yada agac
			ccx = pos + this.transform.TransformDirection(Vector3.forward * 7);
            // Probes terrain height 7 units ahead. A height below Ana.su_y counts as water and
            // reuses b1 to trigger the turn-away below.
            f = Ana.TerHLimitsiz(ccx.x, ccx.z);
			if (f<Ana.su_y)
			{
                b1 = true;
			}
			
			//hedef agac kontr
			if ((mode_yilana == 1) || (mode_yilana == 2))
			{
			    hedefagac_b=true;
			}
			
			// An attacking animal ignores flee logic and drops any pending collision flag.
			if (saldiri_b)
			{
				hedefagac_b=false;
					carpma=false;
			}
			if (b1)
			{
				// Lengthens the free-wander wait fivefold after a water turn.
				rot_t*=5f;
				
				int sy=0;
				f=Random.Range(10, 320); Transform tr = this.transform;
				Quaternion ilk_rot = tr.rotation;
				tr.Rotate(0f, f, 0f);
				
                ccx = pos + tr.TransformDirection(Vector3.forward * 7);
                f = Ana.TerHLimitsiz(ccx.x, ccx.z);
				// Same heading search as the edge case, but it requires height above su_y plus a
				// 0.1 margin at 7 units ahead.
				while ((f < (Ana.su_y + 0.1f)) && (sy < 11))
				{
					tr.Rotate(0, 30, 0);sy++;
                    ccx = pos + tr.TransformDirection(Vector3.forward * 7);
                    f = Ana.TerHLimitsiz(ccx.x, ccx.z);
				}
				
				float yeni_y = tr.rotation.eulerAngles.y;
				tr.rotation = ilk_rot;
				RotEmirVerEuler(yeni_y, 0.3f);

                bk = true;
				bk_c=0f;
				bk_t=2;
			}
			else
			{
				// A collision while not fleeing gives a near reversal: a relative turn of 150 to
				// 210 degrees over 0.3 s, with a 0.4 s block.
				if ((!hedefagac_b) && carpma)
				{
					carpma = false;
					RotEmirVerSagaSola(Random.Range(150f, 210f), 0.3f);
					bk = true;
					bk_c = 0f;
					bk_t = 0.4f;
					return;
				}

				if (hedefagac_b && carpma)
				{
					carpma = false;

					f = Ana.aaaaBas.transform.rotation.eulerAngles.y;
					// the player's heading within 180 degrees of our back, so neither range wraps at ±180
					f = Ana.Aci180(f - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
					// Range of 75 degrees either side of the adjusted player heading.
					float a1 = f + 75f;
					float a2 = f - 75f;
					float yilan_min = Mathf.Min(a1, a2);
					float yilan_max = Mathf.Max(a1, a2);

					f = this.transform.rotation.eulerAngles.y;
					// Range of 100 to 260 degrees from the current yaw, that is, roughly behind
					// the animal. For example, a yaw of 30 gives 130 to 290.
					a1 = f + 260f;
					a2 = f + 100f;
					float arka_min = Mathf.Min(a1, a2);
					float arka_max = Mathf.Max(a1, a2);

					// Overlap of the two ranges. If they do not overlap, any heading behind is
					// used.
					float alt = Mathf.Max(yilan_min, arka_min);
					float ust = Mathf.Min(yilan_max, arka_max);
					if (alt < ust)
					{
						f = Random.Range(alt, ust);
					}
					else
					{
						f = Random.Range(arka_min, arka_max);
					}
					RotEmirVerEuler(f, 0.3f);
					bk = true;
					bk_c = 0f;
					bk_t = 1f;
					return;
				}

				// Saldiri may switch saldiri_b on or off before it is read below.
				Saldiri();
				if (saldiri_b)
				{
					if (mode_yilana == 1)
					{
						// Compares the animal's heading with the player's heading. When the animal
						// is close and the two are within 90 degrees, it swings 120 to 155 degrees
						// toward the side of the difference instead of facing the target straight
						// away.
						float fark = Ana.Aci180(this.transform.rotation.eulerAngles.y) - Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
						fark = Ana.Aci180(fark);
						if (Mathf.Abs(fark) < 90f)
						{
							fark = Mathf.Sign(fark) * Random.Range(120f, 155f);
							RotEmirVerSagaSola(fark, 0.4f);
							bk = true;
							bk_c = 0f;
							bk_t = 0.45f;
							return;
						}
					}

					// Otherwise it turns straight toward Ana.yilannokta, with a short 0.45 s block
					// so it keeps re-aiming.
					Quaternion q = Quaternion.LookRotation(Ana.yilannokta.transform.position - this.transform.position);
					RotEmirVerQuad(q, 0.4f);
					bk = true;
					bk_c = 0f;
					bk_t = 0.45f;
					return;
				}

				if (hedefagac_b)
				{
					ccx = pos + this.transform.TransformDirection(Vector3.forward * 0.2f);
					
					// Fleeing only reacts if stepping 0.2 units forward would bring it closer to
					// Ana.aaaaBas. It then picks the player's heading plus an integer offset from
					// -75 to 74 degrees.
					if (Vector3.Distance(ccx, Ana.aaaaBas.transform.position) < Vector3.Distance(pos, Ana.aaaaBas.transform.position))
					{
						f=Ana.aaaaBas.transform.rotation.eulerAngles.y;
						int rr = Random.Range(-75, 75);
						f+=rr;
						RotEmirVerEuler(f, 0.3f);
						bk = true;
						bk_c = 0f;
						bk_t = 0.2f;
						
						return;
					}
				}
				else
				{
					Vector3 bakis = this.transform.TransformDirection(Vector3.forward * 1f);
					Ray ray = new Ray(this.transform.position, bakis);
					Debug.DrawRay(this.transform.position, bakis);
					RaycastHit hit;
					// Raycasts AGAC_MESAFE units straight ahead. Any hit whose name does not start
					// with agac causes a small 10 to 30 degree turn with a 0.12 s block.
					if (Physics.Raycast(ray, out hit, AGAC_MESAFE))
					{
						// The padding keeps Substring(0, 4) from throwing on names shorter than
						// four characters; for example, "ab" becomes "ab12345" and compares as
						// "ab12".
						string ad = hit.collider.name + "12345";
						if (ad.Substring(0, 4) != "agac")
						{
							Debug.Log("dondondon");
							Debug.Log("donus4");
							RotEmirVerSagaSola(Random.Range(10f, 30f), 0.1f);
							bk = true;
							bk_c = 0f;
							bk_t = 0.12f;
							return;
						}
					}
				}
				RotSerbest ();
			}
        }
	}
	
	/// <summary>
	/// Every rot_t seconds, it orders a relative turn sized between roty_genis_min and
	/// roty_genis_max. The side depends on Ana.Sans(rot_denge_o), and the next wait is drawn from
	/// rot_min_t to rot_max_t.
	/// </summary>
	void RotSerbest()
	{
		rot_c+=Time.deltaTime;
			if (rot_c>rot_t)
			{
                rot_c =0;
				
				rot_t=Random.Range(rot_min_t, rot_max_t);
				{
					float srt;
					// Turn duration in seconds. With roty_sertlik from Imp, q=1 gives 0.01 times
					// 10, so 0.1 s; q=0 gives 0.2 times 10, so 2 s.
					srt = roty_sertlik*10;
					float rotyy;
				 	rotyy=Random.Range(roty_genis_min, roty_genis_max);
					if (Ana.Sans(rot_denge_o))
					{
						rotyy = (-1)*rotyy;
					}
					RotEmirVerSagaSola(rotyy, srt);
				}
			}
    }

    private void RotEmirVerSagaSola(float y, float t) // her eacan ayri komut gonderebiliyor y ye, ustune eklemiyor
	{
		rot_sureci_b=false;
        // Takes y as a relative turn directly. The Quad and Euler forms below instead subtract the
        // current yaw from an absolute target.
        rot_nihai_y = (y);
        rot_nihai_y = Ana.Aci180(rot_nihai_y);
		
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	private void RotEmirVerQuad(Quaternion q, float t) // her eacan ayri komut gonderebiliyor y ye, ustune eklemiyor
	{
		rot_sureci_b=false;
		rot_nihai_y = (q.eulerAngles.y - transform.rotation.eulerAngles.y);
        rot_nihai_y = Ana.Aci180(rot_nihai_y);
		
		rot_hedef_t=t;
		rot_emir_b=true;
	}

	private void RotEmirVerEuler(float y, float t) // her eacan ayri komut gonderebiliyor y ye, ustune eklemiyor
	{
		rot_sureci_b=false;
		rot_nihai_y = (y - transform.rotation.eulerAngles.y);
        rot_nihai_y = Ana.Aci180(rot_nihai_y);
		
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	/// <summary>
	/// Applies an ordered turn at constant angular speed. For example, a 90 degree turn over 0.3 s
	/// at deltaTime 0.02 moves 6 degrees a frame for 15 frames, and the last step is clamped to
	/// what remains.
	/// </summary>
	private void Rot()
	{
		
		if ((!rot_sureci_b)&&(rot_emir_b))
		{
			rot_emir_b=false;
			rot_sureci_b=true;
			rot_top_y=0f;
		}
		
		if (rot_sureci_b)
		{
			rot_dy=Time.deltaTime*rot_nihai_y/rot_hedef_t;
							
			float k;
			// All steps of one turn share a sign, so comparing magnitudes gives the remaining
			// angle.
			k = Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y);
				
			  if (k < Mathf.Abs(rot_dy))
			  {
			      rot_dy = Mathf.Sign(rot_dy) * k;
			      rot_sureci_b = false;
			  } //fazla donmemesi icin

			float yy = this.transform.rotation.eulerAngles.y;
			// Rebuilding the rotation from yaw alone drops any pitch or roll while a turn runs.
			this.transform.rotation = Quaternion.Euler(0, yy + rot_dy, 0);
            rot_top_y += rot_dy;
        }
	}
	
	/// <summary>
	/// Switches between idle (mode 1) and moving (mode 2), then re-rolls the speed on its own
	/// timer. While idle, it returns early until the idle timer fires, so the speed section runs
	/// only on that frame or when not idle.
	/// </summary>
	void IdleCtrl()
	{
        if (mode == 1) {
						// A near or medium animal (mode_yilana 1 or 2) leaves idle at once.
						if ((mode_yilana == 1)||(mode_yilana == 2)){
								mode = 2;
						} else {
								idle_c += Time.deltaTime;
								if (idle_c > idle_t) {
										float t = idle_o;
										if (mode_yilana == 3) {	//idle ile otlama pek yok
												t = 0.95f;
										}
										idle_c = 0;
										idle_t = Random.Range (idle_min_t, idle_max_t);
										// When Ana.Sans gives false, the animal starts moving. A
										// distant animal uses 0.95 instead of idle_o.
										if (!Ana.Sans (t)) {
												mode = 2;
										}
								} else {
										return;
								}
						}
				}
		//MOVEMENT
			hiz_c+=Time.deltaTime;
			if (hiz_c>hiz_t)
			{
				hiz_c=0f;
				
				hiz_t=Random.Range(hiz_min_t, hiz_max_t);
				
				float nn = idle_o;
				if (mode_yilana == 3)
				{
					nn = 0.95f;
				}
				else if ((mode_yilana == 1)||(mode_yilana == 2))
				{
					// Near animals keep their current speed; the timer has already been reset and
					// re-rolled.
					return;
				}
				
				if (Ana.Sans(nn))
				{
					mode=1;
				}
				else
				{
					hiz = Random.Range(hiz_min, hiz_max);
				}
			}
	}
	
	/// <summary>
	/// Chooses mov_mode for this frame, starting from 0 (run). The checks are ordered: map edge,
	/// close attack, then (only when no attack is under way anywhere) flee check and collision
	/// slow-down.
	/// </summary>
	void MovCtrl()
	{
		mov_mode=0;

        Vector3 zz = this.transform.position;
        zz += this.transform.TransformDirection(Vector3.forward * 7);

        // If the point 7 units ahead is past Ana.THLIM, it stands still. bk_t drops to 0.1 so
        // RotKontrol's next edge turn can come almost at once.
        if ((Mathf.Abs(zz.x) > Ana.THLIM) || (Mathf.Abs(zz.z) > Ana.THLIM))
        {
            mov_mode = 2; bk_t = 0.1f;
        }
        else if (mode_yilana == 1 && saldiri_b)
        {
			mov_mode=3;
			return;
		}
		else if (!Ana.saldiri_var_b)
		{
		
		if (((mode_yilana==1)||(mode_yilana==2))){
			
            float oo = Vector3.Distance(Ana.aaaaBas.transform.position, pos);

			zz=pos;
			zz+=this.transform.TransformDirection(Vector3.forward * 0.1f);
			float ox=Vector3.Distance(Ana.aaaaBas.transform.position, zz);

			// A near or medium animal whose forward step would close in on Ana.aaaaBas stops
			// instead of moving toward it.
			if (ox<oo)
			{
				mov_mode=2;
                return;
			}
		}
		
		// After a collision, it walks at hiz_sinirli for 0.5 s.
		if (yavaslatma_b)
		{
			mov_mode=1;
			yavaslatma_c+=Time.deltaTime;
			if (yavaslatma_c>0.5f)
			{
				yavaslatma_b=false;
				yavaslatma_c=0;
			}
		}
		}
	}
	
	
	/// <summary>
	/// Moves the transform directly along its forward axis rather than through the Rigidbody. Modes
	/// 2 and 3 leave the position unchanged.
	/// </summary>
	void Mov()
	{
		switch (mov_mode)
		{
		    case 0:
            	Vector3 xx = (this.transform.position + this.transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime));
				this.transform.position = xx;
				
				break;
		
		
		 	case 1:
            	Vector3 yy = (this.transform.position + this.transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime));
				this.transform.position = yy;
				break;

			case 2:break;

            case 3:break;
		}
	}



    /// <summary>
    /// Freezes an off-screen animal: no gravity, a trigger collider, zero velocity and a sleeping
    /// body. don_b makes Update return early until the renderer is visible again.
    /// </summary>
    void Don()
    {
        this.gameObject.rigidbody.useGravity = false;
        this.cldr.isTrigger = true;

        this.rigidbody.velocity = new Vector3(0, 0, 0);
        this.rigidbody.angularVelocity = new Vector3(0, 0, 0);
        this.rigidbody.Sleep();

        don_b = true;
    }

    /// <summary>
    /// Reverses Don's collider and gravity changes. The velocity stays at the zero Don left.
    /// </summary>
    void DonCoz()
    {
        this.cldr.isTrigger = false;
        this.gameObject.rigidbody.useGravity = true;

        don_b = false;
    }


    /// <summary>
    /// Toggles the attack wish while within Ana.uzak_mesa minus 5 of Ana.aaaaBas. saldiri_t uses
    /// the int overload of Random.Range, so the waits are 2, 3 or 4 s.
    /// </summary>
    void Saldiri()
    {
        if (MesafeLim())
        {
            saldiri_c += Time.deltaTime;

            // While another attack is under way, the counter still grows, so a decision may come
            // on the first frame after that attack ends.
            if (Ana.saldiri_var_b)
            {
                return;
            }

            if (saldiri_c > saldiri_t)
            {
                saldiri_c = 0f;

                saldiri_t = Random.Range(2, 5);

                if (saldiri_b)
                {
                    // An attacking animal stops with chance 1 - courage, and a calm one starts
                    // with chance courage, so a high courage keeps it attacking.
                    float a = 1 - courage;
                    if (Ana.Sans(a))
                    {
                        saldiri_b = false;
                    }
                }
                else
                {
                    if (Ana.Sans(courage))
                    {
                        saldiri_b = true;
                    }
                }
            }
        }
        else
        {
            saldiri_b = false;
            saldiri_c = 0f;
            // Out of range, it resets so the first decision after coming back in range comes after
            // 1 s.
            saldiri_t = 1f;
        }
    }

    bool MesafeLim()
    {
        float a = Vector3.Distance(this.transform.position, Ana.aaaaBas.transform.position);
        float b = Ana.uzak_mesa - 5f;
        if (a < b)
        {
            return true;
        }

        return false;
    }

    float MesafeKac()
    {
        float a = Vector3.Distance(this.transform.position, Ana.aaaaBas.transform.position);
        return a;
    }


    /// <summary>
    /// Shows the health bar only for a visible animal that is not far away, then places the bar
    /// over the animal in a 1280x720 reference UI space.
    /// </summary>
    void EngBar()
    {
        if ((!rende.isVisible) || (mode_yilana == 3))
        {
            if (eng_sp != null)
            {
                NGUITools.SetActive(eng_sp.gameObject, false);
            }
            return;
        }
        else
        {
            if (eng_sp != null)
            NGUITools.SetActive(eng_sp.gameObject, true);
        }

        // Courage slider shows courage; the anger slider shows 2.6 - anger.
        ces_sp.GetComponent<UISlider>().value = (courage + Random.Range(0.0001f, 0.001f));
        kiz_sp.GetComponent<UISlider>().value = (2.6f - anger + Random.Range(0.0001f, 0.001f));

        // A point 2 units above the animal, turned into viewport coordinates from 0 to 1.
        Vector3 ccx = this.transform.position + this.transform.TransformDirection(Vector3.up * 2);
        Vector3 ccy = Ana.play_cam.WorldToViewportPoint(ccx);

        float h = Screen.height;
        float w = Screen.width;
        float eh = (h / w);
        const float ih = 0.5625f;

        // Keeps 720 as the height on wide screens and 1280 as the width on tall ones. For example,
        // 2560x1080 gives eh 0.421875 and oran 1.333, so w is about 1706.7 and h is 720. At
        // 1024x768, oran is 0.75, so h is 960 and w is 1280.
        float oran = ih / eh;

        if (eh <= ih)
        {
            w = 1280f * oran;
            h = 720f;
        }
        else
        {
            h = 720f * (1f / oran);
            w = 1280f;
        }

        // Shifts the range so viewport 0.5 maps to 0, the centre of the UI. The viewport z passes
        // through unchanged.
        ccy.x *= w;
        ccy.x -= w / 2;
        
        ccy.y *= h;
        ccy.y -= h / 2;
        eng_sp.transform.localPosition = ccy;
    }
	
	
	/// <summary>
	/// Picks the clip by priority: the hit reaction for 0.5 s, then death, the movement clips by
	/// mov_mode, and idle clips.
	/// </summary>
	void Anim()
    {
        if (hit_b)
        {
            hit_c += Time.deltaTime;
            if (hit_c > 0.5f)
            {
                hit_b = false;
            }
            else
            {
                if (!this.animation.IsPlaying(an9))
                {
                    this.animation.CrossFade(an9, 0.03f);
                }
                return;
            }
        }
        if (mode == 0)
        {
            if (!this.animation.IsPlaying(an4))
            {
                this.animation.CrossFade(an4, 0.03f);
            }
            else if (animation[an4].normalizedTime > 0.85f)
            {
                Ana.PuanAdd(100);
                Exp();
            }
            return;
        }
        else if (mode == 2)
        {
            if (mov_mode == 0)
            {
                if (!this.animation.IsPlaying(an3))
                {
                    this.animation.CrossFade(an3, 0.05f);
                }
            }
            else if (mov_mode == 1)
            {
                if (!this.animation.IsPlaying(an2))
                {
                    this.animation.CrossFade(an2, 0.05f);
                }
            }
            else if (mov_mode == 2)
            {
                if (!this.animation.IsPlaying(an1))
                {
                    this.animation.CrossFade(an1, 0.1f);
                }
            }
            else if (mov_mode == 3)
            {
                switch (saldiri_anim)
                {
                    case 0:
                        if (!this.animation.IsPlaying(an6))
                        {
                            // An attack starts only if no other is under way. It claims the shared
                            // attack state, sets the hit timer to anger and sets a 500-unit push
                            // forward, left or right by variant.
                            if (!Ana.saldiri_var_b)
                            {
                                Ana.saldiran_go = this.gameObject;
                                Ana.saldiri_var_b = true;
                                Ana.darbe_direk_b = true;
                                Ana.darbe_c = 0f;
                                Ana.darbe_t = anger;
                                Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.forward * 500f);
                                this.animation.CrossFade(an6, 0.1f);
                            }
                        }
                        else if (animation[an6].normalizedTime > 0.85f)
                        {
                            // The int overload returns 0, 1 or 2 for the next attack variant.
                            saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
                            UnityEngine.Debug.Log(saldiri_anim.ToString());
                        }
                        break;
                    case 1:
                        if (!this.animation.IsPlaying(an7))
                        {
                            if (!Ana.saldiri_var_b)
                            {
                                Ana.saldiran_go = this.gameObject;
                                Ana.saldiri_var_b = true;
                                Ana.darbe_direk_b = true;
                                Ana.darbe_c = 0f;
                                Ana.darbe_t = anger;
                                Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.left * 500f);
                                this.animation.CrossFade(an7, 0.1f);
                            }
                        }
                        else if (animation[an7].normalizedTime > 0.85f)
                        {
                            saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
                            UnityEngine.Debug.Log(saldiri_anim.ToString());
                        }
                        break;
                    case 2:
                        if (!this.animation.IsPlaying(an8))
                        {
                            if (!Ana.saldiri_var_b)
                            {
                                Ana.saldiran_go = this.gameObject;
                                Ana.saldiri_var_b = true;
                                Ana.darbe_direk_b = true;
                                Ana.darbe_c = 0f;
                                Ana.darbe_t = anger;
                                Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.right * 500f);
                                this.animation.CrossFade(an8, 0.1f);
                            }
                        }
                        else if (animation[an8].normalizedTime > 0.85f)
                        {
                            saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
                            UnityEngine.Debug.Log(saldiri_anim.ToString());
                        }
                        break;
                }
            }
        }
        else if (mode == 1) 
        {
            // The idle clip choice is made every frame, but a new clip starts only when neither
            // idle clip is playing, so a running clip finishes first.
            if (Ana.Sans(0.3f))
            {
                if ((!this.animation.IsPlaying(an0)) && (!this.animation.IsPlaying(an1)))
                {
                    this.animation.CrossFade(an1, 0.2f);
                }
            }
            else
            {
                if ((!this.animation.IsPlaying(an1)) && (!this.animation.IsPlaying(an0)))
                {
                    this.animation.CrossFade(an0, 0.2f);
                }
            }
        }
    }

	
	/// <summary>
	/// Keeps the body upright and damps its motion every frame. x is pitch and y is roll, each
	/// passed through Ana.Aci180, and a tilt past 60 degrees is nudged back by 3 degrees of roll or
	/// 0.5 degrees of pitch.
	/// </summary>
	void Duzeltme()
	{
		{
			float x, y;
			x=Ana.Aci180(transform.rotation.eulerAngles.x);
			y=Ana.Aci180(transform.rotation.eulerAngles.z);
			
                float z = 3;
                float m = 60;

			float f=.5f;
				if (y > 60)
				{
					transform.Rotate(0, 0, -z);
				}
				if (y < -60)
				{
					transform.Rotate(0, 0, z * 1);
				}
				
				if (x > 60)
				{
					transform.Rotate(-(f), 0, 0);
				}
				if (x < -60)
				{
					transform.Rotate((f / 1), 0, 0);
				}
			
			// When idle, a large tilt is undone by a full 60 degrees and rotation is frozen. Other
			// modes leave the physics free to rotate.
			if (mode==1)
			{

				if (y > m)
				{
					transform.Rotate(0, 0, -m);
				}
				if (y < -m)
				{
					transform.Rotate(0, 0, m);
				}


				if (x > m)
				{
					transform.Rotate(-m, 0, 0);
				}
				if (x < -m)
				{
					transform.Rotate(m, 0, 0);
				}
				
				this.rigidbody.freezeRotation=true;
			}
			else
			{
				this.rigidbody.freezeRotation=false;
			}
		}
		
		if (mode==0)
		{
			this.rigidbody.velocity=new Vector3(0, this.rigidbody.velocity.y*0.98f, 0);
		}
		
		this.rigidbody.angularVelocity*=0.97f;

        // Upward speed is halved each frame while other components lose 2%. This keeps bounces
        // low.
        if (this.rigidbody.velocity.y>0)
		{
			this.rigidbody.velocity=new Vector3(this.rigidbody.velocity.x*0.98f, this.rigidbody.velocity.y*0.50f, this.rigidbody.velocity.z*0.98f);
		}
		else
		{
			this.rigidbody.velocity=new Vector3(this.rigidbody.velocity.x*0.98f, this.rigidbody.velocity.y*0.98f, this.rigidbody.velocity.z*0.98f);
		}
		
		// More than 1.3 units above Ana.TerH, vertical speed grows 1.5 times per frame. For
		// example, -2 becomes -1.96 after damping and then -2.94.
		if (transform.position.y-Ana.TerH(transform.position.x, transform.position.z)>1.3f)
		{
			this.rigidbody.velocity=new Vector3(this.rigidbody.velocity.x*1f, this.rigidbody.velocity.y*1.5f, this.rigidbody.velocity.z*1f);
		}
	}
	
	void OnCollisionEnter(Collision co)
	{
        // Names starting with T are ignored before the prefix test.
        if (co.collider.name[0] == 'T')
                {
                    return;
                }
        string pp = co.collider.name + "12345";
        pp = pp.Substring(0, 4);
        if (pp == "kaya")
        {
            carpma = true;
        }
        else if (pp == "agac")
        {
            carpma = true;
        }

        else if ((pp == "odun") || (pp == "muce") ||(pp=="mant"))
        {
            // Against these objects it either only slows down or, depending on Ana.Sans(0.6f),
            // also counts as a collision that RotKontrol turns away from.
            if (Ana.Sans(0.6f))
            {
                carpzip = true;
                yavaslatma_b = true;
            }
            else
            {
                carpma = true;
            }
        }
        // Every collision also starts the 0.5 s slow walk in MovCtrl.
        if (carpma)
        {
            yavaslatma_b = true;
        }
	}
	
	void OnTriggerEnter(Collider co)
	{
        // Uses the collider's string form rather than its name, padded so the five-character cut
        // cannot throw.
        string cosa = co + "12345";
        cosa = cosa.Substring(0, 5);

        if (cosa == "czehi")
        {

            if (mode != 0)
            {
                Ana.PuanAddZehir(10);
                Ana.gorev_c++;
            }

            // Poison kills at once; an already dead animal is not counted again.
            this.mode = 0;

            if (Ana.gorev_c >= Ana.gorev_h)
            {
                Ana.LevelOk();
            }

            return;
        }

        switch (cosa)
        {
            case "aaaaB":
                // Damage and points depend on Ana.m_aaaa. For example, with 2 a living animal gets
                // 20 points here plus 10 in SnakeBite, and eng drops from 1 to 0.8.
                if (Ana.m_aaaa == 100)
                {
                    if (mode != 0) Ana.PuanAdd(10);
                    SnakeBite(0.1f);
                    Debug.Log("carptinvurus!!!!!!!!!!");
                    if (!Ana.bloodEff_ps.isPlaying)
                    {
                        Ana.bloodEff_ps.Play();
                    }

                }
                else if (Ana.m_aaaa == 2)
                {
                    if (mode != 0) Ana.PuanAdd(20);
                    SnakeBite(0.2f);
                    Debug.Log("carptinilk!!!!!!!!!!");
                    if (!Ana.bloodEff_ps.isPlaying)
                    {
                        Ana.bloodEff_ps.Play();
                    }
                }

                break;
            case "Terra":
                break;
        }
    }

	
	/// <summary>
	/// Lowers eng by a and awards 10 points. At 0 it sets mode 0, which makes Anim play death, and
	/// counts one kill toward Ana.gorev_h. At 0.2 per bite, about five bites kill a fresh animal.
	/// </summary>
	void SnakeBite(float a)
	{
		
		if (mode==0)
		{
			return;
		}
		
		eng-=a;
		
		if (mode!=0)
		{
			Ana.PuanAdd(10);
		}
		
		if (eng<=0)
		{
			eng=0;
			mode=0;
			
			Ana.gorev_c++;
			if (Ana.gorev_c>=Ana.gorev_h)
			{
				Ana.LevelOk();
			}
		}
		
		// The energy slider fills as energy drops: 1 - eng.
		eng_sp.GetComponent<UISlider>().value=1-eng;

        if (mode != 0)
        {
            // The hit reaction plays only for an animal still alive after the bite.
            hit_b = true;
            hit_c = 0f;
        }
	}
	
	/// <summary>
	/// Takes the animal out of play: Update stops, animations stop, the object is moved far away,
	/// the collider is disabled, the body sleeps and the bar is hidden.
	/// </summary>
	void Exp()
	{
		expimp=false;
		animation.Stop();
        this.gameObject.transform.position = new Vector3(0, 1234567, 0);
        this.gameObject.rigidbody.useGravity = false;
        this.cldr.isTrigger = true;
        this.cldr.enabled = false;


        this.rigidbody.velocity = new Vector3(0, 0, 0);
        this.rigidbody.angularVelocity = new Vector3(0, 0, 0);
        this.rigidbody.Sleep();
        if (eng_sp != null)
        NGUITools.SetActive(eng_sp.gameObject, false);
        
	}
	
	/// <summary>
	/// Sets up the animal for one entry. renk_zorluk / 1000 indexes Ana.levs and the remainder
	/// indexes avlar. For example, 2015 gives j=2 and k=15, and slot k%100 + 1 = 16 picks the _16
	/// sprites.
	/// </summary>
	void Imp(uint renk_zorluk)
	{
        uint j = renk_zorluk / 1000;
        uint k = renk_zorluk % 1000;

        switch (k%100 + 1)
        {
            case 1:
		eng_sp =Ana.sprite_en_01;
		ces_sp=Ana.cesaret_01;
		kiz_sp=Ana.kizginlik_01;
		break;
		
            case 2:
		eng_sp =Ana.sprite_en_02;
		ces_sp=Ana.cesaret_02;
		kiz_sp=Ana.kizginlik_02;
		break;
		
            case 3:
		eng_sp =Ana.sprite_en_03;
		ces_sp=Ana.cesaret_03;
		kiz_sp=Ana.kizginlik_03;
		break;
		
            case 4:
		eng_sp =Ana.sprite_en_04;
		ces_sp=Ana.cesaret_04;
		kiz_sp=Ana.kizginlik_04;
		break;
		
            case 5:
		eng_sp =Ana.sprite_en_05;
		ces_sp=Ana.cesaret_05;
		kiz_sp=Ana.kizginlik_05;
		break;
		
            case 6:
		eng_sp =Ana.sprite_en_06;
		ces_sp=Ana.cesaret_06;
		kiz_sp=Ana.kizginlik_06;
		break;
		
            case 7:
		eng_sp =Ana.sprite_en_07;
		ces_sp=Ana.cesaret_07;
		kiz_sp=Ana.kizginlik_07;
		break;
		
            case 8:
		eng_sp =Ana.sprite_en_08;
		ces_sp=Ana.cesaret_08;
		kiz_sp=Ana.kizginlik_08;
		break;
		
            case 9:
		eng_sp =Ana.sprite_en_09;
		ces_sp=Ana.cesaret_09;
		kiz_sp=Ana.kizginlik_09;
		break;
		
            case 10:
		eng_sp =Ana.sprite_en_10;
		ces_sp=Ana.cesaret_10;
		kiz_sp=Ana.kizginlik_10;
		break;
		
            case 11:
		eng_sp =Ana.sprite_en_11;
		ces_sp=Ana.cesaret_11;
		kiz_sp=Ana.kizginlik_11;
		break;
		
            case 12:
		eng_sp =Ana.sprite_en_12;
		ces_sp=Ana.cesaret_12;
		kiz_sp=Ana.kizginlik_12;
		break;
		
            case 13:
		eng_sp =Ana.sprite_en_13;
		ces_sp=Ana.cesaret_13;
		kiz_sp=Ana.kizginlik_13;
		break;
		
            case 14:
		eng_sp =Ana.sprite_en_14;
		ces_sp=Ana.cesaret_14;
		kiz_sp=Ana.kizginlik_14;
		break;
		
            case 15:
		eng_sp =Ana.sprite_en_15;
		ces_sp=Ana.cesaret_15;
		kiz_sp=Ana.kizginlik_15;
		break;
		
            case 16:
		eng_sp =Ana.sprite_en_16;
		ces_sp=Ana.cesaret_16;
		kiz_sp=Ana.kizginlik_16;
		break;
		
            case 17:
		eng_sp =Ana.sprite_en_17;
		ces_sp=Ana.cesaret_17;
		kiz_sp=Ana.kizginlik_17;
		break;
		
            case 18:
		eng_sp =Ana.sprite_en_18;
		ces_sp=Ana.cesaret_18;
		kiz_sp=Ana.kizginlik_18;
		break;
		
            case 19:
		eng_sp =Ana.sprite_en_19;
		ces_sp=Ana.cesaret_19;
		kiz_sp=Ana.kizginlik_19;
		break;
		
            case 20:
		eng_sp =Ana.sprite_en_20;
		ces_sp=Ana.cesaret_20;
		kiz_sp=Ana.kizginlik_20;
		break;
        }
		
		// Resets the energy, the collider and physics, the flags and the mode to moving, so a used
		// object can be set up again.
		eng=1f;
        eng_sp.GetComponent<UISlider>().value = 0;
        
        rende.material.mainTexture = tx[Ana.levs[j].avlar[k].renk];
		
		cldr.enabled = true;
		cldr.isTrigger = false;
        this.gameObject.rigidbody.useGravity = true;
        expimp = true;
        carpma = false;
        don_b = false;
		mode=2;
		hiz_sinirli=1f;
        idle_o=0.8f;
			idle_min_t=0.5f;
			idle_max_t=1f;
			
			hiz_t=1;
		
			mov_mode=0;


        // Each tuning value uses q = (Ana.man_zorluk + 0.5) times the entry's factor, capped at 1.
        // A higher q means shorter waits and faster, wider moves.
        float f = Ana.man_zorluk + 0.5f;

		float p = Ana.levs[j].avlar[k].hiz_p;
        	float q = f*p;
        		if (q>1f){q=1f;}
        
        	// q=1 gives speed re-rolls every 0.5 to 2 s; q=0 gives every 2.5 to 10 s.
        	hiz_min_t=0.5f+2*(1-q);
        	hiz_max_t=hiz_min_t*4;
        
        p = Ana.levs[j].avlar[k].hiz_v;
        	q = f * p;
        		if (q>1f){q=1f;}
        		
        	// For example, q=0.5 gives speeds from 0.75 to 1.125 times Ana.speedrun.
        	hiz_min=(0.4f+0.7f*q)*Ana.speedrun;
        	hiz_max=hiz_min*1.5f;
        	hiz=Ana.speedrun;
        	
        p = Ana.levs[j].avlar[k].rot_p;
        	q = f*p;
        		if (q>1f){q=1f;}
        	
        	// q=1 gives free turns every 0.1 to 0.3 s; q=0 gives every 1.7 to 5.1 s.
        	rot_min_t=0.1f +(1.6f*(1-q));
        	rot_max_t=rot_min_t*3;
        	
        	rot_t=1;
        
        p = Ana.levs[j].avlar[k].rot_t;
        	q = f*p;
        	if (q>1f){q=1f;}
        	
        	roty_sertlik = 0.1f+(1.9f*(1-q));
        	roty_sertlik*=0.1f;
        
        p = Ana.levs[j].avlar[k].rot_y;
        	q = f*p;
        	if (q>1f){q=1f;}
        	
        	// q=1 gives free turns of 22 to 88 degrees; q=0 gives 5 to 20.
        	roty_genis_min = 5 + (17 * (q));
        	roty_genis_max = roty_genis_min*4;
        
        p = Ana.levs[j].avlar[k].rot_o;
        	// Uses the entry's factor directly, with no difficulty scaling or cap.
        	rot_denge_o = 0.1f+(0.8f*(1-p));

        this.transform.rotation = Quaternion.Euler(Vector3.zero);
        // Starts the animal upright with a downward speed of 20.
        this.rigidbody.velocity = new Vector3(this.rigidbody.velocity.x, -20, this.rigidbody.velocity.z);

        anger = 0.7f + ((1 - Ana.levs[j].avlar[k].ekA) * 2f);
        // max 2.0, diger 1.4 
        courage = Ana.levs[j].avlar[k].ekB;

        ces_sp.GetComponent<UISlider>().value = courage;
        kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
        // Mass follows the x scale, replacing the 100 set in Start.
        rb.mass = 0.5f * this.transform.lossyScale.x;
    }
}
