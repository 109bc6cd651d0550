/*
 * Runs one animal's behaviour each frame from shared static state in Ana: steering, movement,
 * animation, sound, an on-screen bar, attack decisions toward Ana.aaaaBas and Ana.yilannokta,
 * freezing while unseen, being carried by Ana.kartal_ayak_go, and death. Start must run first to
 * cache components and clip names, and Imp then fills every tuning value from Ana.levs and brings
 * the animal into play. Update runs Yilana, IdleCtrl and Prey while mode is not 0, and in mode 2
 * it also runs RotKontrol, Rot, MovCtrl and Mov, in that order. The mode, mode_yilana, mov_mode
 * and queued-turn fields carry state from one step to the next.
 */
using UnityEngine;

public class tigerav_sc : MonoBehaviour {

	/// <summary>
	/// Turn state shared by the RotEmirVer* methods and Rot: rot_emir_b marks a queued command,
	/// rot_sureci_b a turn in progress, rot_nihai_y its total signed yaw within ±180, rot_hedef_t
	/// its duration in seconds, rot_top_y the yaw applied so far and rot_dy this frame's step.
	/// </summary>
	bool rot_sureci_b;
	bool rot_emir_b;
	float rot_nihai_y;
	float rot_hedef_t;
	float rot_dy;
	float rot_top_y;
	
	const float LIM_SU = 7f;
	const float LIM_SU_RED = 7f;
	const float LIM_SINIR = 9f;
	
	/// <summary>
	/// Subtracted from Ana.uzak_mesa in MesafeLim to get the range inside which attacks are rolled.
	/// </summary>
	const float AGAC_MESAFE = 5f;
	
	public Rigidbody rb;
	
	/// <summary>
	/// Indexed by the renk value of the level entry in Imp to pick the body texture.
	/// </summary>
	public Texture[] tx;
	
	int mov_mode;       // hareket modu
	
	/// <summary>
	/// Idle timing for IdleCtrl: idle_o is the value passed to Ana.Sans when deciding to stay idle,
	/// and idle_c counts up to idle_t, which is redrawn between idle_min_t and idle_max_t.
	/// </summary>
	float idle_o;
	float idle_min_t;
	float idle_max_t;
	float idle_t;
	float idle_c;
	
	float hiz; // mov=1 ise bu hız ile
	/// <summary>
	/// hiz_c counts up to hiz_t, and each time it passes, IdleCtrl may draw a new hiz between
	/// hiz_min and hiz_max. hiz_sinirli is the slower walk speed used by mov_mode 1 and 3.
	/// </summary>
	float hiz_c;
	float hiz_t;
	float hiz_min;
	float hiz_max;
	float hiz_min_t;
	float hiz_max_t;
	float hiz_sinirli;
	
	
	
	/// <summary>
	/// Wander timer for RotSerbest. rot_denge_o is passed to Ana.Sans to decide whether a wander
	/// turn is mirrored.
	/// </summary>
	float rot_t;
	float rot_c;
	float rot_min_t;
	float rot_max_t;
	float rot_denge_o;
	
	/// <summary>
	/// roty_sertlik times 10 is the wander turn duration in seconds, and the turn angle is drawn
	/// between roty_genis_min and roty_genis_max.
	/// </summary>
	float roty_sertlik;
	float roty_genis_min;
	float roty_genis_max;
	
	Renderer rende;
	
	/// <summary>
	/// Cleared by Exp so that Update does nothing for a removed animal. Imp sets it again.
	/// </summary>
	public bool expimp;
	
	/// <summary>
	/// Steering hold: while bk is set, RotKontrol only advances bk_c toward bk_t and gives no new
	/// command, so each decision lasts bk_t seconds.
	/// </summary>
	float bk_c,bk_t;
	bool bk;

	Collider cldr;
	
	int mode_yilana;  // 0 ben gördüm yılan beni görmedi - 1 gördü sokmaya hazır - 2 gördü temkinli dokunmuyor 3 görmüyor
	
	Vector3 pos;
	
	bool don_b;
	/// <summary>
	/// 0 plays the death clip and leads to Exp, 1 stands with idle clips, and 2 steers and moves.
	/// </summary>
	int mode;
	
	/// <summary>
	/// carpma is raised by OnCollisionEnter and consumed by RotKontrol. c_don is the unseen-time
	/// counter for freezing, and yavaslatma_b/c force the walk speed for 0.5 s after a hit.
	/// </summary>
	bool carpma;
	float c_don;
	bool yavaslatma_b;
	float yavaslatma_c;
	
	bool carpzip;
	
	public bool sleep;
	AudioSource as_1,as_2;
	/// <summary>
	/// Counter and random interval between sound choices in Au.
	/// </summary>
	float c_au,t_au;
	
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
	/// saldiri_b is the attack intent toggled by Saldiri. hit_b/hit_c run a 0.5 s hit reaction
	/// after SnakeBite, and saldiri_anim chooses one of three attack clips.
	/// </summary>
	bool saldiri_b;
	bool hit_b;
	float saldiri_c;
	float saldiri_t;
	float hit_c;
	int saldiri_anim;
	
	UISprite eng_sp;
	UISprite ces_sp,kiz_sp;

	/// <summary>
	/// eng starts at 1 in Imp and SnakeBite lowers it. anger becomes Ana.darbe_t when an attack
	/// starts, and courage feeds the Ana.Sans rolls in Saldiri.
	/// </summary>
	float eng;
	float anger,courage;
	
	ParticleSystem patla_ps;
	
	bool prey_b;
	bool tekseferPatla_b;
	
	/// <summary>
	/// Needs at least two AudioSource components on the object and one ParticleSystem in its
	/// children, or the array indexing below throws. The mass of 100 is replaced later in Imp.
	/// </summary>
	void Start () {
	
		expimp=true;
	
		rende = gameObject.GetComponentInChildren<Renderer>();
		
		rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
		
		rb.mass = 100f;
		
		 cldr = gameObject.GetComponentInChildren<Collider>();
		
		pos = transform.position;
		
		AudioSource[] as_s = gameObject.GetComponents<AudioSource>();
		as_1 = as_s[0];
		as_2 = as_s[1];
	
		ParticleSystem[] pss = gameObject.GetComponentsInChildren<ParticleSystem>();
		patla_ps = pss[0];
		
		an0="Idle";
		an1="Idle";
		
		an2="Walk";
		an3="Run";
		an4="Death";
		an5="Death";
		an6="Attack";
		an7="Attack Paw";
		an8="Attack Paw";
		an9="Hit Back";
		
		animation[an0].speed = 0.9f;
		animation[an1].speed = 0.9f;
		
		animation[an2].speed = 0.5f;
		animation[an3].speed = 0.7f;
	
		animation[an4].speed = 0.4f;
		animation[an5].speed = 0.4f;
		animation[an6].speed = 1f;
		animation[an7].speed = 1f;
		animation[an8].speed = 1f;
		
		animation[an9].speed = 0.3f;
		
	}
	
	void Update () {
		// Nothing runs while the game is off or after Exp has cleared expimp.
		if(! Ana.game_b)return;
		
		if(!expimp) return;
		
		EngBar();
		
		// A frozen animal wakes as soon as its renderer is visible or it is dying, and it skips
		// all other work that frame.
		if(don_b)
		{
			if(rende.isVisible)DonCoz();
			if(mode==0)DonCoz();
			
			return;
		}
		
		// Near the ground (under 0.7 above Ana.TerH) and with mode_yilana 0 or 3, c_don jumps to
		// 10, so freezing waits only on Ana.donma_t. In the air c_don resets each frame, and in
		// modes 1 and 2 near the ground it simply accumulates.
		if(!rende.isVisible)
		{
			if(transform.position.y-Ana.TerH(transform.position.x,transform.position.z)<0.7f)
			{
			
				if(mode_yilana==0 || mode_yilana==3)c_don=10f;
			}
			else
			{
				c_don=0f;
			}
			
			c_don+=Time.deltaTime;
		
			if(c_don>Ana.donma_t)
			{
				c_don=0f;
				Don();
				return;
			}	
		}
	
		// pos is the frame's starting point for the steering and movement probes.
		pos = transform.position;
		
		Duzeltme();
					
		if(mode!=0)
		{	
			Yilana();	
			IdleCtrl();
			Prey();
		
			if(mode==2)
			{									
				RotKontrol();
				Rot();
				
				MovCtrl();				
				Mov();
			}
		}
		
		Anim();
		
		Au();
		
		// Exp, called from Anim, clears expimp. The check keeps a removed animal from being
		// snapped back to the carrier.
		if(expimp)Prey2();
	}
	
	/// <summary>
	/// While this object is Ana.prey_go it is held standing (mode 1) and prey_b freezes its idle
	/// pose. As Ana.preyToDie_go it enters mode 0, and only the first frame, while Ana.dusus_b is
	/// still false, arms the one-shot landing effect and sets the spin and small drop.
	/// Ana.dusus_to_c is reset on every such frame.
	/// </summary>
	void Prey()
	{
		if(Ana.prey_go==gameObject)
		{
			if(mode!=0)mode=1;
			
			prey_b=true;
		}
		else
		{
			prey_b=false;
			
			if(Ana.preyToDie_go==gameObject)
			{
				mode=0;
				
				if(!Ana.dusus_b)
				{
					tekseferPatla_b=true;
					
					rigidbody.angularVelocity = new Vector3(Random.Range(100f,1000f),0f,Random.Range(100f,1000f));
					rigidbody.velocity = new Vector3(rigidbody.velocity.x,-0.1f,rigidbody.velocity.z);
				}
				
				Ana.dusus_b = true;
				
				Ana.dusus_to_c =0f;				
			}
		}
	}
	
	void Prey2()
	{
		if(Ana.prey_go==gameObject)
		{
			// Hangs the body just below Ana.kartal_ayak_go, offset by 0.99 of its own world
			// height.
			transform.position = new Vector3(Ana.kartal_ayak_go.transform.position.x,Ana.kartal_ayak_go.transform.position.y-transform.lossyScale.y*0.99f,Ana.kartal_ayak_go.transform.position.z);
		}
	}
	
	/// <summary>
	/// Measures from a point 0.1 ahead to Ana.yilannokta. Within 4 units it claims Ana.saldiran_go
	/// unless an attack is active, and when it moves away only the current claimant clears
	/// Ana.zebra_var.
	/// </summary>
	void Yilana()
	{
		Vector3 to=transform.position;
		
		to+=transform.TransformDirection(Vector3.forward*0.1f);
		
		float d=Vector3.Distance(to,Ana.yilannokta.transform.position);
			
		if(d<4.0f)
		{
			if(!Ana.saldiri_var_b)
			{
				Ana.saldiran_go=gameObject;
				
				Ana.zebra_var=true;
			}
		}
		else
		{
			if(Ana.saldiran_go==gameObject)
			{
				Ana.zebra_var=false;
			}	
		}		
			
		// The checks run in order, so with yakin_mesa 2, kova_mesa 5 and uzak_mesa 10, d=1 gives
		// 1, d=3 gives 2, d=12 gives 3 and d=7 gives 0. Setting bk_t to 0 releases any steering
		// hold on the next RotKontrol call.
		if(d<Ana.yakin_mesa)
		{
			mode_yilana=1;
			
			bk_t=0f;
		}
		else if(d<Ana.kova_mesa)
		{
			mode_yilana=2;
		}
		else if(d>Ana.uzak_mesa)
		{
			mode_yilana=3;
		}
		else
		{
			mode_yilana=0;
		}
	}
	
	/// <summary>
	/// Every t_au seconds mode_yilana chooses the sound: 1 plays as_2, 2 plays as_1, and 0 or 3
	/// stops both.
	/// </summary>
	void Au ()
	{
		if(mode==0)
		{
			if(as_1.isPlaying)as_1.Stop();
			if(as_2.isPlaying)as_2.Stop();
			
			return;
		}

		as_1.volume = 0.9f * Ana.set_sound;
		as_2.volume = 0.9f * Ana.set_sound;
		
		c_au+=Time.deltaTime;
		
		if(c_au>t_au)
		{
		
			c_au=0f;
			
			int n=0;
			
			if(mode_yilana==0)n=0;
			else
				if(mode_yilana==1)n=2;
				else
					if(mode_yilana==2)n=1;
					else
						if(mode_yilana==3)n=0;
			
			switch(n)
			{
				case 0:
				if(as_1.isPlaying)as_1.Stop();
				if(as_2.isPlaying)as_2.Stop();
				t_au=Random.Range(0.5f,1f);
				break;
				
				case 1:
				t_au=Random.Range(0.5f,1.5f);
				if(as_2.isPlaying)as_2.Stop();
				if(!as_1.isPlaying)as_1.Play();
				break;
				
				case 2:
				t_au=Random.Range(0.3f,0.9f);
				if(as_1.isPlaying)as_1.Stop();
				if(!as_2.isPlaying)as_2.Play();
				break;
			}
		}
	}
	
	/// <summary>
	/// Handles branches in priority order, and each one queues at most one turn and sets its own
	/// hold: out of bounds, water ahead, collision while not close, collision while close, attack,
	/// close, obstacle ahead, then wandering.
	/// </summary>
	void RotKontrol()
	{
	
		if(bk)
		{
			bk_c+=Time.deltaTime;
			
			if(bk_c>bk_t)
			{		
				bk_c=0f;
				
				bk=false;
			}
			
			return;
		}


		bool sinir_disi=false;
	
		bool su,yakin;su=yakin=false;
				
		if(Mathf.Abs(transform.position.x)>Ana.TH)sinir_disi=true;
		if(Mathf.Abs(transform.position.z)>Ana.TH)sinir_disi=true;

		// Starts from a random offset and steps 30° at most 11 times until the point 9 units ahead
		// is inside Ana.TH. If all tries fail, the last heading tried is used anyway.
		if(sinir_disi)
		{
			rot_t=3f;
			
			int a=0;
			
			float x=Random.Range(10,320);
			
			Transform tr=transform;
			Quaternion ilk_rot = tr.rotation;
			// tr is the live transform, not a copy, so the animal is turned back after these
			// probe rotations, before the final heading command.
			tr.Rotate(0f,x,0f);
		
			Vector3 to=pos+tr.TransformDirection(Vector3.forward*9.0f);
			
			while((Mathf.Abs(to.z)>Ana.TH || Mathf.Abs(to.x)>Ana.TH) && a<11)
			{
				tr.Rotate(0f,30f,0f);
				
				a++;
				
				to=pos+tr.TransformDirection(Vector3.forward*9.0f);
			}
			
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y,0.3f);
			
			bk=true;
		
			bk_c=0f;
			bk_t=2f;
		
			return;
		}
		
		// Water is any point 7 units ahead whose unclamped terrain height is below Ana.su_y.
		Vector3 ileri=pos+transform.TransformDirection(Vector3.forward*7.0f);
		
		if(Ana.TerHLimitsiz(ileri.x,ileri.z)<Ana.su_y)su=true;
		
		if(mode_yilana==1 || mode_yilana==2)yakin=true;
		
		// While attacking, closeness and collisions are ignored so that control reaches the attack
		// branch.
		if(saldiri_b)
		{
			yakin=false;
			carpma=false;
		}

		if(su)
		{
			
			// Lengthens the wander timer. The probe then searches like the bounds branch, but
			// needs terrain 0.1 above the water level.
			rot_t*=5f;
			
			int a1=0;
			
			float x=Random.Range(10,320);
			
			Transform tr=transform;
			Quaternion ilk_rot = tr.rotation;
			tr.Rotate(0f,x,0f);
		
			Vector3 to=pos+tr.TransformDirection(Vector3.forward*7.0f);
			
			float y=Ana.TerHLimitsiz(to.x,to.z);
			
			while(y<Ana.su_y+0.1f && a1<11)
			{
				tr.Rotate(0f,30f,0f);
				
				a1++;
				
				to=pos+tr.TransformDirection(Vector3.forward*7.0f);
				
				y=Ana.TerHLimitsiz(to.x,to.z);
			}
			
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y,0.3f);
			
			bk=true;
		
			bk_c=0f;
			bk_t=2f;
		
			return;
	
		}
		
		if(!yakin && carpma)
		{
		
			carpma=false;

			// Turns roughly around, between 150° and 210° from the current heading.
			float a=Random.Range(150f,210f);
			
			RotEmirVerSagaSola(a,0.3f);
			
			bk=true;
			
			bk_c=0f;
			bk_t=0.4f;
			
			return;	
		}
		
		if(yakin && carpma)
		{
			carpma=false;
			
			float y=Ana.aaaaBas.transform.rotation.eulerAngles.y;
			// the player's heading within 180 degrees of our back, so neither range wraps at ±180
			y = Ana.Aci180(y - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
			
			
			// Picks a heading inside both the 150° arc around the adjusted player heading y and
			// the rear arc 100°–260° from its own yaw. With y at 180 and its own yaw 0, the arcs
			// are 105–255 and 100–260, so the pick falls in 105–255. If they do not overlap, the
			// rear arc alone is used.
			float y1,y2,y3,y4;
				
			float yy;
		
			yy=y+75.0f;
			
			float y_diger=y-75.0f;
			
			if(y_diger<yy)
			{
				y1=y_diger;
				y2=yy;
			}
			else
			{
				y1=yy;
				y2=y_diger;
			}
			
			y=transform.rotation.eulerAngles.y;
			
			yy=y+260.0f;
			
			y_diger=y+100.0f;
			
			if(y_diger<yy)
			{
				y3=y_diger;
				y4=yy;
			}
			else
			{
				y3=yy;
				y4=y_diger;
			}

			
			float yfin1,yfin2;
			
			if(y1<y3)yfin1=y3;
			else yfin1=y1;
			
			if(y2<y4)yfin2=y2;
			else yfin2=y4;
			
			if(yfin1<yfin2)
			{
				yy=Random.Range(yfin1,yfin2);
			}
			else
			{
				yy=Random.Range(y3,y4);
			}	
		
			RotEmirVerEuler(yy,0.3f);
				
			bk=true;
			
			bk_c=0f;
			bk_t=1f;
			
			return;
		}
		
		// Saldiri updates saldiri_b before it is read below.
		Saldiri();
		
		if(saldiri_b)
		{
			// When close and facing within 90° of the player's heading, it first turns 120°–155°
			// away on the side of the difference, and only later faces Ana.yilannokta.
			if(mode_yilana==1)
			{
				float ben_y=Ana.Aci180(transform.rotation.eulerAngles.y);
				float bas_y=Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
				
				float fark=ben_y-bas_y;
				fark=Ana.Aci180(fark);
				
				if(Mathf.Abs(fark)<90f)
				{
					fark=Mathf.Sign(fark)*Random.Range(120f,155f);
					
					RotEmirVerSagaSola(fark,0.4f);
					
					bk=true;
					
					bk_c=0f;
					bk_t=0.45f;
					
					return;
				}
			}
			
			Vector3 yl=Ana.yilannokta.transform.position;
			yl+=Ana.yilannokta.transform.TransformDirection(Vector3.forward*-0f);
			
			Vector3 ben=transform.position;
			ben+=transform.TransformDirection(Vector3.forward*-0f);
			
			Quaternion q=Quaternion.LookRotation(yl-ben);
			
			RotEmirVerQuad(q,0.4f);
			
			bk=true;
			
			bk_c=0f;
			bk_t=0.45f;
			
			return;
		}
		
		if(yakin)
		{
			// If a 0.2 step forward brings it nearer Ana.aaaaBas, it turns to the player's heading
			// ±75°, otherwise it keeps wandering.
			Vector3 to=pos+transform.TransformDirection(Vector3.forward*0.2f);
			
			float d1=Vector3.Distance(to,Ana.aaaaBas.transform.position);
			float d2=Vector3.Distance(pos,Ana.aaaaBas.transform.position);
			
			
			if(d1<d2)
			{
				float y=Ana.aaaaBas.transform.rotation.eulerAngles.y;
				
				float x=Random.Range(-75,75);
				
				y+=x;
				
				RotEmirVerEuler(y,0.3f);
				
				bk=true;
			
				bk_c=0f;
				bk_t=0.2f;
			
				return;
			}
			else
			{
			
				RotSerbest();
				
				return;
			}
		}
		
		Vector3 bas=new Vector3(transform.position.x,transform.position.y,transform.position.z);
		Vector3 yon=transform.TransformDirection(Vector3.forward*1f);
		
		Ray ray=new Ray(bas,yon);
		
		Debug.DrawRay(bas,yon);
		
		RaycastHit hit;
		
		if(Physics.Raycast(ray,out hit,5f))
		{
			// The padding keeps Substring(0,4) from throwing on names shorter than four
			// characters. Hits on names starting "agac" are not avoided.
			string isim=hit.collider.name+"12345";
			
			if(isim.Substring(0,4)!="agac")
			{
				float don_a=Random.Range(10f,30f);
				
				RotEmirVerSagaSola(don_a,0.1f);
				
				bk=true;
				
				bk_c=0f;
				bk_t=0.12f;
				
				return;
			}
		}
		
		RotSerbest();
	}
	
	/// <summary>
	/// Every rot_t seconds it redraws rot_t and queues a wander turn. Imp keeps roty_sertlik
	/// between 0.01 and 0.2, so a turn takes 0.1 to 2 s.
	/// </summary>
	void RotSerbest()
	{
		rot_c+=Time.deltaTime;
		
		if(rot_c>rot_t)
		{
			rot_c=0f;
			
			rot_t=Random.Range(rot_min_t,rot_max_t);
			
			
			float tt = roty_sertlik*10f ;
			
			float angle=Random.Range(roty_genis_min,roty_genis_max);

			if( Ana.Sans(rot_denge_o) ){ angle*=-1f; }
			
			RotEmirVerSagaSola(angle,tt);
		}
	}
	
	/// <summary>
	/// Each RotEmirVer* drops any turn in progress and queues a new one that Rot starts next frame.
	/// This one takes a relative angle, while Quad and Euler take an absolute target and subtract
	/// the current yaw.
	/// </summary>
	void RotEmirVerSagaSola(float y,float t)
	{		
		rot_sureci_b=false;
		
		rot_nihai_y=Ana.Aci180(y);
		
		rot_hedef_t=t;
		
		rot_emir_b=true;	
	}
	
	void RotEmirVerQuad(Quaternion q,float t)
	{
		rot_sureci_b=false;
		
		rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		
		rot_hedef_t=t;
		
		rot_emir_b=true;	
	}
	
	void RotEmirVerEuler(float y,float t)
	{
		rot_sureci_b=false;
		
		rot_nihai_y=Ana.Aci180(y-transform.rotation.eulerAngles.y);
		
		rot_hedef_t=t;
		
		rot_emir_b=true;	
	}
	
	/// <summary>
	/// Each frame turns by dt·total/duration and clamps the last step so the applied magnitude
	/// equals the total. For example, 90° in 0.3 s at dt 0.02 gives 6° steps over 15 frames.
	/// Rebuilding the rotation from yaw alone also zeroes pitch and roll while turning.
	/// </summary>
	void Rot()
	{
		if((!rot_sureci_b) && rot_emir_b)
		{
			rot_emir_b=false;
			rot_sureci_b=true;
		
			rot_top_y=0f;
		}
		
		
		
		if(rot_sureci_b)
		{
			rot_dy=Time.deltaTime*rot_nihai_y/rot_hedef_t;
			
			float q=Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);
			
			if(q<Mathf.Abs(rot_dy))
			{
				rot_dy=Mathf.Sign(rot_dy)*q;
				
				rot_sureci_b=false;
			}
			
			float a=transform.rotation.eulerAngles.y;
			
			transform.rotation = Quaternion.Euler(0,a+rot_dy,0);
			
			rot_top_y+=rot_dy;
		}
	}
	
	/// <summary>
	/// In mode 1 it switches to moving at once when mode_yilana is 1 or 2. Otherwise it waits
	/// idle_t, then moves on when Ana.Sans fails, and returns early while the timer runs. The speed
	/// timer can send the animal back to mode 1 or draw a new hiz, and it does neither while close.
	/// </summary>
	void IdleCtrl()
	{
		if(mode==1)
		{
			if(mode_yilana==1 || mode_yilana==2)mode=2;
			else
			{
				idle_c+=Time.deltaTime;
			
				if(idle_c>idle_t)
				{					
					float oo=idle_o;
					
					if(mode_yilana==3)oo=0.95f;
					
					idle_c=0f;		
					idle_t=Random.Range(idle_min_t,idle_max_t);
					
					if(!Ana.Sans(oo))mode=2;
				}
				else return;
			}
		}
		
		hiz_c+=Time.deltaTime;
		
		if(hiz_c>hiz_t)
		{
			hiz_c=0f;
			hiz_t=Random.Range(hiz_min_t,hiz_max_t);
			
			float oo=idle_o;
			
			if(mode_yilana==3)oo=0.95f;
			else if(mode_yilana==1 || mode_yilana==2)
				return;
			
			if(Ana.Sans(oo))
			{
				mode=1;
				
				return;
			}
			
			hiz = Random.Range(hiz_min,hiz_max);
		}
	}
	
	/// <summary>
	/// mov_mode 0 runs at hiz, 1 walks at hiz_sinirli, 2 stands and 3 charges. Near the Ana.THLIM
	/// edge it stands and shortens the steering hold to 0.1 s. While any attack is active
	/// elsewhere, it keeps full speed.
	/// </summary>
	void MovCtrl()
	{
		mov_mode=0;
		
		Vector3 to=transform.position+transform.TransformDirection(Vector3.forward*7.0f);
		
		if(Mathf.Abs(to.x)>Ana.THLIM || Mathf.Abs(to.z)>Ana.THLIM)
		{
			mov_mode=2;
			
			bk_t=0.1f;
			return;
		}
		
		if(mode_yilana==1 && saldiri_b)
		{
			 
			mov_mode=3;
			return;
		}
		
		if(Ana.saldiri_var_b)
		{
			return;
		}
		
		
		
		if(mode_yilana==1 || mode_yilana==2)
		{
			float ff1=Vector3.Distance(Ana.aaaaBas.transform.position,pos);
				
			to=pos+transform.TransformDirection(Vector3.forward*0.1f);
				
			float ff2=Vector3.Distance(Ana.aaaaBas.transform.position,to);
						
			// Stops when a small step forward would bring it nearer Ana.aaaaBas.
			if(ff2<ff1)
			{
				mov_mode=2;
				
				return;
			}
		}
				
		if(yavaslatma_b)
		{
			mov_mode=1;
			
			yavaslatma_c+=Time.deltaTime;
			
			if(yavaslatma_c>0.5f)
			{
				yavaslatma_b=false;
				yavaslatma_c=0;
			}
		}
	}
	
	/// <summary>
	/// Moves the transform directly, not through forces. The charge runs at twice hiz_sinirli and
	/// stops within 1 unit of Ana.aaaaBas.
	/// </summary>
	void Mov()
	{			
		switch(mov_mode)
		{
			case 0:
			transform.position+=transform.TransformDirection(
												Vector3.forward*hiz*Time.deltaTime);
			break;
			
			
			case 1:
			transform.position+=transform.TransformDirection(
												Vector3.forward*hiz_sinirli*Time.deltaTime);
			break;
			
			case 2:
			break;
			
			case 3:
				float d=Vector3.Distance(Ana.aaaaBas.transform.position,transform.position);
			
				if(d>1)
				{
					transform.position+=transform.TransformDirection(Vector3.forward*hiz_sinirli*2*Time.deltaTime);
				}
			break;
			
			
		}
	}
	
	/// <summary>
	/// Freezing removes gravity, turns the collider into a trigger, zeroes motion and sleeps the
	/// body. DonCoz restores only the collider and gravity.
	/// </summary>
	void Don()
	{
		gameObject.rigidbody.useGravity=false;
		cldr.isTrigger=true;
		
		rigidbody.velocity=new Vector3(0,0,0);
		rigidbody.angularVelocity=new Vector3(0,0,0);
		
		rigidbody.Sleep();
		
		don_b=true;
	}
	
	void DonCoz()
	{
		cldr.isTrigger=false;
		
		gameObject.rigidbody.useGravity=true;
		
		don_b=false;
	}
	
	/// <summary>
	/// Inside range, every 2–4 s (the integer Range excludes 5) it rolls courage to start an attack
	/// or 1−courage to stop one. No roll happens while any attack is active, and leaving range
	/// cancels the intent and resets the timer to 1 s.
	/// </summary>
	void Saldiri()
	{
		if(MesafeLim())
		{
			saldiri_c+=Time.deltaTime;
			
			if(Ana.saldiri_var_b)return;
			
			if(saldiri_c>saldiri_t)
			{
				saldiri_c=0f;
				saldiri_t=Random.Range(2,5);
					
					
				if(saldiri_b)
				{
					float ss=1f-courage;
					
					if(Ana.Sans(ss))saldiri_b=false;
				}
				else
				{
					float ss=courage;
					
					if(Ana.Sans(ss))saldiri_b=true;
				}
			}
		}
		else
		{
			saldiri_b=false;
			
			saldiri_c=0f;
			saldiri_t=1f;
		}
		
		
		
	}
	
	bool MesafeLim()
	{
		float d=Vector3.Distance(transform.position,Ana.aaaaBas.transform.position);
				
		// For example, uzak_mesa 20 gives a limit of 15.
		float l=Ana.uzak_mesa-AGAC_MESAFE;
		
		if(d<l){ return true; }
		
		return false;
	}
	
	float MesafeKac()
	{
		float d=Vector3.Distance(transform.position,Ana.aaaaBas.transform.position);
				

		return d;
	}
	
	void EngBar()
	{
		
		// The bar is hidden when the animal is unseen or mode_yilana is 0 or 3. The tiny random
		// offset is added to each slider value on every frame.
		if(!rende.isVisible || mode_yilana == 3 || mode_yilana == 0)
		{
			if(eng_sp!=null)NGUITools.SetActive(eng_sp.gameObject,false);
			
			return;
		}
		
		if(eng_sp!=null)NGUITools.SetActive(eng_sp.gameObject,true);
		
		ces_sp.GetComponent<UISlider>().value=courage+Random.Range(0.0001f,0.001f);
		
		kiz_sp.GetComponent<UISlider>().value=(2.6f-anger)+Random.Range(0.0001f,0.001f);
				
		Vector3 to=transform.position+transform.TransformDirection(Vector3.up*2f);
		
		Vector3 to2 = Ana.play_cam.WorldToViewportPoint(to);
		
		// Maps the viewport point of a spot 2 units up into a UI space 1280 wide at 16:9, centred
		// on 0. On 1920×1080 the space is 1280×720, and a viewport point (0.75, 0.5) becomes (320,
		// 0). On 1024×768 it becomes 1280×960.
		float uy2=Screen.height;
		
		float ux2=Screen.width;
		
		
		float aspect=uy2/ux2;
		
		//16:9
		
		float aspectofficial=0.5625f;
		
		float aspecth=aspectofficial/aspect;
		
		
		
		if( aspect<=aspectofficial )
		{
			ux2=1280*aspecth;
			uy2=720;
		}
		else
		{
			uy2=720*(1f/aspecth);
			ux2=1280;
		}
		
		to2.x*=ux2;
		to2.x-=ux2/2f; 
		
		to2.y*=uy2;
		to2.y-=uy2/2f;
		
		eng_sp.transform.localPosition=to2;
	}
	
	void Anim()
	{
	
		// Once the death clip passes 85%, it clears Ana.dusus_b, adds 100 points, counts
		// Ana.gorev_c toward Ana.gorev_h and removes the animal.
		if(mode==0)
		{
			if(! animation.IsPlaying(an4))
			{
				animation.CrossFade(an4,0.03f);
			}
			else if(animation[an4].normalizedTime>0.85f)
			{
				Ana.dusus_b = false;
				
				Ana.PuanAdd(100);
				
				Ana.gorev_c++;
				
				if(Ana.gorev_c>=Ana.gorev_h)Ana.LevelOk();
				
				Exp();
				return;
			}
		}
		
		// The hit clip overrides all other clips for 0.5 s after each bite.
		if(hit_b)
		{
			hit_c+=Time.deltaTime;

			if(hit_c>0.5f)
			{
				hit_b=false;
			}
			else
			{
				if(! animation.IsPlaying(an9))
				{
					animation.CrossFade(an9,0.03f);
				}

				return;
			}
		}
		else
		if(mode==2)
		{
			if(mov_mode==0)
			{
				if(! animation.IsPlaying(an3))animation.CrossFade(an3,0.05f);
			}
			else if(mov_mode==1)
			{	
				if(! animation.IsPlaying(an2))animation.CrossFade(an2,0.05f);
			}
			else if(mov_mode==2)
			{
				
				if(! animation.IsPlaying(an1))animation.CrossFade(an1,0.1f);
			}
			else if(mov_mode==3)
			{
				// An attack clip starts only while no attack is active. It claims
				// Ana.saldiri_var_b and sets the Ana.darbe_* values, with a 300 force forward,
				// left or right. Past 85% it returns to walking and draws the next clip from 0 to
				// 2.
				switch(saldiri_anim)
				{
					case 0:
					if(! animation.IsPlaying(an6))
					{
					
						if(! Ana.saldiri_var_b)
						{
							Ana.saldiran_go=gameObject;
							
							Ana.saldiri_var_b=true;
							
							Ana.darbe_direk_b=true;
							Ana.darbe_c=0f;
							Ana.darbe_t=anger;
							Ana.darbe_kuvvet=
							
							Vector3.up*0f+
							transform.TransformDirection(Vector3.forward*300f);
								
							animation.CrossFade(an6,0.1f);
						}
					}
					else if(animation[an6].normalizedTime>0.85f)
					{
						animation.Stop(an6);
						if(! animation.IsPlaying(an2))animation.CrossFade(an2,0.05f);
						
						saldiri_anim=Random.RandomRange(0,3);
						
						Debug.Log(saldiri_anim.ToString());
					}
					break;
					
					case 1:
					if(! animation.IsPlaying(an7))
					{
						if(! Ana.saldiri_var_b)
						{						
							Ana.saldiran_go=gameObject;
							
							Ana.saldiri_var_b=true;
							
							Ana.darbe_direk_b=true;
							Ana.darbe_c=0f;
							Ana.darbe_t=anger;
							Ana.darbe_kuvvet=
							
							Vector3.up*0f+
							transform.TransformDirection(Vector3.left*300f);
								
							animation.CrossFade(an7,0.1f);
						}
					}
					else if(animation[an7].normalizedTime>0.85f)
					{
						animation.Stop(an7);
						if(! animation.IsPlaying(an2))animation.CrossFade(an2,0.05f);
						
						saldiri_anim=Random.RandomRange(0,3);
						
						Debug.Log(saldiri_anim.ToString());
						
					}
					break;
					
					case 2:
					if(! animation.IsPlaying(an8))
					{
						if(! Ana.saldiri_var_b)
						{						
							Ana.saldiran_go=gameObject;
							
							Ana.saldiri_var_b=true;
							
							Ana.darbe_direk_b=true;
							Ana.darbe_c=0f;
							Ana.darbe_t=anger;
							Ana.darbe_kuvvet=
							
							Vector3.up*0f+
							transform.TransformDirection(Vector3.right*300f);
								
							animation.CrossFade(an8,0.1f);
						}
					}
					else if(animation[an8].normalizedTime>0.85f)
					{
						animation.Stop(an8);
						if(! animation.IsPlaying(an2))animation.CrossFade(an2,0.05f);
							
						
						saldiri_anim=Random.RandomRange(0,3);
						
						Debug.Log(saldiri_anim.ToString());
						
					}
					break;
				}
			}
		}
		else if(mode==1)
		{
			// While carried, the idle clip is held still at 10%, and afterwards its speed is
			// restored to 1.
			if(prey_b)
			{
				if(!animation.IsPlaying(an0))
				{
					animation.Play(an0);
					
					animation[an0].normalizedTime = 0.1f;
					
					animation[an0].speed=0f;
				}
				
				return;
			}
			
			if(animation[an0].speed==0f)
			{
				animation[an0].speed=1f;
			}
			
			if(Ana.Sans(0.3f))	
			{
			
				if(! animation.IsPlaying(an0))
				if(! animation.IsPlaying(an1))
				{
					animation.CrossFade(an1,0.2f);
				}
			}
			else
			{
			
			
				if(! animation.IsPlaying(an1))
				if(! animation.IsPlaying(an0))
				{
					animation.CrossFade(an0,0.2f);
				}
			}
		}
	}
	
	/// <summary>
	/// Works from the pitch and roll read once at the start, so the corrections add up. In mode 1 a
	/// roll of 25 is turned back by 3 and then by 20 in the same frame, and the body's rotation is
	/// frozen. Other modes use a ±36 limit with 20° corrections and free physics rotation.
	/// </summary>
	void Duzeltme()
	{
		float x=Ana.Aci180(transform.rotation.eulerAngles.x);
		float z=Ana.Aci180(transform.rotation.eulerAngles.z);

		float x2,z2;
		
		x2=3f; z2=20f;
		
		float a=0.5f;
		
		if(z>z2)
		{
			transform.Rotate(0,0,0f-x2);
		}		
		
		if(z<-z2)
		{
			transform.Rotate(0,0,0f- -x2);
		}

		
		
		if(x>z2)
		{
			transform.Rotate(0f-a,0,0);
		}
		
		if(x<-z2)
		{
			transform.Rotate(0f- -a/1f,0,0);
		}
		
		if(mode==1)
		{
			
			if(z>z2)
			{
				transform.Rotate(0,0,0f-z2);
			}		
			
			if(z<-z2)
			{
				transform.Rotate(0,0,0f- -z2);
			}
			
			
			if(x>z2)
			{
				transform.Rotate(0f-z2,0,0);
			}
			
			if(x<-z2)
			{
				transform.Rotate(0f- -z2,0,0);
			}
			
			rigidbody.freezeRotation=true;
		}
		else
		{
			
			z2=36f;
			
			rigidbody.freezeRotation=false;
			
			if(z>z2)
			{
				transform.Rotate(0,0,0f-(z2-16f));
			}		
			
			if(z<-z2)
			{
				transform.Rotate(0,0,0f- -(z2-16f));
			}
			
			
			if(x>z2)
			{
				transform.Rotate(0f-(z2-16f),0,0);
			}
			
			if(x<-z2)
			{
				transform.Rotate(0f- -(z2-16f),0,0);
			}
		}		
		
		// Mode 0 removes horizontal velocity and damps vertical velocity.
		if(mode==0)
		{
			rigidbody.velocity=new Vector3(0,rigidbody.velocity.y*0.98f,0);		
		}
		
		rigidbody.angularVelocity=rigidbody.angularVelocity*0.97f;
		
		// Upward velocity is halved each frame, so a rise at 4 becomes 2. Other components lose 2%
		// each frame.
		if(rigidbody.velocity.y>0f)
		rigidbody.velocity=new Vector3(rigidbody.velocity.x*0.98f,
		rigidbody.velocity.y*0.5f,
		rigidbody.velocity.z*0.98f);
		else
		rigidbody.velocity=new Vector3(rigidbody.velocity.x*0.98f,
		rigidbody.velocity.y*0.98f,
		rigidbody.velocity.z*0.98f);
		
		float U=0.5f;
		float UU=1.1f;
		
		// More than 1.3 above the terrain, vertical velocity grows by 10% per frame.
		if(transform.position.y-Ana.TerH(transform.position.x,transform.position.z)>U+0.8f)
		rigidbody.velocity=new Vector3(rigidbody.velocity.x*1f,
		rigidbody.velocity.y*UU,
		rigidbody.velocity.z*1f);
	}
	
	void OnCollisionEnter(Collision co)
	{	
		// Colliders named from 'T' only trigger the one-time landing sound and particles for the
		// dropped prey, and they never raise carpma.
		if(co.collider.name[0]=='T')
		{
			if(tekseferPatla_b && Ana.dusus_b && Ana.preyToDie_go==gameObject)
			{
				Ana.as_dustu.Play();
				patla_ps.Play();
				
				tekseferPatla_b=false;
			}
				 
			return;
		}
		
		string d=co.collider.name+"12345";
		
		d=d.Substring(0,4);	
		
		if(d=="kaya")
		{
			carpma=true;	
		}			
		else if(d=="agac")
		{
			carpma=true;	
		}

		// carpma may still be set from an earlier hit, so any later collision restarts the
		// slowdown.
		if(carpma)yavaslatma_b=true;
	}

	void OnTriggerEnter(Collider co)
	{	
	}
	
	/// <summary>
	/// Lowers eng by a and adds 10 points. At zero or below it clamps eng and enters mode 0,
	/// otherwise it starts the hit reaction. The slider shows 1−eng, so eng 1 with a 0.4 leaves 0.6
	/// and the slider reads 0.4.
	/// </summary>
	void SnakeBite(float a)
	{
		if(mode == 0)return;
		
		eng-=a;
		if(mode!=0)Ana.PuanAdd(10);
		
		if(eng<=0f)
		{
			eng=0f;
			
			mode=0;
		}
		eng_sp.GetComponent<UISlider>().value=1f-eng;
		
		if(mode!=0)
		{
			hit_b=true;
			hit_c=0f;
		}
	}
	
	/// <summary>
	/// Takes the animal out of play without destroying it: it is moved far away, its collider
	/// disabled, its motion stopped and its bar hidden, ready for Imp.
	/// </summary>
	void Exp()
	{
		expimp=false;

		animation.Stop();

		gameObject.transform.position=new Vector3(0,1234567f,0);
		
		gameObject.rigidbody.useGravity=false;
		cldr.isTrigger=true;
		cldr.enabled= false;
		
		rigidbody.velocity=new Vector3(0,0,0);	
		rigidbody.angularVelocity=new Vector3(0,0,0);
		
		rigidbody.Sleep();
		
		if(eng_sp!=null)NGUITools.SetActive(eng_sp.gameObject,false);
	}
	
	/// <summary>
	/// Spawns or respawns the animal from a packed code: thousands select the level entry in
	/// Ana.levs, the remainder selects the animal entry and its bar set. Example: 2015 gives lev
	/// 2 and av 15, which picks the 16th bar set.
	/// </summary>
	void Imp(uint renk_zorluk)
	{
		uint lev = renk_zorluk/1000;
		
		uint av = renk_zorluk%1000;
				
		string ss = av.ToString();
		if(av<10)ss="0"+ss;
		
		// Values of av%100 of 20 or more match no case and keep the bar sprites from the previous
		// call.
		switch(av%100+1)
		{
			case 1:eng_sp = Ana.sprite_en_01;ces_sp=Ana.cesaret_01;kiz_sp=Ana.kizginlik_01;break;
			case 2:eng_sp = Ana.sprite_en_02;ces_sp=Ana.cesaret_02;kiz_sp=Ana.kizginlik_02;break;
			case 3:eng_sp = Ana.sprite_en_03;ces_sp=Ana.cesaret_03;kiz_sp=Ana.kizginlik_03;break;
			case 4:eng_sp = Ana.sprite_en_04;ces_sp=Ana.cesaret_04;kiz_sp=Ana.kizginlik_04;break;
			case 5:eng_sp = Ana.sprite_en_05;ces_sp=Ana.cesaret_05;kiz_sp=Ana.kizginlik_05;break;
			case 6:eng_sp = Ana.sprite_en_06;ces_sp=Ana.cesaret_06;kiz_sp=Ana.kizginlik_06;break;
			case 7:eng_sp = Ana.sprite_en_07;ces_sp=Ana.cesaret_07;kiz_sp=Ana.kizginlik_07;break;
			case 8:eng_sp = Ana.sprite_en_08;ces_sp=Ana.cesaret_08;kiz_sp=Ana.kizginlik_08;break;
			case 9:eng_sp = Ana.sprite_en_09;ces_sp=Ana.cesaret_09;kiz_sp=Ana.kizginlik_09;break;
			case 10:eng_sp = Ana.sprite_en_10;ces_sp=Ana.cesaret_10;kiz_sp=Ana.kizginlik_10;break;
			
			case 11:eng_sp = Ana.sprite_en_11;ces_sp=Ana.cesaret_11;kiz_sp=Ana.kizginlik_11;break;
			case 12:eng_sp = Ana.sprite_en_12;ces_sp=Ana.cesaret_12;kiz_sp=Ana.kizginlik_12;break;
			case 13:eng_sp = Ana.sprite_en_13;ces_sp=Ana.cesaret_13;kiz_sp=Ana.kizginlik_13;break;
			case 14:eng_sp = Ana.sprite_en_14;ces_sp=Ana.cesaret_14;kiz_sp=Ana.kizginlik_14;break;
			case 15:eng_sp = Ana.sprite_en_15;ces_sp=Ana.cesaret_15;kiz_sp=Ana.kizginlik_15;break;
			case 16:eng_sp = Ana.sprite_en_16;ces_sp=Ana.cesaret_16;kiz_sp=Ana.kizginlik_16;break;
			case 17:eng_sp = Ana.sprite_en_17;ces_sp=Ana.cesaret_17;kiz_sp=Ana.kizginlik_17;break;
			case 18:eng_sp = Ana.sprite_en_18;ces_sp=Ana.cesaret_18;kiz_sp=Ana.kizginlik_18;break;
			case 19:eng_sp = Ana.sprite_en_19;ces_sp=Ana.cesaret_19;kiz_sp=Ana.kizginlik_19;break;
			case 20:eng_sp = Ana.sprite_en_20;ces_sp=Ana.cesaret_20;kiz_sp=Ana.kizginlik_20;break;
		}
	
		eng = 1f;
		
		eng_sp.GetComponent<UISlider>().value=0f;
		
		rende.material.mainTexture = tx[Ana.levs[lev].avlar[av].renk];
		
		cldr.enabled=true;
		cldr.isTrigger=false;
		
		gameObject.rigidbody.useGravity=true;
		
		expimp=true;
		
		carpma=false;
		
		don_b=false;
		
		mode=2;
		
		hiz_sinirli=1f;//hız sınırı su türünde saldırıp uzak dururken
		
		mov_mode=0;
		
		idle_o=0.8f;
		
		idle_min_t=0.5f;
		idle_max_t=1f;
		
		
		float a=0f;
		
		float u;
		
		float f;
		
		// Each level factor below is scaled by f and clamped to 1 as u. With hiz_p 0.5 and f 1, u
		// is 0.5, so the speed period is drawn from 1.5 to 6 s.
		f=Ana.man_zorluk+0.5f;
		
		a=Ana.levs[lev].avlar[av].hiz_p;
		
		u = f*a;
		
		if(u>1f)u=1f;
		
		hiz_min_t = 0.5f+2f*(1f-u);
		
		hiz_max_t = hiz_min_t*4f;
		
		hiz_t=1f;
		
		a=Ana.levs[lev].avlar[av].hiz_v;
		
		u = f*a;
		
		if(u>1f)u=1f;
		
		// With u 0.5, hiz_min is 0.75·Ana.speedrun and hiz_max is 1.125·Ana.speedrun.
		hiz_min = (0.4f+0.7f*u)*Ana.speedrun;
		
		hiz_max = hiz_min*1.5f;
		
		hiz=Ana.speedrun;
			
		
		
		a=Ana.levs[lev].avlar[av].rot_p;
		
		u = f*a;
		
		if(u>1f)u=1f;
		
		// At u 1 wander turns come every 0.1–0.3 s, and at u 0 every 1.7–5.1 s.
		rot_min_t = 0.1f+1.6f*(1f-u);
		
		rot_max_t = rot_min_t*3f;
		
		rot_t=1f;
		
		a=Ana.levs[lev].avlar[av].rot_t;
		
		u = f*a;
		
		if(u>1f)u=1f;
		
		roty_sertlik=0.1f+1.9f*(1f-u);
		
		roty_sertlik*=0.1f;
		
		
		
		a=Ana.levs[lev].avlar[av].rot_y;
		
		u = f*a;
		
		if(u>1f)u=1f;
		
		// Wander angles range from 5–20° at u 0 up to 22–88° at u 1.
		roty_genis_min = 5f+17f*u;
		
		roty_genis_max = roty_genis_min*4f;
		
		
		
		a=Ana.levs[lev].avlar[av].rot_o;
		
		// Not scaled by f: rot_o 0 gives 0.9 and rot_o 1 gives 0.1.
		rot_denge_o = 0.1f+0.8f*(1f-a);
		
		
		// Starts upright and drops quickly onto the terrain.
		transform.rotation = Quaternion.Euler(Vector3.zero);
		
		rigidbody.velocity=new Vector3(rigidbody.velocity.x,-20f,rigidbody.velocity.z);
					
		// ekA 1 gives anger 0.7 and ekA 0 gives 2.7, so the slider value 2.6−anger ranges from 1.9
		// to −0.1.
		anger = 0.7f+(1f-Ana.levs[lev].avlar[av].ekA)*1f*2;
		
		courage = Ana.levs[lev].avlar[av].ekB;
		
		ces_sp.GetComponent<UISlider>().value=courage;
		
		kiz_sp.GetComponent<UISlider>().value=2.6f-anger;
		
		// Replaces the mass from Start with one scaled by the object's world size.
		rb.mass=0.5f*transform.lossyScale.x;
	}
}
