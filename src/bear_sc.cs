/*
 * Drives one animated rigidbody creature frame by frame, sharing its state with the rest of the
 * game through the static Ana fields (attack claim, prey, fall, score, UI sprites). Update skips
 * all work until Ana.game_b is set and while expimp is false. It freezes the body while off-screen
 * and, in living modes, sorts the distance to Ana.yilannokta into a band, then picks idle or
 * moving, turning, movement, animation and sound. Turning runs in two phases: RotKontrol or
 * RotSerbest post a target through a RotEmirVer* method, Rot applies it over later frames, and the
 * bk timer holds back new decisions. Imp sets up or resets the creature from Ana.levs data. Mode 0
 * plays the death clip, scores, and Exp then hides the creature until Imp runs again.
 */
using UnityEngine;

public class bear_sc : MonoBehaviour 
{
	/// <summary>
	/// Also the look-ahead distance of the water probe in RotKontrol.
	/// </summary>
	private const float LIM_SU        = 7f     ;	// Agac icin limitlere suruklenme siniri              
	private const float LIM_SU_RED    = 7f     ;	// Red, kaya icin limitlere suruklenme siniri              
	private const float LIM_SINIR     = 9f     ;	// Red, kaya ileri bakip hareket etme sinirlari
	/// <summary>
	/// Length of the forward raycast in RotKontrol; only hits whose name does not start with "agac"
	/// cause a turn.
	/// </summary>
	private const float AGAC_MESAFE   = 5f     ;	// Agacdan bakinca karsiligi gorme mesafesi

	// COM
	private bool  rot_sureci_b     ;	// Rotasyon baslayip bitmedi
	/// <summary>
	/// Pending turn order. Every RotEmirVer* sets it and clears rot_sureci_b, so a new order
	/// replaces a turn in progress, and Rot starts it on its next call.
	/// </summary>
	private bool  rot_emir_b       ;
	private float rot_nihai_y      ;	// Istenilen nihai rotasyon
	private float rot_hedef_t      ;	// Ista vakitte tamamlanmasi iin 
	private float rot_dy           ;	// Frame icinde rota degeri 
	private float rot_top_y        ;	// Baslangicta bu frame yapilan rotasyon degeri 

	/// <summary>
	/// 0 walks at hiz, 1 walks at hiz_sinirli, 2 stands, 3 advances at twice hiz_sinirli toward
	/// Ana.aaaaBas. MovCtrl recomputes it every moving frame, and Mov and Anim read it.
	/// </summary>
	private int   mov_mode            ;
	/// <summary>
	/// Value passed to Ana.Sans when deciding to stay in or enter idle. IdleCtrl swaps in 0.95 when
	/// mode_yilana is 3.
	/// </summary>
	private float idle_o              ;
	private float idle_min_t          ;
	private float idle_max_t          ;
	private float idle_t              ;
	private float idle_c              ;

	/// <summary>
	/// Forward speed, in units per second, for mov_mode 0. Imp starts it at Ana.speedrun and
	/// IdleCtrl re-rolls it in [hiz_min, hiz_max) every hiz_t seconds.
	/// </summary>
	private float hiz                 ;
	private float hiz_c               ;
	private float hiz_t               ;
	private float hiz_min             ;     
	private float hiz_max             ;     	
	private float hiz_min_t           ;     
	private float hiz_max_t           ;     	
	/// <summary>
	/// Speed while slowed after a collision; the attack approach doubles it. Imp sets it to 1.
	/// </summary>
	private float hiz_sinirli         ;    

	/// <summary>
	/// Seconds between free turns in RotSerbest. The border case sets it to 3 and the water case
	/// multiplies it by 5, until RotSerbest re-rolls it.
	/// </summary>
	private float rot_t               ;
	private float rot_c               ;
	private float rot_min_t           ;     
	private float rot_max_t           ;     	
	/// <summary>
	/// Value passed to Ana.Sans to decide whether a free turn is mirrored to the other side.
	/// </summary>
	private float rot_denge_o         ;     	
	/// <summary>
	/// Duration scale for free turns: RotSerbest turns over roty_sertlik * 10 seconds.
	/// </summary>
	private float roty_sertlik        ;
	private float roty_genis_min      ;     	
	private float roty_genis_max      ;     	
	
	private Renderer rende            ;
	/// <summary>
	/// True while the creature is active. Exp clears it and Imp sets it, so Update does nothing in
	/// between.
	/// </summary>
	public  bool     expimp           ;

	private float bk_c   ;
	private float bk_t   ;
	/// <summary>
	/// While bk is set, RotKontrol only counts bk_c up to bk_t and makes no new decision, so a
	/// posted turn can run before it is replaced.
	/// </summary>
	private bool  bk     ;

	public Rigidbody      rb        ;
	public Texture[]      tx        ;
	
	
	private Collider      cldr;
	private int              mode_yilana;
	/// <summary>
	/// Position cached at the start of each Update. RotKontrol and MovCtrl use it as the origin of
	/// their forward probes.
	/// </summary>
	private Vector3     pos;
	/// <summary>
	/// Set by Don while the body is frozen off-screen. Update then only waits for DonCoz.
	/// </summary>
	private bool  don_b;
	
	/// <summary>
	/// 0 dead, 1 idle, 2 moving. Anim, Au and Duzeltme branch on it, and Update runs the AI only
	/// when it is nonzero.
	/// </summary>
	private int       mode;
	/// <summary>
	/// Set in OnCollisionEnter by bodies whose name starts with "kaya" or "agac"; RotKontrol
	/// consumes it with one turn.
	/// </summary>
	private bool            carpma;
	/// <summary>
	/// Seconds spent off-screen, compared against Ana.donma_t.
	/// </summary>
	private float   c_don;
	
	/// <summary>
	/// After a collision, MovCtrl uses mov_mode 1 until yavaslatma_c passes 0.5 seconds.
	/// </summary>
	private bool yavaslatma_b;
	private float yavaslatma_c;
	private bool carpzip;

	public bool sleep;
	
	private AudioSource as_1;
	private AudioSource as_2;
	private float   c_au;
	private float   t_au;

	/// <summary>
	/// Animation clip names. Pairs an0/an1, an2/an3 and an4/an5 each name the same clip.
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

	private bool  saldiri_b;
	private bool  hit_b;
	private float saldiri_c;
	private float saldiri_t;
	private float hit_c;
	/// <summary>
	/// Attack clip for the next strike: 0 bite (an6), 1 right claws (an7), 2 left claws (an8).
	/// </summary>
	private int   saldiri_anim;

	private	UISprite eng_sp;
	
	private	UISprite ces_sp;
	private UISprite kiz_sp;
	
	/// <summary>
	/// Energy, which Imp sets to 1 and SnakeBite drains to 0; at 0 the mode becomes 0.
	/// </summary>
	private float eng;
	/// <summary>
	/// Imp derives it from ekA. It is copied into Ana.darbe_t on each strike and drives the second
	/// slider as 2.6 - anger.
	/// </summary>
	private float anger;
	/// <summary>
	/// Probability handed to Ana.Sans for starting an attack; 1 - courage is the chance of giving
	/// one up.
	/// </summary>
	private float courage;
	
	private ParticleSystem patla_ps;
	
	private bool prey_b;
	/// <summary>
	/// Armed once when the fall starts in Prey; OnCollisionEnter uses it to play the impact sound
	/// and particles a single time.
	/// </summary>
	private bool tekseferPatla_b;

	// bear_sc Start
	void Start () 
	{
		// Start only caches components and clip speeds; gameplay values stay unset until Imp runs.
		// The object needs at least two AudioSources and one ParticleSystem in its children, or
		// the array reads below throw.
		expimp = true;

		rende = (Renderer)this.gameObject.GetComponentInChildren(typeof(Renderer));
		rb = (Rigidbody)this.gameObject.GetComponent("Rigidbody");
		// Temporary mass; Imp replaces it with 0.5 times the x scale.
		rb.mass = 100f;
		cldr = (Collider)this.gameObject.GetComponentInChildren(typeof(Collider));
		pos  = this.transform.position;

		AudioSource[] au_arr = this.gameObject.GetComponents<AudioSource>();
		as_1 = au_arr[0];
		as_2 = au_arr[1];

		ParticleSystem[] ps_arr = this.gameObject.GetComponentsInChildren<ParticleSystem>();
		patla_ps = ps_arr[0];

		an0 = "idle4Legs";
		an1 = "idle4Legs";
		an2 = "walk";
		an3 = "walk";
		an4 = "4LegsDeath";
		an5 = "4LegsDeath";
		an6 = "4LegsBiteAttack";
		an7 = "4LegsClawsAttackR";
		an8 = "4LegsClawsAttackL";
		an9 = "4LegsGetHit";
		// Speed is set per AnimationState, and both names of a pair share one state. So the later
		// line wins: "walk" runs at 1, not 0.5.
		animation[ an0 ].speed = 0.9f;
		animation[ an1 ].speed = 0.9f;
		animation[ an2 ].speed = 0.5f;
		animation[ an3 ].speed = 1f;
		animation[ an4 ].speed = 0.9f;
		animation[ an5 ].speed = 0.9f;
		animation[ an6 ].speed = 3f;
		animation[ an7 ].speed = 3f;
		animation[ an8 ].speed = 3f;
		animation[ an9 ].speed = 0.5f;
	}
	
	// bear_sc Update is called once per frame
	void Update () 
	{
		// Nothing moves, animates or sounds until the game flag is up.
		if ( !Ana.game_b ) { return; }
		
		if ( !expimp ) { return; }

		// Runs before the freeze check, so the bars are hidden as soon as the creature leaves the
		// screen.
		EngBar();

		// While frozen, the body thaws when seen again or when dead, and skips the rest of the
		// frame. Normal logic resumes next frame.
		if ( don_b )
		{
			if ( rende.isVisible )       { DonCoz     ();    }
			if ( mode == 0 )          { DonCoz     ();    }

			return;
		}

		if ( !rende.isVisible ) 
		{
			// Off-screen and within 0.7 of the height Ana.TerH gives for this spot: in bands 0 or
			// 3 the timer jumps to 10, so the body freezes at once unless Ana.donma_t is 10 or
			// more. More than 0.7 up, the timer resets each frame, so a body in the air never
			// freezes. In bands 1 and 2 the timer keeps counting from its last value.
			if ( this.transform.position.y - Ana.TerH( this.transform.position.x , this.transform.position.z ) < 0.7f )
			{
				if ( mode_yilana == 0 || mode_yilana == 3 )
				{
					c_don = 10;
				}
			} else
			{
				c_don = 0;
			}

			c_don += Time.deltaTime;
			if ( c_don > Ana.donma_t )   { c_don = 0f; Don(); return; }
		}

		pos  = this.transform.position;

		Duzeltme();
		
		// The order matters. Yilana refreshes mode_yilana for everything after it. Prey may force
		// mode 1 or 0 before the mode 2 test. Each controller (RotKontrol, MovCtrl) runs before
		// the step that applies its result (Rot, Mov) in the same frame.
		if ( mode != 0 )
		{
			Yilana     ();
			IdleCtrl   ();
			Prey       ();

			if ( mode == 2 )
			{
				RotKontrol ();
				Rot        ();

				MovCtrl    ();
				Mov        ();
			}
		}

		// Runs in every mode, so the death clip and the sound shutdown still happen at mode 0.
		Anim       ();

		Au         ();

		// Checked again because Anim may have called Exp this frame. In that case the carried body
		// is not snapped back under Ana.kartal_ayak_go.
		if ( expimp )
		{
			Prey2();
		}
	}
	
	/// <summary>
	/// Runs only while mode is nonzero, so the death branch below fires on the first frame and
	/// never again.
	/// </summary>
	void Prey () 
	{
		// Yem
		if ( Ana.prey_go == this.gameObject )
		{
			// As the chosen prey, a living creature is held in idle every frame, and prey_b makes
			// Anim freeze its pose.
			if ( mode != 0 )
			{
				mode = 1;
			}
			prey_b = true;
		} else
		{
			prey_b = false;

			// Olum
			if ( Ana.preyToDie_go == this.gameObject )
			{
				mode = 0;
				// The spin and the armed impact effect happen only while no fall is active yet.
				// The fall flag and its counter are then set or reset on this frame.
				if ( !Ana.dusus_b )
				{
					tekseferPatla_b = true;
					// Random spin of 100 to 1000 on x and z, plus a small downward speed that
					// keeps the horizontal motion.
					rigidbody.angularVelocity = new Vector3( Random.Range( 100f, 1000f ) , 0 , Random.Range( 100f, 1000f ) );
					rigidbody.velocity        = new Vector3( rigidbody.velocity.x , -0.1f , rigidbody.velocity.z );
				}
				Ana.dusus_b     = true;
				Ana.dusus_to_c  = 0f;
			}
		}

	}
	
	void Prey2 () 
	{
		// Yem
		if ( Ana.prey_go == this.gameObject )
		{
			// Hangs the body under Ana.kartal_ayak_go, lowered by 1.3 times its own world y scale.
			// This runs after Anim and in any mode while it is the prey.
			this.transform.position = new Vector3( Ana.kartal_ayak_go.transform.position.x , Ana.kartal_ayak_go.transform.position.y - ( this.transform.lossyScale.y * 1.3f ) , Ana.kartal_ayak_go.transform.position.z );
		} 
	}
	
	// Yilana
	void Yilana () 
	{
		// Mesafeyi ogren
		Vector3 vt  = this.transform.position;
		// Measured from a point 0.1 ahead of the body, not from its centre.
		vt += this.transform.TransformDirection( Vector3.forward * 0.1f );
		
		float Y_ms = Vector3.Distance( vt , Ana.yilannokta.transform.position );
		
		if ( Y_ms < Ana.yakin_mesa ) 
		{
		}
		
		// Within 4 units it claims Ana.saldiran_go unless an attack is already running. Moving
		// away clears zebra_var only for the claimant, so another creature's claim is left alone.
		if ( Y_ms < 4 )
		{
			if ( !Ana.saldiri_var_b )
			{
				Ana.saldiran_go = this.gameObject;
				Ana.zebra_var = true;
			}
		} else 
		{
			if ( Ana.saldiran_go == this.gameObject )
			{
				Ana.zebra_var = false;
			}
		}

		// Tested in order, so yakin_mesa wins over kova_mesa. A distance between kova_mesa and
		// uzak_mesa, inclusive, falls to band 0. Band 1 also zeroes bk_t, which ends any running
		// block on the next RotKontrol frame.
		if ( Y_ms < Ana.yakin_mesa )                 { mode_yilana = 1;     bk_t = 0;      }
		else if ( Y_ms < Ana.kova_mesa )             { mode_yilana = 2;    }
		else if ( Y_ms > Ana.uzak_mesa )      { mode_yilana = 3; }
		else                                            { mode_yilana = 0; }
	}
	
	// bear_sc sesleri
	void Au()	
	{
		// Dead creatures are silent, and the timer is not advanced.
		if ( mode == 0 )
		{
			if ( as_1.isPlaying ) { as_1.Stop(); }
			if ( as_2.isPlaying ) { as_2.Stop(); }
			return;
		}
	
		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
	
		// Every t_au seconds the band picks one source: band 2 plays as_1, band 1 plays as_2, and
		// bands 0 and 3 stop both. At most one source plays after a switch.
		c_au += Time.deltaTime;
		if ( c_au > t_au )
		{
			c_au = 0f;
			int au = 0;
			if ( mode_yilana == 0 )
			{
				au = 0;
			} else if ( mode_yilana == 1 )
			{
				au = 2;
			} else if ( mode_yilana == 2 )
			{
				au = 1;
			} else if ( mode_yilana == 3 )
			{
				au = 0;
			}
		
	
			switch ( au )
			{
			case 0:
				if ( as_1.isPlaying ) { as_1.Stop(); }
				if ( as_2.isPlaying ) { as_2.Stop(); }
				t_au = Random.Range( 0.5f , 1f );
				break;
			case 1:
				t_au = Random.Range( 0.5f , 1.5f );
				if ( as_2.isPlaying ) { as_2.Stop(); }
				if ( !as_1.isPlaying ) { as_1.Play(); }
				break;
			case 2:
				t_au = Random.Range( 0.3f , 0.9f );
				if ( as_1.isPlaying ) { as_1.Stop(); }
				if ( !as_2.isPlaying ) { as_2.Play(); }
				break;
			}
		}
	}
		
	// Rotasyon Kontrol
	void RotKontrol () 
	{
		// The hold lasts bk_t seconds after the last order. Clearing bk resets bk_c so the next
		// hold starts from zero.
		if ( bk )
		{	bk_c += Time.deltaTime;
			if ( bk_c > bk_t ) 
			{ 
				bk_c = 0;
				bk = false;	
			}
			return;
		}
		
		// KARAKOL BIR DUVARA CARPIYORSA
		bool sinir_disi    = false;
		// Outside ±Ana.TH on x or z, this branch wins over every other turn reason.
		if ( Mathf.Abs( this.transform.position.x ) > Ana.TH ) { sinir_disi = true; }
		if ( Mathf.Abs( this.transform.position.z ) > Ana.TH ) { sinir_disi = true; }
		
		if ( sinir_disi ) 
		{
			rot_t = 3f;
			int ch = 0;
			// The turn start is random, then the bear steps 30° at a time, aci_bu to 11 times, until a
			// point 9 units ahead is inside Ana.TH. After 11 tries it keeps its last heading. The
			// Rotate calls turn the live transform, so it is turned back before RotEmirVerEuler.
			float aci = Random.Range( 10 , 320 );
			Transform tr = this.transform;
			Quaternion ilk_rot = tr.rotation;
			
			tr.Rotate( 0f , aci , 0f );
	
			while ( true )
			{
				Vector3 vt  = pos;
				vt += tr.TransformDirection( Vector3.forward * 9f );
				if ( Mathf.Abs( vt.z ) > Ana.TH || Mathf.Abs( vt.x ) > Ana.TH )
				{
					if ( ch < 11 )
					{
						tr.Rotate( 0f , 30f , 0f );
						ch++;
						continue;
					}
				}
				break;
			}
			
			// The probe rotations were made on the live transform. The rotation is restored before
			// RotEmirVerEuler so that it measures the turn from the real heading.
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler( yeni_y , 0.3f );
			bk = true; bk_c = 0; bk_t = 2;
			return;
		}

		// EMIR ILE KARAKOL RADARI KARSIYA BAKIYORSA
		bool radar       = false;
		bool su    = false;
		
		// Bands 1 and 2 count as near the player.
		if ( mode_yilana == 1 || mode_yilana == 2 )
		{
			radar = true;
		}
	
		// An attack switches off the near-player steering and drops any pending collision turn.
		if ( saldiri_b )
		{
			radar    = false;
			carpma   = false;
		} 
	
		// Looks LIM_SU ahead. Ana.TerHLimitsiz gives the height compared with Ana.su_y.
		Vector3 vtd = pos + this.transform.TransformDirection( Vector3.forward * LIM_SU );
		float Y_su = Ana.TerHLimitsiz( vtd.x , vtd.z );
		
		if ( Y_su < Ana.su_y )
		{
			su = true;
		}
		
		// KARAKOL SUYA YAKLASIYORSA
		if ( su )
		{
			// Each water turn lengthens the current free-turn interval fivefold, for example 1 to
			// 5 to 25 seconds, until RotSerbest re-rolls it.
			rot_t *= 5f;
			int ch = 0;
			float aci = Random.Range( 10 , 320 );
			Transform tr = this.transform;
			Quaternion ilk_rot = tr.rotation;
			
			tr.Rotate( 0f , aci , 0f );
	
			while ( true )
			{
				Vector3 vt  = pos;
				vt += tr.TransformDirection( Vector3.forward * LIM_SU );
				float Y_ted = Ana.TerHLimitsiz( vt.x , vt.z );
				// Keeps a 0.1 margin above Ana.su_y, and gives up after 11 steps of 30°, as the
				// border search does.
				if ( Y_ted < Ana.su_y + 0.1f && ch < 11 )
				{
					tr.Rotate( 0f , 30f , 0f );
					ch++;
					continue;
				}
				break;
			}
			
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler( yeni_y , 0.3f );
			bk = true; bk_c = 0; bk_t = 2;
			return;
		}
		
		// A collision far from the player gives a near about-turn of 150 to 210°, relative, over
		// 0.3 seconds.
		if ( !radar && carpma )
		{
			carpma = false;
			// KARAKOL YAVAS HAREKET EDIYORSA "Za"
			float aci = Random.Range( 150f , 210f );
			RotEmirVerSagaSola( aci , 0.3f );
			bk = true; bk_c = 0; bk_t = 0.4f;
			return;
		}
		// A collision near the player aims at the overlap of the player's heading ±75° and this
		// body's back ±80°. If they do not overlap, it picks anywhere in the back range. For
		// example, own heading 0 and normalised player heading 170 give 95..245 and 100..260, so
		// it rolls in 100..245.
		if (  radar && carpma )
		{
			carpma = false;
			// KARAKOL RADAR ARASINDA GIDIYORSA
			float roy = Ana.aaaaBas.transform.rotation.eulerAngles.y;
			// the player's heading within 180 degrees of our back, so neither range wraps at ±180
			roy = Ana.Aci180(roy - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
			float roy_sag = roy + 75;
			float roy_sol = roy - 75;
			float roy_x1,roy_x2;
			if ( roy_sol < roy_sag ) { roy_x1 = roy_sol; roy_x2 = roy_sag; }
			else { roy_x1 = roy_sag; roy_x2 = roy_sol; }
			
			roy = this.transform.rotation.eulerAngles.y;
			roy_sag = roy + 180 + 80;
			roy_sol = roy + 180 - 80;
			float roy_y1,roy_y2;
			if ( roy_sol < roy_sag ) { roy_y1 = roy_sol; roy_y2 = roy_sag; }
			else { roy_y1 = roy_sag; roy_y2 = roy_sol; }
			
			
			float roy_z1,roy_z2;
			if ( roy_x1 < roy_y1 ) { roy_z1 = roy_y1; }
			else { roy_z1 = roy_x1; }
			
			if ( roy_x2 < roy_y2 ) { roy_z2 = roy_x2; }
			else { roy_z2 = roy_y2; }
			
			float roy_sonuc;
	        if ( roy_z1 < roy_z2 ) 
			{
				roy_sonuc = Random.Range( roy_z1 , roy_z2 );
			} else 
			{
				roy_sonuc = Random.Range( roy_y1 , roy_y2 );
			}
	        
			RotEmirVerEuler( roy_sonuc , 0.3f );
			bk = true; bk_c = 0; bk_t = 1f;
			return;
		}
		
		// Reached only when no border, water or collision turn was posted this frame.
		Saldiri();

		if ( saldiri_b )
		{
			// When close and facing within 90° of the player's heading, it turns 120 to 155° away
			// to the same side as the difference, instead of turning to face the target.
			if ( mode_yilana == 1 )
			{
				float aci_bu = this.transform.rotation.eulerAngles.y;
				float aci_bas = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float fark = Ana.Aci180 ( aci_bu ) - Ana.Aci180 ( aci_bas );
				fark = Ana.Aci180 ( fark );
				if ( Mathf.Abs( fark ) < 90 )
				{
					fark = Mathf.Sign ( fark ) * Random.Range( 120f , 155f );
					RotEmirVerSagaSola( fark , 0.4f );
					bk = true; bk_c = 0; bk_t = 0.45f;
					return;
				}
			}
			// The -0f offsets add nothing, so this aims from the body's position straight at
			// Ana.yilannokta.
			Vector3 v0 = Ana.yilannokta.transform.position;
			v0 += Ana.yilannokta.transform.TransformDirection( Vector3.forward * -0f );
			
			Vector3 v1 = this.transform.position;
			v1 += this.transform.TransformDirection( Vector3.forward * -0f );

			Quaternion qa = Quaternion.LookRotation( v0 - v1 );
			RotEmirVerQuad( qa , 0.4f );
			bk = true; bk_c = 0; bk_t = 0.45f;
			return;
		}
		// Near but not attacking: if a 0.2 step forward brings it closer to Ana.aaaaBas, it takes
		// the player's own heading ±75° as an absolute yaw. Otherwise it wanders.
		if ( radar )
		{
			// KARAKOL EN ULAS
			Vector3 ileri = pos + this.transform.TransformDirection( Vector3.forward * 0.2f );

			if ( Vector3.Distance( ileri , Ana.aaaaBas.transform.position ) < Vector3.Distance( pos , Ana.aaaaBas.transform.position ) )
			{
				float yon = Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float sapma = Random.Range( -75 , 75 );
				yon += sapma;
			
				RotEmirVerEuler( yon , 0.3f );
				bk = true; bk_c = 0; bk_t = 0.2f;
				return;	
			}
		
		    // KARAKOL SERBEST GEZIYORSA
			RotSerbest();
			return;
		} 

		Vector3 rade_bas    = new Vector3( this.transform.position.x , this.transform.position.y , this.transform.position.z );
		Vector3 rade_son    = this.transform.TransformDirection( Vector3.forward * 1f );
		Ray     rade        = new Ray    ( rade_bas , rade_son );

		Debug.DrawRay( rade_bas , rade_son );

		RaycastHit   hit;
		if ( Physics.Raycast ( rade , out hit , AGAC_MESAFE ) )
		{
			// Padding with "12345" gives every name at least four characters, so Substring never
			// throws. Any hit that does not start with "agac" causes a small 10 to 30° turn over
			// 0.1 seconds.
			string ad  = hit.collider.name + "12345";
			ad         = ad.Substring(0, 4);
			if ( ad != "agac" )
			{
				//Derece dondur 
				float aci = Random.Range( 10f , 30f );
				RotEmirVerSagaSola( aci , 0.1f );
				bk = true; bk_c = 0; bk_t = 0.12f;	
				return;
			}
		}

		RotSerbest();
	}
	
	/// <summary>
	/// Every rot_t seconds it rolls a new interval and an angle in [roty_genis_min,
	/// roty_genis_max), mirrored when Ana.Sans(rot_denge_o) is true. For example, roty_sertlik
	/// 0.105 gives a turn lasting 1.05 seconds.
	/// </summary>
	void RotSerbest()
	{
		rot_c += Time.deltaTime;
		if ( rot_c > rot_t )
		{
			rot_c = 0;
			rot_t = Random.Range( rot_min_t , rot_max_t );

			float sure  = roty_sertlik * 10f;

			float aci  = Random.Range( roty_genis_min , roty_genis_max );
			if ( Ana.Sans( rot_denge_o ) ) 
			{ 
				aci *= -1f; 
			}
			RotEmirVerSagaSola( aci , sure );
		}
	}
	
	// Rotasyon Emir Ver ( Derece ) 
	void RotEmirVerSagaSola( float y , float t )
	{
		rot_sureci_b       = false;
		rot_nihai_y        = Ana.Aci180( y );
		rot_hedef_t        = t;
		rot_emir_b         = true;
	}
	
	/// <summary>
	/// Stores the yaw difference from the current heading, passed through Ana.Aci180, so Rot
	/// receives a relative turn like the other two orders.
	/// </summary>
	void RotEmirVerQuad( Quaternion q , float t )
	{
		rot_sureci_b       = false;
		rot_nihai_y        = Ana.Aci180( q.eulerAngles.y - this.transform.rotation.eulerAngles.y );
		rot_hedef_t        = t;
		rot_emir_b         = true;
	}
	
	// Rotasyon Emir Ver ( Mutlak ) 
	void RotEmirVerEuler( float y , float t )
	{
		rot_sureci_b       = false;
		rot_nihai_y        = Ana.Aci180( y - this.transform.rotation.eulerAngles.y );
		rot_hedef_t        = t;
		rot_emir_b         = true;
	}
	
	/// <summary>
	/// The orders store the whole relative turn. Rot spreads it over rot_hedef_t seconds and tracks
	/// the amount done in rot_top_y.
	/// </summary>
	void Rot () 
	{
		// Emir gelme anmi 
		if ( !rot_sureci_b && rot_emir_b )
		{
			rot_emir_b   = false;
			rot_sureci_b = true;
			rot_top_y    = 0f;
		}
		
		// Rotasyon surecinde
		if ( rot_sureci_b )
		{
			// Per-frame share of the turn. For example, 90° over 0.3 seconds at dt 0.02 gives 6° a
			// frame, about 15 frames. Imp keeps the free-turn duration at 0.1 seconds or more, so
			// the divisor is not zero there.
			rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
			
			float fark_y = Mathf.Abs( rot_nihai_y ) - Mathf.Abs( rot_top_y );
			// The last step is clipped to the remaining angle, so the total never overshoots
			// rot_nihai_y.
			if ( fark_y < Mathf.Abs( rot_dy ) ) 
			{ 
				rot_dy = Mathf.Sign( rot_dy ) * fark_y; 
				rot_sureci_b = false;
			}
			
			float gidyon_y = this.transform.rotation.eulerAngles.y;
			
			// Rebuilt from yaw alone, so any x or z tilt is dropped on every turning frame.
			this.transform.rotation = Quaternion.Euler( 0 , gidyon_y + rot_dy , 0 ); 
			rot_top_y += rot_dy;	
		}
		
	}

	// IdleCtrl
	void IdleCtrl()
	{
		// In idle, the near bands switch to moving at once. Otherwise it waits idle_t seconds and
		// then leaves idle unless Ana.Sans(ido) says stay. The return while waiting also pauses
		// the speed timer below.
		if ( mode == 1 )
		{
			if ( mode_yilana == 1 || mode_yilana == 2 ) 
			{
				mode     = 2; 
			} else
			{
				idle_c += Time.deltaTime;
				if ( idle_c > idle_t )
				{
					float ido  = idle_o;
					if ( mode_yilana == 3 )
					{
						ido = 0.95f;
					}
					idle_c  = 0f; 
					idle_t = Random.Range( idle_min_t , idle_max_t );
					if ( !Ana.Sans(  ido ) ) 
					{ 
						mode = 2; 
					}
				} else
				{
					return;	
				}
			}
		}
	
		{
			// Runs while moving and on the frame idle is left. The timer resets even in bands 1
			// and 2, which then return with mode and speed unchanged.
			hiz_c += Time.deltaTime;
			if ( hiz_c > hiz_t )
			{ 
				hiz_c  = 0f;
				hiz_t = Random.Range( hiz_min_t , hiz_max_t );
				
				float ido  = idle_o;
				if ( mode_yilana == 3 )
				{
					ido = 0.95f;
				} else if ( mode_yilana == 1 || mode_yilana == 2 ) 
				{
					return;
				}
				// The same ido value, when Ana.Sans is true, sends a moving creature back to idle;
				// otherwise it draws a new speed.
				if ( Ana.Sans(  ido ) ) 
				{ 
					mode = 1;   	
				} else
				{
					hiz = Random.Range( hiz_min , hiz_max );
				}
			}			
		}
	}
	
	// MovCtrl
	void MovCtrl() 
	{
		// Defaults to normal walking unless a rule below overrides it. The first matching rule
		// wins.
		mov_mode = 0;
		
		Vector3 ns = this.transform.position;
		ns += this.transform.TransformDirection( Vector3.forward * LIM_SU_RED );
		// Stops when a point LIM_SU_RED ahead lies beyond ±Ana.THLIM, so the body turns in place
		// rather than walking out.
		if ( Mathf.Abs( ns.x ) > Ana.THLIM || Mathf.Abs( ns.z ) > Ana.THLIM )
		{
			mov_mode = 2;
			bk_t = 0.1f;
			return;
		}
		
		if ( mode_yilana == 1 && saldiri_b )
		{
			mov_mode = 3;
			return;
		}
		
		// While any attack is running, this one walks normally and skips the approach stop and the
		// collision slowdown.
		if ( Ana.saldiri_var_b )
		{
			return;
		}
	
		if ( mode_yilana == 1 || mode_yilana == 2 )
		{
			float dis1 = Vector3.Distance( Ana.aaaaBas.transform.position , pos );
			Vector3 vt = pos + this.transform.TransformDirection( Vector3.forward * 0.10f );
			float dis2 = Vector3.Distance( Ana.aaaaBas.transform.position , vt );
			// Near the player and heading toward it, the creature stands still and lets RotKontrol
			// turn it.
			if ( dis2 < dis1 )
			{
				mov_mode = 2;
				return;
			}
		}
		
		
		// The slowdown lasts 0.5 seconds of frames that reach this line; earlier returns pause its
		// timer.
		if ( yavaslatma_b )
		{
			mov_mode = 1;
			yavaslatma_c += Time.deltaTime;
			if ( yavaslatma_c > 0.5f  )
			{
				yavaslatma_b = false;
				yavaslatma_c = 0f;
			}
		}
	}
	
	void Mov () 
	{
		switch ( mov_mode )
		{
		case 0:
			Vector3 vt = this.transform.position + this.transform.TransformDirection( Vector3.forward * hiz * Time.deltaTime );
			this.transform.position = vt;
			break;
		
		case 1:
			this.transform.position += this.transform.TransformDirection( Vector3.forward * hiz_sinirli * Time.deltaTime );
			break;
		
		case 2:	
			break;
			
		// Keeps closing in at double hiz_sinirli until within 1 unit of Ana.aaaaBas.
		case 3:
			float s = Vector3.Distance( Ana.aaaaBas.transform.position , this.transform.position );
			if ( s > 1f ) 
			{
				this.transform.position += this.transform.TransformDirection( Vector3.forward * hiz_sinirli * 2 * Time.deltaTime );
			}
			break;
		}
	}

	
	/// <summary>
	/// Freezing makes the collider a trigger, turns off gravity and zeroes the motion, so an unseen
	/// body neither falls nor collides.
	/// </summary>
	void Don()
	{
		this.gameObject.rigidbody.useGravity = false;
		cldr.isTrigger     = true;
		this.rigidbody.velocity        = new Vector3( 0 , 0 , 0 );
		this.rigidbody.angularVelocity = new Vector3( 0 , 0 , 0 );
		this.rigidbody.Sleep();
		don_b = true;
	}

	/// <summary>
	/// Restores collision and gravity only; the zeroed velocities stay zero.
	/// </summary>
	void DonCoz () 
	{
		cldr.isTrigger = false;;
		gameObject.rigidbody.useGravity   = true;
		don_b = false;
	}
	
	void Saldiri() 
	{
		if ( mode_yilana == 1 ) 
		{
		}
		
	   	// The decision timer counts only within range. While another attack runs it counts but
	   	// decides nothing, so a decision may come right after that attack ends.
	   	if ( MesafeLim() )
	   	{
			saldiri_c  += Time.deltaTime;
			if ( Ana.saldiri_var_b ) { return; }
			if ( saldiri_c > saldiri_t )
			{
				saldiri_c = 0f;
				// The int overload of Random.Range excludes the upper bound, so this gives 2, 3 or
				// 4 seconds.
				saldiri_t = Random.Range( 2 , 5 );
			
				if ( saldiri_b )
				{
					float vazgecme = 1 - courage;
					if ( Ana.Sans ( vazgecme ) ) { saldiri_b = false; }
				} else
				{
					float cesaret = courage;
					if ( Ana.Sans ( cesaret ) ) { saldiri_b = true; }
				}
			}
		} else
		{
			// Out of range, any attack is dropped, and the next in-range decision comes after 1
			// second.
			saldiri_b = false;
			saldiri_c = 0f;
			saldiri_t = 1f;
		}
	}
	
	bool MesafeLim () 
	{
		float dis = Vector3.Distance( this.transform.position , Ana.aaaaBas.transform.position );
		// For example, an Ana.uzak_mesa of 30 allows attacks within 25 units of Ana.aaaaBas.
		float sinir = Ana.uzak_mesa - 5f;
	    if ( dis < sinir ) { return true; }
		return false;
	}
	
	float MesafeKac () 
	{
		return Vector3.Distance( this.transform.position , Ana.aaaaBas.transform.position );
	}
	

	void EngBar()
	{
		// The bars show only for visible creatures in bands 1 or 2.
		if ( !rende.isVisible || mode_yilana == 3 || mode_yilana == 0 )
		{
			if ( eng_sp != null )
			{
				NGUITools.SetActive( eng_sp.gameObject, false );
			}
			return;
		}
		if ( eng_sp != null )
		{
			NGUITools.SetActive( eng_sp.gameObject, true  );
		}
	
		// The tiny random addend changes the slider value on every frame.
		ces_sp.GetComponent<UISlider>().value = courage + Random.Range( 0.0001f , 0.001f );;
		kiz_sp.GetComponent<UISlider>().value = ( 2.6f ) - anger + Random.Range( 0.0001f , 0.001f );;
		
		// Anchored 2 units along the body's local up axis.
		Vector3 yer = this.transform.position + this.transform.TransformDirection( Vector3.up * 2 );
		Vector3 ekran = Ana.play_cam.WorldToViewportPoint( yer );
		
		float scy,scx;
		scy = Screen.height;
		scx = Screen.width;
		
		// Maps the viewport point into a space based on 1280x720 and centred on the origin. A 16:9
		// screen gives 1280x720. A 2560x1080 screen gives about 1707x720. A 4:3 screen gives
		// 1280x960. The viewport centre (0.5, 0.5) maps to (0, 0).
		float oran = scy / scx;
		
		float oran_ref = (9f/16f) / 1f;
		float oran_duzelt = oran_ref / oran;

		if (oran <= (9f/16f) )
		{
			scx = 1280 * oran_duzelt;
			scy = 720;
		}
		else
		{
			scy = 720 * ( 1f / oran_duzelt );
			scx = 1280;
		}

		ekran.x *= scx;
		ekran.x -= scx / 2f;
		
		ekran.y *= scy;
		ekran.y -= scy / 2f;
		
		eng_sp.transform.localPosition = ekran;
	}
	
	// Anim
	void Anim()
	{
		// Olum
		if ( mode == 0 )
		{
		    if ( !animation.IsPlaying( an4 ) ) 
			{
				animation.CrossFade( an4, 0.03f );
			} else 
			{
				// Past 85% of the death clip, the kill scores 100 and counts toward Ana.gorev_h,
				// then Exp hides the body. The return skips the rest of Anim.
				if ( animation[ an4 ].normalizedTime > 0.85f )
				{
					Ana.dusus_b   = false;
					Ana.PuanAdd( 100 ); Ana.gorev_c++;
					if ( Ana.gorev_c >= Ana.gorev_h ) { Ana.LevelOk(); }
					Exp();
					return;
				}
			}
		}
	
		// A bite plays the hit clip for 0.5 seconds and overrides every other animation choice.
		if ( hit_b )   // Isirilye
		{
			hit_c += Time.deltaTime;
			if ( hit_c > 0.5f ) 
			{
				hit_b = false;
			} else
			{
				if ( !animation.IsPlaying( an9 ) )
				{
					animation.CrossFade( an9, 0.03f );
				} 			
				return;
			}
		} else if ( mode == 2 )
		{
		    // Duruyor mu Gidiyor mu
		    if ( mov_mode == 0  ) 
			{
				if ( !animation.IsPlaying( an3 ) ) 
				{
					animation.CrossFade( an3, 0.05f );
				} 			
				
			} else if ( mov_mode == 1 ) 
			{
				if ( !animation.IsPlaying( an2 ) ) 
				{					
					animation.CrossFade( an2, 0.05f );
				} 
			} else if ( mov_mode == 2 ) 
			{
				if ( !animation.IsPlaying( an1 ) ) 
				{				
					animation.CrossFade( an1, 0.1f );
				}	
			} else if ( mov_mode == 3 ) 		// Saldiri
			{
				switch ( saldiri_anim )
				{
				case 0:
					if ( !animation.IsPlaying( an6 ) )   // Isirma
					{
						// A strike starts only when no other attack is active. It claims
						// Ana.saldiran_go and hands anger and a force of 300 along this body's
						// local forward, left or right to the Ana.darbe fields.
						if ( !Ana.saldiri_var_b )
						{
							Ana.saldiran_go = this.gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c       = 0;
							Ana.darbe_t       = anger;
							Ana.darbe_kuvvet  = Vector3.up * 0 + this.transform.TransformDirection( Vector3.forward * 300 );         
							animation.CrossFade( an6, 0.1f );
						}
					} else 
					{
						// Past 85% the strike ends, the body goes back to walking, and the next
						// strike is drawn from 0..2, since the upper bound is excluded.
						if ( animation[ an6 ].normalizedTime > 0.85f )
						{
							animation.Stop( an6 );
							if ( !animation.IsPlaying( an2 ) ) 
							{					
								animation.CrossFade( an2, 0.05f );
							}
							
							saldiri_anim = Random.RandomRange( 0 , 3 );
							print( saldiri_anim );
						}
					}
					break;
				case 1:
					if ( !animation.IsPlaying( an7 ) )   // Sert Vuruka
					{
						if ( !Ana.saldiri_var_b )
						{
							Ana.saldiran_go = this.gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c       = 0;
							Ana.darbe_t       = anger;
							Ana.darbe_kuvvet  = Vector3.up * 0 + this.transform.TransformDirection( Vector3.left * 300 );         
							animation.CrossFade( an7, 0.1f );
						}
					} else 
					{
						if ( animation[ an7 ].normalizedTime > 0.85f )
						{
							animation.Stop( an7 );
							if ( !animation.IsPlaying( an2 ) ) 
							{					
								animation.CrossFade( an2, 0.05f );
							}
							
							saldiri_anim = Random.RandomRange( 0 , 3 );
							print( saldiri_anim );
						}
					}
					break;
				case 2:
					if ( !animation.IsPlaying( an8 ) )   // Sert Vuruka
					{
						if ( !Ana.saldiri_var_b )
						{
							Ana.saldiran_go = this.gameObject;
							Ana.saldiri_var_b = true;
							Ana.darbe_direk_b = true;
							Ana.darbe_c       = 0;
							Ana.darbe_t       = anger;
							Ana.darbe_kuvvet  = Vector3.up * 0 + this.transform.TransformDirection( Vector3.right * 300 );         
							animation.CrossFade( an8, 0.1f );
						}
					} else 
					{
						if ( animation[ an8 ].normalizedTime > 0.85f )
						{
							animation.Stop( an8 );
							if ( !animation.IsPlaying( an2 ) ) 
							{					
								animation.CrossFade( an2, 0.05f );
							}
							
							saldiri_anim = Random.RandomRange( 0 , 3 );
							print( saldiri_anim );
						}
					}
					break;
				}
			}
		} else if ( mode == 1 )   // Idle
		{
				// As prey, the idle clip is held at 10% with speed 0, a frozen pose.
				if ( prey_b )
				{
					if ( !animation.IsPlaying( an0 ) ) 
					{
						animation.Play( an0 );
						animation[ an0 ].normalizedTime = 0.1f;
						animation[ an0 ].speed          = 0f;
					}
					return;	
				}
				
				// Once released, the held clip resumes at speed 1, not the 0.9 set in Start.
				if ( animation[ an0 ].speed == 0f ) 
				{
					animation[ an0 ].speed = 1f;
				}
				
				// an0 and an1 name the same clip, so both branches test the same state and only
				// start it when it is not already playing.
				if ( Ana.Sans ( 0.3f ) )
				{ 
					if ( !animation.IsPlaying( an0 ) && !animation.IsPlaying( an1 ) ) 
					{
						animation.CrossFade( an1, 0.2f );
					}	
				} else
				{
					if ( !animation.IsPlaying( an1 ) && !animation.IsPlaying( an0 ) ) 
					{
						animation.CrossFade( an0, 0.2f );
					}					
				}
		}
	}
	
	// Duzeltme
	void Duzeltme()
	{
		// Pitch and roll are read once, so the later corrections in this method use these stale
		// values and add to the nudges above.
		float da = Ana.Aci180( this.transform.rotation.eulerAngles.x );
		float dz = Ana.Aci180( this.transform.rotation.eulerAngles.z );
		
		float hg = 3f;
		float hx = 20f;
		float hb;
		float dd = 0.5f;
		hb = dd;
		// Beyond 20° the body is nudged toward level every frame: 3° for roll, 0.5° for pitch.
		if ( dz >  hx ) { this.transform.Rotate( 0 , 0 , 0 - hg ); }
		if ( dz < -hx ) { this.transform.Rotate( 0 , 0 , 0 - -hg ); }
		if ( da >  hx ) { this.transform.Rotate( 0 - dd ,    0 , 0 ); }
		if ( da < -hx ) { this.transform.Rotate( 0 - -hb / 1f, 0 , 0 ); }
	
		// In idle the extra correction is 20° and rotation is frozen. For example, a roll of 25
		// becomes 25 - 3 - 20 = 2.
		if ( mode == 1 )
		{
			if ( dz >  hx ) { this.transform.Rotate( 0 , 0 , 0 - hx ); }
			if ( dz < -hx ) { this.transform.Rotate( 0 , 0 ,     hx ); }
			if ( da >  hx ) { this.transform.Rotate( 0 - hx , 0 , 0 ); }
			if ( da < -hx ) { this.transform.Rotate(     hx , 0 , 0 ); }
			this.rigidbody.freezeRotation = true;	
		} else
		{
			// While moving, only tilts past 36° get a further 20°, and physics may rotate the
			// body. For example, a roll of 40 becomes 40 - 3 - 20 = 17.
			hx = 36f;
			this.rigidbody.freezeRotation = false;	
			if ( dz >  hx ) { this.transform.Rotate( 0 , 0 , 0 - ( hx - 16 ) ); }
			if ( dz < -hx ) { this.transform.Rotate( 0 , 0 ,     ( hx - 16 ) ); }
			if ( da >  hx ) { this.transform.Rotate( 0 - ( hx - 16 ) , 0 , 0 ); }
			if ( da < -hx ) { this.transform.Rotate(     ( hx - 16 ) , 0 , 0 ); }
		}
		
		// A dead body loses all horizontal speed and falls 2% slower each frame.
		if ( mode == 0 )
		{
			this.rigidbody.velocity = new Vector3( 0 ,this.rigidbody.velocity.y * 0.98f , 0 );			
		}
		

		this.rigidbody.angularVelocity = (this.rigidbody.angularVelocity * 0.97f);
		
		// Upward speed is halved each frame, so bounces die out quickly. All other motion loses 2%
		// a frame.
		if ( this.rigidbody.velocity.y > 0 )
		{
			this.rigidbody.velocity = new Vector3( this.rigidbody.velocity.x * 0.98f ,this.rigidbody.velocity.y * 0.5f , this.rigidbody.velocity.z * 0.98f );
		} else
		{
			this.rigidbody.velocity = new Vector3( this.rigidbody.velocity.x * 0.98f ,this.rigidbody.velocity.y * 0.98f , this.rigidbody.velocity.z * 0.98f );
		}
		
		// More than 1.3 above the height Ana.TerH gives here, vertical speed grows by 10% a frame.
		// For example, -5 becomes -4.9 after damping, then -5.39.
		if ( this.transform.position.y - Ana.TerH( this.transform.position.x , this.transform.position.z ) > 1.3f )
		{
			this.rigidbody.velocity = new Vector3( this.rigidbody.velocity.x * 1f ,this.rigidbody.velocity.y * 1.1f , this.rigidbody.velocity.z * 1f );
		}
		
	}
	
	void OnCollisionEnter( Collision co )
	{
		// Names starting with 'T' never set carpma. They only fire the one-time impact effect
		// while this creature is the falling prey.
		if ( co.collider.name[ 0 ] == 'T' )
		{
			if ( tekseferPatla_b && Ana.dusus_b && Ana.preyToDie_go == this.gameObject )
			{
				Ana.as_dustu.Play();
				patla_ps.Play();
				tekseferPatla_b = false;
			}
			return;
		}
		
		// The "12345" padding guarantees that index 4 and a four-character prefix exist for short
		// names.
		string cs = co.collider.name + "12345";
		char si = cs[4];
		cs = cs.Substring(0,4);

		if ( cs == "kaya" ) 
		{
			carpma = true;
		} else if ( cs == "agac" ) 
		{
			carpma = true;
		} 
		
		
		// The collision flag stays set until RotKontrol consumes it, while the slowdown starts at
		// once.
		if ( carpma ) 
		{
			yavaslatma_b  = true;
		}
	}
	
	void OnTriggerEnter( Collider co ) 
	{
	}
	
	/// <summary>
	/// Bites on a dead body are ignored. A living body scores 10 per bite, including the bite that
	/// kills it. For example, eng 0.3 and f 0.5 clamp to 0 and set mode 0.
	/// </summary>
	void SnakeBite( float f )
	{
		if ( mode == 0 ) { return; }
		if ( mode == 0 ) { return; }
		eng -= f;
		if ( mode != 0 )
		{	Ana.PuanAdd( 10 );     }
		if ( eng <= 0f ) { eng = 0f; mode = 0;   }


		// The slider fills as energy drains: full energy shows 0.
		eng_sp.GetComponent<UISlider>().value = 1f - eng;
		if ( mode != 0 )
		{
			hit_b = true;
			hit_c = 0f;
		}
	}
	
	/// <summary>
	/// Parks the body far above the scene with physics and collider off. Update then returns early
	/// until Imp sets expimp again.
	/// </summary>
	void Exp()
	{
		expimp = false;
		this.animation.Stop();
		this.gameObject.transform.position = new Vector3( 0f , 1234567f , 0f );
		this.gameObject.rigidbody.useGravity = false;
		this.cldr.isTrigger = true;
		cldr.enabled = false;
		this.rigidbody.velocity = new Vector3( 0 , 0 , 0 );
		this.rigidbody.angularVelocity = new Vector3( 0 , 0 , 0 );
		this.rigidbody.Sleep();
		if ( eng_sp != null )
		{
			NGUITools.SetActive( eng_sp.gameObject, false );
		}
	}
	
	
	/// <summary>
	/// The argument packs two numbers: thousands select the level and the rest selects the entry.
	/// For example, 2017 gives lev 2 and av 17, and av % 100 + 1 = 18 picks the _18 sprites. An av
	/// % 100 of 20 or more matches no case and keeps the previous sprites.
	/// </summary>
	void Imp( uint renk_zorluk  )
	{
		uint lev = renk_zorluk / 1000;
		uint av = renk_zorluk % 1000;
		string sml = av.ToString();
		if ( av < 10 ) 
		{
			sml = "0" + sml;
		}
		
		switch ( av % 100 + 1 )
		{
		case 1 : eng_sp = Ana.sprite_en_01; ces_sp = Ana.cesaret_01; kiz_sp = Ana.kizginlik_01; break;
		case 2 : eng_sp = Ana.sprite_en_02;	ces_sp = Ana.cesaret_02; kiz_sp = Ana.kizginlik_02; break;
		case 3 : eng_sp = Ana.sprite_en_03; ces_sp = Ana.cesaret_03; kiz_sp = Ana.kizginlik_03; break;
		case 4 : eng_sp = Ana.sprite_en_04; ces_sp = Ana.cesaret_04; kiz_sp = Ana.kizginlik_04; break;
		case 5 : eng_sp = Ana.sprite_en_05; ces_sp = Ana.cesaret_05; kiz_sp = Ana.kizginlik_05; break;
		case 6 : eng_sp = Ana.sprite_en_06; ces_sp = Ana.cesaret_06; kiz_sp = Ana.kizginlik_06; break;
		case 7 : eng_sp = Ana.sprite_en_07; ces_sp = Ana.cesaret_07; kiz_sp = Ana.kizginlik_07; break;
		case 8 : eng_sp = Ana.sprite_en_08; ces_sp = Ana.cesaret_08; kiz_sp = Ana.kizginlik_08; break;
		case 9 : eng_sp = Ana.sprite_en_09; ces_sp = Ana.cesaret_09; kiz_sp = Ana.kizginlik_09; break;
		   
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
		eng_sp.GetComponent<UISlider>().value = 0;
		// The skin texture index comes from the level data's renk value into tx.
		rende.material.mainTexture  = tx[ Ana.levs[ lev ].avlar[ av ].renk ];
		cldr.enabled = true;
		cldr.isTrigger              = false;
		this.gameObject.rigidbody.useGravity   = true;
		
		expimp = true;
		
		carpma       = false;
		don_b        = false;
		// A fresh creature starts moving at Ana.speedrun.
		mode         = 2;
		hiz_sinirli  = 1f;
		
		mov_mode      = 0;
		idle_o        = 0.8f;
		idle_min_t    = 0.5f ;
		idle_max_t    = 1f;



		float a0,yt; 
		// Each parameter scales its level value by Ana.man_zorluk + 0.5 and caps it at 1. For
		// example, zf 1 and hiz_p 0.5 give yt 0.5, so speed changes come every 1.5 to 6 seconds.
		float zf = Ana.man_zorluk + 0.5f;
		a0 = Ana.levs[ lev ].avlar[ av ].hiz_p;
		yt = zf * a0;
		if ( yt > 1f ) { yt = 1f;  }

		hiz_min_t     = 0.5f + ( 2.0f * ( 1f - yt ) ) ;
		hiz_max_t     = hiz_min_t * 4.0f;
		hiz_t         = 1f;

		a0 = Ana.levs[ lev ].avlar[ av ].hiz_v;
		yt = zf * a0;
		if ( yt > 1f ) { yt = 1f;  }

		// For example, yt 0.5 gives speeds from 0.75 to 1.125 times Ana.speedrun.
		hiz_min       = 0.4f + ( 0.7f * yt ) ;
		hiz_min      *= Ana.speedrun; 
		hiz_max       = hiz_min * 1.5f;
		hiz           = Ana.speedrun;

		a0 = Ana.levs[ lev ].avlar[ av ].rot_p;
		yt = zf * a0;
		if ( yt > 1f ) { yt = 1f;  }

		// For example, yt 0.5 gives free turns every 0.9 to 2.7 seconds.
		rot_min_t     = 0.1f + ( 1.6f * ( 1f - yt ) ) ;
		rot_max_t     = rot_min_t * 3.0f;
		rot_t         = 1f;

		a0 = Ana.levs[ lev ].avlar[ av ].rot_t;
		yt = zf * a0;
		if ( yt > 1f ) { yt = 1f;  }

		// The factor stays between 0.01 and 0.2, so a free turn takes 0.1 to 2 seconds.
		roty_sertlik  = 0.1f + ( 1.9f * ( 1f - yt ) ) ;
		roty_sertlik *= 0.1f;


		a0 = Ana.levs[ lev ].avlar[ av ].rot_y;
		yt = zf * a0;
		if ( yt > 1f ) { yt = 1f;  }

		// For example, yt 0.5 gives free-turn angles from 13.5 to 54°.
		roty_genis_min = 5f  + ( 17f * ( yt ) ) ;
		roty_genis_max = roty_genis_min * 4;

		a0 = Ana.levs[ lev ].avlar[ av ].rot_o;
		// Uses the raw rot_o without difficulty scaling or a cap. For example, 0.5 gives 0.5.
		rot_denge_o = 0.1f + ( 0.8f * ( 1f - a0 )  );


		transform.rotation = Quaternion.Euler( Vector3.zero );
		// Levels the body and pushes it down at 20 so it lands right away.
		this.rigidbody.velocity = new Vector3( this.rigidbody.velocity.x , -20 , this.rigidbody.velocity.z );

		// An ekA of 1 gives anger 0.7 and an ekA of 0 gives 2.7, so the anger slider reads 1.9
		// down to -0.1.
		anger = 0.7f + ( ( 1f - Ana.levs[ lev ].avlar[ av ].ekA ) * 2 );
		courage = 		( Ana.levs[ lev ].avlar[ av ].ekB  );
		ces_sp.GetComponent<UISlider>().value = courage;
		kiz_sp.GetComponent<UISlider>().value = ( 2.6f ) - anger;

		rb.mass = 0.5f * this.transform.lossyScale.x;
	}
}
