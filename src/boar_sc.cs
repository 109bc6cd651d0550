/*
 * Runs one creature's behaviour each frame. Imp unpacks a level and prey code, binds the creature
 * to one of twenty UI sprite sets and derives its speed and turning parameters. Update then
 * refreshes the on-screen bars, freezes physics when the creature is off-screen, sorts its
 * distance to Ana.yilannokta into four bands, and runs the idle, move and attack logic. Turns are
 * queued by the RotEmirVer methods and carried out over several frames by Rot. SnakeBite drains
 * eng; at zero, Anim plays the death clip and then calls Exp to score and park the object. Static
 * fields on Ana decide which single creature may attack or be carried.
 */
using UnityEngine;

public class boar_sc : MonoBehaviour {
	private const float LIM_SU=7;
	private const float LIM_SU_RED=7;

	private const float LIM_SINIR=9;

	private const float AGAC_MESAFE=5f;

	/// <summary>
	/// The pending turn lives in these fields. An order fills rot_nihai_y (a relative yaw) and
	/// rot_hedef_t (its duration in seconds) and raises rot_emir_b. Rot then sets rot_sureci_b
	/// while it steps rot_dy and sums the steps in rot_top_y.
	/// </summary>
	private bool rot_sureci_b;
	private bool rot_emir_b;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dy;
	private float rot_top_y;
	/// <summary>
	/// Chosen by MovCtrl and applied by Mov. 0 walks at hiz, 1 slows to hiz_sinirli, 2 stands
	/// still, and 3 charges at twice hiz_sinirli.
	/// </summary>
	private int mov_mode;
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
	/// <summary>
	/// Cleared by Exp, which makes Update return at once. Imp and Start set it true again.
	/// </summary>
	public bool expimp;
	/// <summary>
	/// While bk is true, RotKontrol only counts bk_c up to bk_t, so an order it has just issued can
	/// finish before the next decision.
	/// </summary>
	private float bk_c;
	private float bk_t;
	private bool bk;
	public Rigidbody rb;
	public Texture[] tx;
	private Collider cldr;
	/// <summary>
	/// Set by Yilana: 1 inside Ana.yakin_mesa, 2 inside Ana.kova_mesa, 3 beyond Ana.uzak_mesa, and
	/// 0 in between.
	/// </summary>
	private int mode_yilana;
	private Vector3 pos;
	private bool don_b;
	/// <summary>
	/// 0 is dead or dying, 1 is idle and 2 is moving. Only mode 2 runs the turning and movement
	/// code.
	/// </summary>
	private int mode;
	/// <summary>
	/// Raised by OnCollisionEnter for colliders whose names start with "kaya" or "agac", and
	/// consumed by RotKontrol.
	/// </summary>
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
	/// <summary>
	/// Names of animation clips. an4 and an5 both name the same clip.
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
	private bool saldiri_b;
	private bool hit_b;
	private float saldiri_c;
	private float saldiri_t;
	private float hit_c;
	private int saldiri_anim;
	private UISprite eng_sp;
	private UISprite ces_sp;
	private UISprite kiz_sp;
	private float eng;
	private float anger;
	private float courage;
	private ParticleSystem patla_ps;
	private bool prey_b;
	private bool tekseferPatla_b;
	
	/// <summary>
	/// Start requires at least two AudioSources on this object and at least one child
	/// ParticleSystem; with fewer, the index lookups throw.
	/// </summary>
	void Start () {
		expimp=true;
		

		rende=gameObject.GetComponentInChildren<Renderer>();
		
		rb = (Rigidbody)gameObject.GetComponent("Rigidbody");
		rb.mass=100;
		cldr=gameObject.GetComponentInChildren<Collider>();
		
		pos=transform.position;

		AudioSource[] AS=gameObject.GetComponents<AudioSource>();
		as_1=AS[0];
		as_2=AS[1];

		ParticleSystem[] PS=gameObject.GetComponentsInChildren<ParticleSystem>();
		patla_ps=PS[0];


		// Every clip named here must exist on the Animation component, or the speed lookups below
		// fail.
		an0="idle1";an1="idle2";an2="walk";an3="run";an4="death";an5="death";an6="attack1";
		an7="attack2";an8="attack3";an9="getHit";
		GetComponent<Animation>()[an0].speed=0.9f;
		GetComponent<Animation>()[an1].speed=0.9f;
		GetComponent<Animation>()[an2].speed=0.5f;
		GetComponent<Animation>()[an3].speed=1f;
		GetComponent<Animation>()[an4].speed=0.5f;
		GetComponent<Animation>()[an5].speed=0.5f;
		GetComponent<Animation>()[an6].speed=0.5f;
		GetComponent<Animation>()[an7].speed=0.5f;
		GetComponent<Animation>()[an8].speed=0.5f;
		GetComponent<Animation>()[an9].speed=0.5f;


	}
	
	/// <summary>
	/// Steps run in this order: bars, freeze handling, position snapshot, tilt correction, AI
	/// (unless dead), animation, sound, and finally the carry override.
	/// </summary>
	void Update () {
		if (Ana.game_b==false){return;}

		if (expimp==false){return;}
		EngBar();
		// While frozen, the creature thaws once it is visible again or is dying. It skips the rest
		// of the frame either way.
		if (don_b==true){
			if (rende.isVisible==true){
				DonCoz();
			}
			if (mode==0){
				DonCoz();
			}
			return;
		}
		// The off-screen freeze timer works like this. Near the ground (less than 0.7 above the
		// terrain) in band 0 or 3, c_don jumps to 10. Higher up it restarts at 0, so a creature in
		// the air never freezes. In bands 1 and 2 near the ground it keeps accumulating.
		if (rende.isVisible==false){
			if (transform.position.y - Ana.TerH(transform.position.x,transform.position.z) < 0.7f){
				if (mode_yilana==0 || mode_yilana==3){
					c_don=10f;
				}
			} else {
				c_don=0f;
			}
			c_don+=Time.deltaTime;
			if (c_don > Ana.donma_t){
				c_don=0f;
				Don();
				return;
			}
		}


		// pos is the snapshot that RotKontrol and MovCtrl measure from. It is taken before
		// Duzeltme can move the transform.
		pos=transform.position;
		Duzeltme();



		// A dead creature skips all decisions but still reaches Anim, which plays its death clip
		// and finally calls Exp.
		if (mode!=0){

			Yilana(); 
			IdleCtrl();	
			Prey();

			if (mode==2){
				RotKontrol();
				Rot();
				MovCtrl();
				Mov();
			}
		

		}

		Anim();
		Au();

		// Prey2 runs last, so the carried position overrides any movement made earlier in the
		// frame.
		if (expimp==true){
			Prey2();
		}
	}

	/// <summary>
	/// While this object is Ana.prey_go, it is forced to idle unless dead, and prey_b makes Anim
	/// hold a frozen idle pose.
	/// </summary>
	private void Prey(){
		if (Ana.prey_go==gameObject){
			if (mode!=0){
				mode=1;
			}
			prey_b=true;
		} else {
			prey_b=false;
			// On first marking as Ana.preyToDie_go, dusus_b is still false. That time only, the
			// creature gets a random spin and a small downward velocity, and tekseferPatla_b is
			// armed for the landing effect in OnCollisionEnter.
			if (Ana.preyToDie_go==gameObject){
				mode=0;
				if (Ana.dusus_b==false){
					tekseferPatla_b=true;
					rigidbody.angularVelocity=new Vector3(Random.Range(100f,1000f),0,Random.Range(100f,1000f));
					rigidbody.velocity=new Vector3(rigidbody.velocity.x,-0.1f,rigidbody.velocity.z);
				}
				Ana.dusus_b=true;
				Ana.dusus_to_c=0f;
			}
		}
	}

	private void Prey2(){
		if (Ana.prey_go==gameObject){
			// Hangs the carried creature one of its own world heights (lossyScale.y) below
			// Ana.kartal_ayak_go.
			transform.position=new Vector3(Ana.kartal_ayak_go.transform.position.x,Ana.kartal_ayak_go.transform.position.y-transform.lossyScale.y*1f,Ana.kartal_ayak_go.transform.position.z);
		}
	}

	/// <summary>
	/// Measures from a point 0.1 units ahead of the creature, not from its centre.
	/// </summary>
	private void Yilana(){
		Vector3 VD=transform.position;
		VD=VD+transform.TransformDirection(Vector3.forward*0.1f);
		
		float mesafe=Vector3.Distance(VD,Ana.yilannokta.transform.position);
		if (mesafe<Ana.yakin_mesa){

		}

		// Within 4 units, a creature claims Ana.saldiran_go only if no attack is in progress.
		// Beyond 4 units, only the current claimant clears zebra_var, so a distant creature cannot
		// cancel another one's claim.
		if (mesafe<4f){
			if (Ana.saldiri_var_b==false){
				Ana.saldiran_go=gameObject;
				Ana.zebra_var = true;
			}
		} else {
			 if (Ana.saldiran_go==gameObject) {
			 	Ana.zebra_var = false;
			 }
		}


		// The bands are tested in order, so this assumes yakin_mesa < kova_mesa. Setting bk_t to 0
		// ends any running turn lock on the next RotKontrol call.
		if (mesafe < Ana.yakin_mesa){ // 1 - YAKIN
			mode_yilana=1;
			bk_t=0f;
		} else if (mesafe < Ana.kova_mesa) { // 2 - KOVANDI
			mode_yilana=2;
		} else if (mesafe > Ana.uzak_mesa) { // 3 - UZAK
			mode_yilana=3;
		} else { // 0 - TAM ORTADA
			mode_yilana=0;
		}



	}

	/// <summary>
	/// Volume follows Ana.set_sound every frame. The clip choice changes only when the random t_au
	/// interval runs out.
	/// </summary>
	private void Au(){
		if (mode==0){
			if (as_1.isPlaying){as_1.Stop();}
			if (as_2.isPlaying){as_2.Stop();}
			return;
		}

		as_1.volume=0.9f*Ana.set_sound;
		as_2.volume=0.9f*Ana.set_sound;

		// Band 2 plays as_1, band 1 plays as_2, and bands 0 and 3 stop both. Closer bands use
		// shorter intervals, for example 0.3–0.9 s in band 1.
		c_au+=Time.deltaTime;
		if (c_au>t_au){
			c_au=0f;
			
			int mod=0;
			if (mode_yilana==0){
				mod=0;
			} else if (mode_yilana==1){
				mod=2;
			} else if (mode_yilana==2){
				mod=1;
			} else if (mode_yilana==3){
				mod=0;
			}
			
			switch (mod){
			   case 0: 
					if (as_1.isPlaying){as_1.Stop();}
					if (as_2.isPlaying){as_2.Stop();}
					t_au=Random.Range(0.5f,1f);
					break;
			   case 1: 
					t_au=Random.Range(0.5f,1.5f);
					if (as_2.isPlaying){as_2.Stop();}
					if (!as_1.isPlaying){as_1.Play();}
					break;
			   case 2: 
					t_au=Random.Range(0.3f,0.9f);
					if (as_1.isPlaying){as_1.Stop();}
					if (!as_2.isPlaying){as_2.Play();}
					break;
			}
			
		}
	}

	/// <summary>
	/// Runs as a priority chain, and each branch that issues a turn order also sets the lock and
	/// returns. The order is: lock, out of bounds, water ahead, collision while not close,
	/// collision while close, attack, fleeing when close, obstacle raycast, and finally the free
	/// wander.
	/// </summary>
	private void RotKontrol(){
		if (bk==true){
			bk_c+=Time.deltaTime;
			if (bk_c > bk_t){
				bk_c=0f;
				bk=false;
			}
			return;
		}

		bool sinir_disi=false;
		bool su=false;
		bool yakin=false;
		if (Mathf.Abs(transform.position.x) > Ana.TH){sinir_disi=true;}
		if (Mathf.Abs(transform.position.z) > Ana.TH){sinir_disi=true;}

		// Out of bounds means the snapshot position exceeds Ana.TH on x or z. Setting rot_t to 3
		// also delays the next free-wander turn.
		if (sinir_disi){
			rot_t=3f;
			int i=0;
			// With int arguments, Random.Range returns 10–319.
			float yon=Random.Range(10,320);
			// tra is the live transform, so these trial rotations really turn the boar; it is
			// turned back before the order is given.
			Transform tra=transform;
			Quaternion ilk_rot = tra.rotation;
			tra.Rotate(0f,yon,0f);
			Vector3 v=pos+tra.TransformDirection(Vector3.forward*9f);
			// The search tries at most 12 headings in 30° steps. If none keeps the point 9 units
			// ahead inside Ana.TH, the last heading tried is used.
			while ((Mathf.Abs(v.z)>Ana.TH || Mathf.Abs(v.x)>Ana.TH) && i<11){
				tra.Rotate(0f,30f,0f);
				i++;
				v=pos+tra.TransformDirection(Vector3.forward*9f);
			}
			float yeni_y = tra.rotation.eulerAngles.y;
			tra.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y,0.3f);
			bk=true;
			bk_c=0f;
			bk_t=2f;
			return;
		}

		// Water is detected when the terrain height 7 units ahead is below Ana.su_y. The search
		// below requires a 0.1 margin above su_y.
		Vector3 vs=pos+transform.TransformDirection(Vector3.forward*7f);
		float th=Ana.TerHLimitsiz(vs.x,vs.z);
		if (th < Ana.su_y){su=true;}

		if (mode_yilana==1 || mode_yilana==2){yakin=true;}
		if (saldiri_b==true){yakin=false;carpma=false;}

		// Multiplying rot_t by 5 postpones the next free-wander turn after the creature avoids
		// water.
		if (su){
			rot_t*=5f;
			int i=0;
			float yon=Random.Range(10,320);
			Transform tra=transform;
			Quaternion ilk_rot = tra.rotation;
			tra.Rotate(0f,yon,0f);
			Vector3 v=pos+tra.TransformDirection(Vector3.forward*7f);
			float th_dene=Ana.TerHLimitsiz(v.x,v.z);
			while (th_dene < Ana.su_y+0.1f && i<11){
				tra.Rotate(0f,30f,0f);
				i++;
				v=pos+tra.TransformDirection(Vector3.forward*7f);
				th_dene=Ana.TerHLimitsiz(v.x,v.z);
			}
			float yeni_y = tra.rotation.eulerAngles.y;
			tra.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y,0.3f);
			bk=true;
			bk_c=0f;
			bk_t=2f;
			return;
		}

		// After a collision while far from the player, the creature turns 150–210° relative to its
		// heading, which is roughly a reversal.
		if (yakin==false && carpma==true){
			carpma=false;
			float r=Random.Range(150f,210f);
			RotEmirVerSagaSola(r,0.3f);
			bk=true;
			bk_c=0f;
			bk_t=0.4f;
			return;
		}

		if (yakin==true && carpma==true){
			carpma=false;

			float z=Ana.aaaaBas.transform.rotation.eulerAngles.y;
			// the player's heading within 180 degrees of our back, so neither range wraps at ±180
			z = Ana.Aci180(z - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;

			// The player window spans ±75° around the adjusted player heading z. The rear window
			// spans 100–260° beyond the creature's own heading. Each pair is sorted so that the
			// low bound comes first.
			float a1=z+75f;
			float b1=z-75f;
			float a2,b2;
			if (b1<a1){
				a2=b1;
				b2=a1;
			} else {
				a2=a1;
				b2=b1;
			}
			z=transform.rotation.eulerAngles.y;

			a1=z+260f;
			b1=z+100f;
			float a3,b3;
			if (b1<a1){
				a3=b1;
				b3=a1;
			} else {
				a3=a1;
				b3=b1;
			}

			// The target is drawn from the overlap of the two windows, or from the rear window
			// alone if they do not overlap. For example, with own heading 0 and z = 90: the player
			// window is 15..165, the rear window is 100..260, and sr is drawn from 100..165.
			float en1,en2,sr;
			if(a2<a3){en1=a3;} else {en1=a2;}
			if (b2<b3){en2=b2;} else {en2=b3;}

			if (en1<en2){
				sr=Random.Range(en1,en2);
			} else {
				sr=Random.Range(a3,b3);
			}


			RotEmirVerEuler(sr,0.3f);
			bk=true;
			bk_c=0f;
			bk_t=1f;
			return;
		}

		// Saldiri may switch saldiri_b on or off before the attack branch below reads it.
		Saldiri();

		if (saldiri_b==true){

			// When close and heading within 90° of the player's heading, the creature turns
			// 120–155° away first. The sign of u keeps the turn on the side it already deviates
			// to.
			if (mode_yilana==1){
				float aci_bu=Ana.Aci180(transform.rotation.eulerAngles.y);
				float aci_bas=Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
				float u=aci_bu-aci_bas;
				u=Ana.Aci180(u);
				if (Mathf.Abs(u)<90){
					u=Mathf.Sign(u)*Random.Range(120f,155f);
					RotEmirVerSagaSola(u,0.4f);
					bk=true;
					bk_c=0f;
					bk_t=0.4f+0.05f;
					return;
				}
			}

			// Otherwise the creature turns to face Ana.yilannokta directly. RotEmirVerQuad
			// converts that facing into a relative turn.
			Vector3 v1,v2;

			v1=Ana.yilannokta.transform.position;
			v1=v1+Ana.yilannokta.transform.TransformDirection(Vector3.forward*-0f);

			v2=transform.position;
			v2=v2+transform.TransformDirection(Vector3.forward*-0f);

			Quaternion q=Quaternion.LookRotation(v1-v2);

			RotEmirVerQuad(q,0.4f);
			bk=true;
			bk_c=0f;
			bk_t=0.4f+0.05f;
			return;
		}

		// If a 0.2 step forward brings the creature closer to Ana.aaaaBas, it turns toward the
		// player's own heading ±75° (int range −75..74), so it runs the same way the player faces.
		if (yakin){
			Vector3 vt=pos;
			vt=vt+transform.TransformDirection(Vector3.forward*0.2f);

			if ((Vector3.Distance(vt,Ana.aaaaBas.transform.position) <
			     Vector3.Distance(pos,Ana.aaaaBas.transform.position))){

				float acix=Ana.aaaaBas.transform.rotation.eulerAngles.y;
				float yon=Random.Range(-75,75);
				acix+=yon;

				RotEmirVerEuler(acix,0.3f);
				bk=true;
				bk_c=0f;
				bk_t=0.2f;
				return; 
			}

			RotSerbest();
			return;
		}

		// Casts 5 units (AGAC_MESAFE) straight ahead from the creature's position.
		Ray ray=new Ray(new Vector3(transform.position.x,transform.position.y,transform.position.z),transform.TransformDirection(Vector3.forward*1f));
		Debug.DrawRay(new Vector3(transform.position.x,transform.position.y,transform.position.z),transform.TransformDirection(Vector3.forward*1f));
		RaycastHit hit;
		if (Physics.Raycast(ray,out hit,AGAC_MESAFE)){
			string ad;
			// Appending "12345" keeps Substring(0,4) valid for names shorter than four characters.
			// A hit on anything not named "agac…" triggers a small 10–30° turn.
			ad=hit.collider.name+"12345";
			if (ad.Substring(0,4)!="agac"){
				float r=Random.Range(10f,30f);
				RotEmirVerSagaSola(r,0.1f);
				bk=true;
				bk_c=0f;
				bk_t=0.10f+0.02f;
				return;

			}
		}

		RotSerbest();
	}

	/// <summary>
	/// rot_t counts time between wander turns. Each turn's size comes from the roty_genis range,
	/// and the turn is made negative when Ana.Sans(rot_denge_o) is true.
	/// </summary>
	private void RotSerbest(){
		rot_c+=Time.deltaTime;
		if (rot_c > rot_t){
			rot_c=0f;
			rot_t=UnityEngine.Random.Range(rot_min_t,rot_max_t);
			
			// roty_sertlik is at most 0.2 after Imp, so a wander turn lasts between 0.1 and 2
			// seconds.
			float sure=roty_sertlik*10f;
			
			float aci=UnityEngine.Random.Range(roty_genis_min,roty_genis_max);
			if (Ana.Sans(rot_denge_o)){
				aci*=-1f;
			}
			
			RotEmirVerSagaSola(aci,sure);
		}
	}

	/// <summary>
	/// The three RotEmirVer methods differ only in input: an angle relative to the current heading,
	/// a target rotation, or an absolute yaw. Each wraps the result with Ana.Aci180 and cancels any
	/// turn in progress.
	/// </summary>
	private void RotEmirVerSagaSola(float y,float t){
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}

	/// <summary>
	/// Takes only the yaw of q, relative to the current yaw.
	/// </summary>
	private void RotEmirVerQuad(Quaternion q,float t){
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}

	/// <summary>
	/// Converts an absolute yaw into a turn relative to the current yaw.
	/// </summary>
	private void RotEmirVerEuler(float y,float t){
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}

	/// <summary>
	/// Rot picks up a new order on the frame after it is given and starts a fresh total.
	/// </summary>
	private void Rot(){
		if (rot_sureci_b==false){ // SUREC BITTI IKI IHTIMAL VAR
			if (rot_emir_b==true){ // SUREC ISTE - EMRI ILETILMIS - YENISI GELMIS - BITISI UYUMSUZ - BAYIRAK TUTULACAK
				rot_emir_b=false;
				rot_sureci_b=true;
				rot_top_y=0f;
			} else {
			}                    // SUREC ISTE - EMRI ILETILMEMISTIR
		}


		if (rot_sureci_b==true){
			// The step is rot_nihai_y / rot_hedef_t degrees per second. The last step is clipped
			// so the total equals rot_nihai_y exactly. For example, 90° over 0.3 s at dt 0.02
			// gives 6° per frame, finishing in 15 frames.
			rot_dy=Time.deltaTime*rot_nihai_y/rot_hedef_t;
			float abs_top=Mathf.Abs(rot_top_y);
			float abs_nihai=Mathf.Abs(rot_nihai_y);
			float abs_dy=abs_nihai-abs_top;
			if (abs_dy<Mathf.Abs(rot_dy)){ // BU FRMDA SUREC BITIYOR
				rot_dy=Mathf.Sign(rot_dy)*abs_dy;
				rot_sureci_b=false;
			} else {
			}
			float y_rot=transform.rotation.eulerAngles.y;
			// Rebuilding from yaw alone also resets pitch and roll to zero on every turning frame.
			transform.rotation=Quaternion.Euler(0,y_rot+rot_dy,0);
			rot_top_y+=rot_dy;
		}


	}

	/// <summary>
	/// In idle, a close band (1 or 2) wakes the creature at once. Otherwise, each idle_t interval
	/// it leaves idle when Ana.Sans(o) is false, and band 3 uses o = 0.95. While still waiting, the
	/// method returns so the speed timer below does not run.
	/// </summary>
	private void IdleCtrl(){
		if (mode==1){
			if (mode_yilana==1 ||  mode_yilana==2){
				mode=2;
			} else {
				idle_c+=Time.deltaTime;
				if (idle_c>idle_t){
					idle_c=0f;
					idle_t=UnityEngine.Random.Range(idle_min_t,idle_max_t);
					float o=idle_o;
					if (mode_yilana==3){o=0.95f;}
					if (Ana.Sans(o)==false){
						mode=2;
					}
				} else {
					return;
				}
			}
		}
		// Every hiz_t seconds outside bands 1 and 2, the creature either goes idle when
		// Ana.Sans(o) is true or picks a new speed in [hiz_min, hiz_max].
		hiz_c+=Time.deltaTime;
		if (hiz_c > hiz_t){
			hiz_c=0f;
			hiz_t=UnityEngine.Random.Range(hiz_min_t,hiz_max_t);
			float o=idle_o;
			if (mode_yilana==3){o=0.95f;} else if (mode_yilana==1 || mode_yilana==2) {return;}
			if (Ana.Sans(o)){
				mode=1;
			} else {
				hiz=UnityEngine.Random.Range(hiz_min,hiz_max);
			}
		}
	}

	/// <summary>
	/// mov_mode resets to 0 each frame, and the first rule that matches wins. The point 7 units
	/// ahead leaving Ana.THLIM makes the creature stand.
	/// </summary>
	private void MovCtrl(){
		mov_mode=0;
		Vector3 vt=transform.position;
		vt=vt+transform.TransformDirection(Vector3.forward*7f);
		if (Mathf.Abs(vt.x) > Ana.THLIM || Mathf.Abs(vt.z) > Ana.THLIM){
			// THE END
			mov_mode=2;bk_t=0.1f;
			return;
		}

		// The creature charges only when it is in band 1 and attacking.
		if (mode_yilana==1 && saldiri_b==true){
			// TOSS
			mov_mode=3;
			return;
		}

		// Returns with mov_mode still 0, so Mov keeps walking at hiz while any attack is in
		// progress.
		if (Ana.saldiri_var_b==true){
			// IDLE
			return;
		}

		// In the close bands, if the next 0.1 step would approach Ana.aaaaBas, the creature stands
		// rather than walk toward it.
		if (mode_yilana==1 || mode_yilana==2){
			float m1=Vector3.Distance(Ana.aaaaBas.transform.position,pos);
			vt=pos;
			vt=vt+transform.TransformDirection(Vector3.forward*0.1f);
			float m2=Vector3.Distance(Ana.aaaaBas.transform.position,vt);
			if (m2 < m1){
				mov_mode=2;
				return;
			}
		}


		// After a collision the creature walks at the slower hiz_sinirli for 0.5 seconds.
		if (yavaslatma_b==true){
			mov_mode=1;
			yavaslatma_c+=Time.deltaTime;
			if (yavaslatma_c>0.5f){
				yavaslatma_b=false;
				yavaslatma_c=0f;
			}
		}

	}

	private void Mov(){
		switch (mov_mode){
		case 0: // YURUMEK
			Vector3 v=transform.position+transform.TransformDirection(Vector3.forward*hiz*Time.deltaTime);
			transform.position=v;
			break;
		case 1: // YAVASLAMAK
			Vector3 v2=transform.position+transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
			transform.position=v2;
			break;
		case 2: // ATA
			break;
		// The charge continues until the creature is within 1 unit of Ana.aaaaBas.
		case 3: // TOSS
			float mesafe=Vector3.Distance(Ana.aaaaBas.transform.position,transform.position);
			if (mesafe>1){
				transform.position+=transform.TransformDirection(Vector3.forward*hiz_sinirli*2f*Time.deltaTime);

			}
			break;
		}
	}

	/// <summary>
	/// Freezing turns off gravity and makes the collider a trigger, so the creature neither falls
	/// nor collides until DonCoz undoes both.
	/// </summary>
	private void Don(){
		gameObject.rigidbody.useGravity=false;
		cldr.isTrigger=true;
		rigidbody.velocity=new Vector3(0,0,0);
		rigidbody.angularVelocity=new Vector3(0,0,0);
		rigidbody.Sleep();
		don_b=true;
	}
	/// <summary>
	/// DonCoz restores gravity and solid collision but leaves velocities as they are.
	/// </summary>
	private void DonCoz(){
		cldr.isTrigger=false;
		gameObject.rigidbody.useGravity=true;
		don_b=false;
	}

	/// <summary>
	/// saldiri_c keeps counting during another creature's attack, but decisions wait. Every 2–4 s
	/// (int range 2..4), attacking stops with a chance based on 1 − courage and starts with a
	/// chance based on courage.
	/// </summary>
	private void Saldiri(){
		if (mode_yilana==1){
		}
		bool mesalim=MesafeLim();
		if (mesalim){
			saldiri_c+=Time.deltaTime;
			if (Ana.saldiri_var_b==true){
				return;
			}

			// Out of range, the attack ends and the next decision is due 1 second after the
			// creature comes back within range.
			if (saldiri_c>saldiri_t){
				saldiri_c=0f;
				saldiri_t=Random.Range(2,5);

				if (saldiri_b==true){
					float cce=1f-courage;
					if (Ana.Sans(cce)){
						saldiri_b=false;
					}
				} else {

					float cce=courage;
					if (Ana.Sans(cce)){
						saldiri_b=true;
					}
				}
			}
		} else {
			saldiri_b=false;
			saldiri_c=0f;
			saldiri_t=1f;
		}

	}

	/// <summary>
	/// True within 5 units short of Ana.uzak_mesa. For example, with uzak_mesa 30 the creature must
	/// be nearer than 25.
	/// </summary>
	private bool MesafeLim(){
		float mesafeK=Vector3.Distance(transform.position,Ana.aaaaBas.transform.position);
		float mesafeL=Ana.uzak_mesa-5f;
		if (mesafeK<mesafeL){
			return true;
		}
		return false;
	}

	private float MesafeKac(){
		float r=Vector3.Distance(transform.position,Ana.aaaaBas.transform.position);
		return r;
	}

	/// <summary>
	/// The bars show only while the creature is visible and in band 1 or 2.
	/// </summary>
	private void EngBar(){
		if (rende.isVisible==false || mode_yilana==3 || mode_yilana==0){
			if (eng_sp!=null){NGUITools.SetActive(eng_sp.gameObject,false);}
			return;
		} else {
			if (eng_sp!=null){NGUITools.SetActive(eng_sp.gameObject,true);}
		}


		// The slider values come from courage and from 2.6 − anger, each with a small random
		// addition.
		ces_sp.GetComponent<UISlider>().value=courage+Random.Range(0.0001f,0.001f);
		kiz_sp.GetComponent<UISlider>().value=(2.6f-anger)+Random.Range(0.0001f,0.001f);;


		// The bar is placed 2 units above the creature. The viewport point is mapped into a
		// 1280×720 reference frame and centred on its middle.
		Vector3 v=transform.position+transform.TransformDirection(Vector3.up*2f);
		Vector3 d=Ana.play_cam.WorldToViewportPoint(v);
		

		// For a taller screen than 16:9, the height grows. At 1024×768: oran 0.75, k 0.75, h =
		// 960, w = 1280, and a viewport centre (0.5, 0.5) maps to (0, 0).
		float h=Screen.height;
		float w=Screen.width;
		float oran=h/w;
		float oran_ref=9f/16f;
		float k=oran_ref/oran;

		if (oran<=oran_ref){
			w=1280f*k;
			h=720f;
		} else {
			h=720f*(1f/k);
			w=1280f;
		}


		d.x*=w;
		d.x-=w/2f;


		d.y*=h;
		d.y-=h/2f;


		
		eng_sp.transform.localPosition=d;
	}

	/// <summary>
	/// The death clip is crossfaded in. Past 85% of the clip, the creature scores 100 points and
	/// counts toward Ana.gorev_h, and Exp clears expimp so this runs once.
	/// </summary>
	private void Anim(){
		if (mode==0){
			if (GetComponent<Animation>().IsPlaying(an4)==false){
				GetComponent<Animation>().CrossFade(an4,0.03f);
			} else { // IS PLAYING

				if (GetComponent<Animation>()[an4].normalizedTime>0.85f){
					Ana.dusus_b=false;
					Ana.PuanAdd(100);
					Ana.gorev_c++;
					if (Ana.gorev_c>=Ana.gorev_h){
						Ana.LevelOk();
					}


					Exp();

					return;
				}
			}
		}

		// A bite shows the getHit clip for 0.5 seconds, and that takes priority over the movement
		// clips.
		if (hit_b==true){
			hit_c+=Time.deltaTime;
			if (hit_c>0.5f){
				hit_b=false;
			} else {
				if (GetComponent<Animation>().IsPlaying(an9)==false){
					GetComponent<Animation>().CrossFade(an9,0.03f);
				}
				return;
			}
		} else if (mode==2){
			if (mov_mode==0){
				if (GetComponent<Animation>().IsPlaying(an3)==false){
					GetComponent<Animation>().CrossFade(an3,0.05f);
				}
			} else if (mov_mode==1){
				if (GetComponent<Animation>().IsPlaying(an2)==false){
					GetComponent<Animation>().CrossFade(an2,0.05f);
				}
			} else if (mov_mode==2){
				if (GetComponent<Animation>().IsPlaying(an1)==false){
					GetComponent<Animation>().CrossFade(an1,0.1f);
				}
			} else if (mov_mode==3){
				// The three attack variants differ only in clip and push direction: forward, left
				// or right, 300 units each.
				switch(saldiri_anim){
				case 0:
					if (GetComponent<Animation>().IsPlaying(an6)==false){
						
						// An attack starts only when no other attack holds Ana.saldiri_var_b. It
						// then claims the attack and sets the Ana.darbe values, with darbe_t taken
						// from anger.
						if (Ana.saldiri_var_b==false){
							Ana.saldiran_go=gameObject;
							Ana.saldiri_var_b=true;
							Ana.darbe_direk_b=true;
							Ana.darbe_c=0;
							Ana.darbe_t=anger;
							Ana.darbe_kuvvet=(Vector3.up*0f)+(transform.TransformDirection(Vector3.forward*300f));
							GetComponent<Animation>().CrossFade(an6,0.1f);
						}
						
					} else { // IS PLAYING
						
						// Past 85% of the clip, the attack stops, the creature walks, and a random
						// variant 0–2 is chosen for the next attack.
						if (GetComponent<Animation>()[an6].normalizedTime > 0.85f){
							GetComponent<Animation>().Stop(an6);
							if (GetComponent<Animation>().IsPlaying(an2)==false){
								GetComponent<Animation>().CrossFade(an2,0.05f);
							}
							saldiri_anim=Random.RandomRange(0,3);
							Debug.Log (saldiri_anim.ToString());
						}
						
					}
					break;
				case 1:
					if (GetComponent<Animation>().IsPlaying(an7)==false){
						
						if (Ana.saldiri_var_b==false){
							Ana.saldiran_go=gameObject;
							Ana.saldiri_var_b=true;
							Ana.darbe_direk_b=true;
							Ana.darbe_c=0;
							Ana.darbe_t=anger;
							Ana.darbe_kuvvet=(Vector3.up*0f)+(transform.TransformDirection(Vector3.left*300f));
							GetComponent<Animation>().CrossFade(an7,0.1f);
						}
					} else { // IS PLAYING
						
						if (GetComponent<Animation>()[an7].normalizedTime > 0.85f){
							GetComponent<Animation>().Stop(an7);
							if (GetComponent<Animation>().IsPlaying(an2)==false){
								GetComponent<Animation>().CrossFade(an2,0.05f);
							}
							saldiri_anim=Random.RandomRange(0,3);
							Debug.Log (saldiri_anim.ToString());
						}
						
					}
					break;
				case 2:
					if (GetComponent<Animation>().IsPlaying(an8)==false){
						
						if (Ana.saldiri_var_b==false){
							Ana.saldiran_go=gameObject;
							Ana.saldiri_var_b=true;
							Ana.darbe_direk_b=true;
							Ana.darbe_c=0;
							Ana.darbe_t=anger;
							Ana.darbe_kuvvet=(Vector3.up*0f)+(transform.TransformDirection(Vector3.right*300f));
							GetComponent<Animation>().CrossFade(an8,0.1f);
						}
						
					} else { // IS PLAYING
						
						if (GetComponent<Animation>()[an8].normalizedTime > 0.85f){
							GetComponent<Animation>().Stop(an8);
							if (GetComponent<Animation>().IsPlaying(an2)==false){
								GetComponent<Animation>().CrossFade(an2,0.05f);
							}
							saldiri_anim=Random.RandomRange(0,3);
							Debug.Log (saldiri_anim.ToString());
						}
						
					}
					break;
				}
			}

		} else if (mode==1){
			if (prey_b){
				if (GetComponent<Animation>().IsPlaying(an0)==false){
					GetComponent<Animation>().Play(an0);
					GetComponent<Animation>()[an0].normalizedTime=0.1f;
					GetComponent<Animation>()[an0].speed=0;
				}
					return;
			} else {
				if (GetComponent<Animation>()[an0].speed==0) {
					GetComponent<Animation>()[an0].speed=1;
				}
			}

			// When neither idle clip is playing, Ana.Sans(0.3) chooses between them.
			if (Ana.Sans(0.3f)){
				if (GetComponent<Animation>().IsPlaying(an0)==false && GetComponent<Animation>().IsPlaying(an1)==false){
					GetComponent<Animation>().CrossFade(an1,0.2f);
				}
			} else {
				if (GetComponent<Animation>().IsPlaying(an1)==false && GetComponent<Animation>().IsPlaying(an0)==false){
					GetComponent<Animation>().CrossFade(an0,0.2f);
				}
			}
		}
	}

	/// <summary>
	/// lim2 is reassigned to 20 before use. Pitch or roll beyond ±20° is first nudged back by 0.5°
	/// or 3° per frame.
	/// </summary>
	private void Duzeltme(){
		float rx=Ana.Aci180(transform.rotation.eulerAngles.x);
		float rz=Ana.Aci180(transform.rotation.eulerAngles.z);
		float lim;
		float lim2=70f;

		lim=3f;
		lim2=20f;
		
		float egim_adim=0.5f;
		if (rz>lim2){transform.Rotate(0,0,0-lim);}
		if (rz<-lim2){transform.Rotate(0,0,0- -lim);}
		if (rx>lim2){transform.Rotate(0-egim_adim,0,0);}
		if (rx<-lim2){transform.Rotate(0-(-egim_adim)/1,0,0);}
		
		// Idle adds a 20° correction and freezes physics rotation. Otherwise the threshold becomes
		// 36° with 20° corrections, and rotation is left free.
		if (mode==1){
			// OTURUR
			if (rz>lim2){transform.Rotate(0,0,0-lim2);}
			if (rz<-lim2){transform.Rotate(0,0,0+lim2);}
			if (rx>lim2){transform.Rotate(0-lim2,0,0);}
			if (rx<-lim2){transform.Rotate(0+lim2,0,0);}
			GetComponent<Rigidbody>().freezeRotation=true;
		} else {
			lim2=36f;
			GetComponent<Rigidbody>().freezeRotation=false;
			if (rz>lim2){transform.Rotate(0,0,0-(lim2-16));}
			if (rz<-lim2){transform.Rotate(0,0,0+lim2-16);}
			if (rx>lim2){transform.Rotate(0-(lim2-16),0,0);}
			if (rx<-lim2){transform.Rotate(0+lim2-16,0,0);}
		}
		
		// The dead creature loses all horizontal velocity and keeps a decaying fall.
		if (mode==0){
			GetComponent<Rigidbody>().velocity=new Vector3(0,(GetComponent<Rigidbody>().velocity.y)*0.98f,0);
		}
		
		// The creature is damped every frame. At 60 fps, 0.98 per frame halves horizontal speed in
		// about 34 frames, and upward speed is halved each frame.
		GetComponent<Rigidbody>().angularVelocity=GetComponent<Rigidbody>().angularVelocity*0.97f;
		
		if (GetComponent<Rigidbody>().velocity.y>0){
			GetComponent<Rigidbody>().velocity=new Vector3((GetComponent<Rigidbody>().velocity.x)*0.98f,(GetComponent<Rigidbody>().velocity.y)*0.5f,(GetComponent<Rigidbody>().velocity.z)*0.98f);
		} else {
			GetComponent<Rigidbody>().velocity=new Vector3((GetComponent<Rigidbody>().velocity.x)*0.98f,(GetComponent<Rigidbody>().velocity.y)*0.98f,(GetComponent<Rigidbody>().velocity.z)*0.98f);
		}
		
		
		// More than 1.3 above the terrain, vertical speed is multiplied by 1.1 after the damping
		// above.
		if (transform.position.y-Ana.TerH(transform.position.x,transform.position.z)>1.3f){
			GetComponent<Rigidbody>().velocity=new Vector3((GetComponent<Rigidbody>().velocity.x)*1,(GetComponent<Rigidbody>().velocity.y)*1.1f,(GetComponent<Rigidbody>().velocity.z)*1);
		}

	}

	/// <summary>
	/// A collider whose name starts with 'T' plays the drop sound and the particle burst once, and
	/// only for the creature currently being dropped.
	/// </summary>
	void OnCollisionEnter(Collision co){
		if (co.collider.name[0]=='T'){
			if (tekseferPatla_b){
				if (Ana.dusus_b == true && Ana.preyToDie_go==gameObject){
					Ana.as_dustu.Play();
					patla_ps.Play();
					tekseferPatla_b=false;
				}
			}
			return;
		}
		// The padding keeps ad[4] and Substring(0,4) valid for short names. "kaya" and "agac" set
		// carpma and start the slowdown.
		string ad;
		ad=co.collider.name+"12345";
		char ch=ad[4];
		ad=ad.Substring(0,4);
		if (ad=="kaya"){
			carpma=true;
		} else if (ad=="agac"){
			carpma=true;
		}

		if (carpma==true){
			yavaslatma_b=true;
		}
	}

	void OnTriggerEnter(Collider co){
	}

	/// <summary>
	/// Each bite on a living creature subtracts a from eng and scores 10. For example, from eng 1
	/// with a = 0.3, the fourth bite reaches −0.2, which clamps to 0 and sets mode 0.
	/// </summary>
	void SnakeBite(float a){
		if (mode==0){return;}
		if (mode==0){return;}
		eng-=a;
		if (mode!=0){
			Ana.PuanAdd(10);
		}
		if (eng<=0){
			eng=0f;
			mode=0;
		}
		// The slider shows damage taken, 1 − eng, rather than what remains.
		eng_sp.GetComponent<UISlider>().value=1f-eng;
		if (mode!=0){
			hit_b=true;
			hit_c=0f;
		}
	}

	/// <summary>
	/// Exp parks the object: it stops animation, moves it to a fixed point high above the origin,
	/// and disables physics and the collider. Imp is what brings it back.
	/// </summary>
	private void Exp(){
		expimp=false;
		GetComponent<Animation>().Stop();
		gameObject.transform.position=new Vector3(0,1234567f,0);
		gameObject.rigidbody.useGravity=false;
		cldr.isTrigger=true;
		cldr.enabled=false;
		rigidbody.velocity=new Vector3(0,0,0);
		rigidbody.angularVelocity=new Vector3(0,0,0);
		rigidbody.Sleep();



		if (eng_sp!=null){NGUITools.SetActive(eng_sp.gameObject,false);}
	}

	/// <summary>
	/// renk_zorluk packs a level index (the value divided by 1000) and a prey index (the
	/// remainder). For example, 3015 gives lev 3, av 15 and sprite slot 16.
	/// </summary>
	private void Imp(uint renk_zorluk){
		uint lev=renk_zorluk/1000;
		uint av=renk_zorluk%1000;

		// Only slots 1–20 exist. If av % 100 is 20 or more, the sprites keep their previous
		// values.
		switch(((av%100)+1)){
		case 1:
			eng_sp=Ana.sprite_en_01;
			ces_sp=Ana.cesaret_01;
			kiz_sp=Ana.kizginlik_01;
			break;
		case 2:
			eng_sp=Ana.sprite_en_02;
			ces_sp=Ana.cesaret_02;
			kiz_sp=Ana.kizginlik_02;
			break;
		case 3:
			eng_sp=Ana.sprite_en_03;
			ces_sp=Ana.cesaret_03;
			kiz_sp=Ana.kizginlik_03;
			break;
		case 4:
			eng_sp=Ana.sprite_en_04;
			ces_sp=Ana.cesaret_04;
			kiz_sp=Ana.kizginlik_04;
			break;
		case 5:
			eng_sp=Ana.sprite_en_05;
			ces_sp=Ana.cesaret_05;
			kiz_sp=Ana.kizginlik_05;
			break;
		case 6:
			eng_sp=Ana.sprite_en_06;
			ces_sp=Ana.cesaret_06;
			kiz_sp=Ana.kizginlik_06;
			break;
		case 7:
			eng_sp=Ana.sprite_en_07;
			ces_sp=Ana.cesaret_07;
			kiz_sp=Ana.kizginlik_07;
			break;
		case 8:
			eng_sp=Ana.sprite_en_08;
			ces_sp=Ana.cesaret_08;
			kiz_sp=Ana.kizginlik_08;
			break;
		case 9:
			eng_sp=Ana.sprite_en_09;
			ces_sp=Ana.cesaret_09;
			kiz_sp=Ana.kizginlik_09;
			break;
		case 10:
			eng_sp=Ana.sprite_en_10;
			ces_sp=Ana.cesaret_10;
			kiz_sp=Ana.kizginlik_10;
			break;
		case 11:
			eng_sp=Ana.sprite_en_11;
			ces_sp=Ana.cesaret_11;
			kiz_sp=Ana.kizginlik_11;
			break;
		case 12:
			eng_sp=Ana.sprite_en_12;
			ces_sp=Ana.cesaret_12;
			kiz_sp=Ana.kizginlik_12;
			break;
		case 13:
			eng_sp=Ana.sprite_en_13;
			ces_sp=Ana.cesaret_13;
			kiz_sp=Ana.kizginlik_13;
			break;
		case 14:
			eng_sp=Ana.sprite_en_14;
			ces_sp=Ana.cesaret_14;
			kiz_sp=Ana.kizginlik_14;
			break;
		case 15:
			eng_sp=Ana.sprite_en_15;
			ces_sp=Ana.cesaret_15;
			kiz_sp=Ana.kizginlik_15;
			break;
		case 16:
			eng_sp=Ana.sprite_en_16;
			ces_sp=Ana.cesaret_16;
			kiz_sp=Ana.kizginlik_16;
			break;
		case 17:
			eng_sp=Ana.sprite_en_17;
			ces_sp=Ana.cesaret_17;
			kiz_sp=Ana.kizginlik_17;
			break;
		case 18:
			eng_sp=Ana.sprite_en_18;
			ces_sp=Ana.cesaret_18;
			kiz_sp=Ana.kizginlik_18;
			break;
		case 19:
			eng_sp=Ana.sprite_en_19;
			ces_sp=Ana.cesaret_19;
			kiz_sp=Ana.kizginlik_19;
			break;
		case 20:
			eng_sp=Ana.sprite_en_20;
			ces_sp=Ana.cesaret_20;
			kiz_sp=Ana.kizginlik_20;
			break;
		}

		// Restores full energy and solid physics and starts the creature moving.
		eng=1f;
		eng_sp.GetComponent<UISlider>().value=0;

		// The texture index comes from the level data, so tx must be at least that long.
		rende.material.mainTexture=tx[Ana.levs[lev].avlar[av].renk];

		cldr.enabled=true;
		cldr.isTrigger=false;
		gameObject.rigidbody.useGravity=true;

		expimp=true;
		carpma=false;
		don_b=false;
		mode=2;



		hiz_sinirli=1f;


		mov_mode=0;



		idle_o=0.8f;
		idle_min_t=0.5f;
		idle_max_t=1f;


		// Each tuning factor is orex = min((Ana.man_zorluk + 0.5) × the level value, 1). A larger
		// orex gives faster, more frequent and wider movement.
		float oran,orex;
		float cor=Ana.man_zorluk+0.5f;
		oran=Ana.levs[lev].avlar[av].hiz_p;
		orex=cor*oran;
		if (orex>1f){orex=1f;}
		// Speed change interval: orex 1 gives 0.5–2 s, and orex 0 gives 2.5–10 s.
		hiz_min_t=0.5f+2f*(1-orex);
		hiz_max_t=hiz_min_t*4f;
		hiz_t=1f;

		oran=Ana.levs[lev].avlar[av].hiz_v;
		orex=cor*oran;
		if (orex>1f){orex=1f;}
		// Speed ranges from 0.4–0.6 × speedrun at orex 0 up to 1.1–1.65 × speedrun at orex 1.
		hiz_min=(0.4f+0.7f*orex)*Ana.speedrun;
		hiz_max=hiz_min*1.5f;
		hiz=Ana.speedrun;


		oran=Ana.levs[lev].avlar[av].rot_p;
		orex=cor*oran;
		if (orex>1f){orex=1f;}
		// The wander turn interval is 0.1–0.3 s at orex 1 and 1.7–5.1 s at orex 0.
		rot_min_t=0.1f+1.6f*(1-orex);
		rot_max_t=rot_min_t*3;
		rot_t=1f;

		oran=Ana.levs[lev].avlar[av].rot_t;
		orex=cor*oran;
		if (orex>1f){orex=1f;}
		// This ends between 0.01 and 0.2, which RotSerbest multiplies by 10 to get a turn
		// duration.
		roty_sertlik=0.1f+1.9f*(1-orex);
		roty_sertlik*=0.1f;

		oran=Ana.levs[lev].avlar[av].rot_y;
		orex=cor*oran;
		if (orex>1f){orex=1f;}
		// The wander turn size runs from 5–20° at orex 0 up to 22–88° at orex 1.
		roty_genis_min=5f+17f*orex;
		roty_genis_max=roty_genis_min*4;

		// rot_o is used without the difficulty factor. rot_o 0 gives 0.9 and rot_o 1 gives 0.1.
		oran=Ana.levs[lev].avlar[av].rot_o;
		rot_denge_o=0.1f+0.8f*(1-oran);
		
		transform.rotation=Quaternion.Euler(Vector3.zero);

		// The creature starts with a fast downward velocity.
		rigidbody.velocity=new Vector3(rigidbody.velocity.x,-20f,rigidbody.velocity.z);


		// anger becomes Ana.darbe_t when this creature attacks. With ekA 1 it is 0.7.
		anger=0.7f+(1f-(Ana.levs[lev].avlar[av].ekA))*2;
		courage=Ana.levs[lev].avlar[av].ekB;

		ces_sp.GetComponent<UISlider>().value=courage;
		kiz_sp.GetComponent<UISlider>().value=2.6f-anger;
		// Mass scales with world size and replaces the 100 set in Start.
		rb.mass=0.5f*transform.lossyScale.x;


	}
}
