/*
 * Drives one creature that wanders, idles, keeps inside the Ana.TH bound and away from water and
 * obstacles, reacts to Ana.aaaaBas, attacks it, takes bites and dies. Imp sets it up from a level
 * entry and binds its three UI bars, and Update runs only while Ana.game_b and expimp hold. Each
 * moving frame, Yilana sorts the distance to Ana.yilannokta into mode_yilana. IdleCtrl then
 * switches mode between idle (1) and moving (2), RotKontrol orders a turn that Rot plays out, and
 * MovCtrl sets mov_mode for Mov and Anim. Collision callbacks only set flags or call SnakeBite; in
 * mode 0 the death clip plays, then Exp parks the object.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

using Debug=UnityEngine.Debug;



public class pig_sc : MonoBehaviour {
	
	/// <summary>
	/// Look-ahead distance for RotKontrol: when the terrain this far ahead is below Ana.su_y, a new
	/// heading is searched.
	/// </summary>
	const float LIM_SU=20;
	/// <summary>
	/// Shorter look-ahead used by MovCtrl for the Ana.THLIM bound and the water stop, so forward
	/// motion halts at 15 units while steering reacts at 20.
	/// </summary>
	const float LIM_SU_RED=15;
	const float LIM_SINIR=9;
	const float AGAC_MESAFE=3;
	
	/// <summary>
	/// expimp gates Update; Exp clears it and Imp sets it. bk, bk_c and bk_t form the hold after a
	/// turn order: while bk is set, RotKontrol only counts bk_c up to bk_t and decides nothing new.
	/// </summary>
	private Renderer rende; public bool expimp; float bk_c=0;float bk_t=0;bool bk=false;
	public Rigidbody rb;
	
	public Texture []tx;
	
	private Collider cldr;
	
	/// <summary>
	/// Distance band set by Yilana: 1 near, 2 medium, 3 far, 0 in between.
	/// </summary>
	private int mode_yilana;
	private Vector3 pos;
	
	
	//don
	bool don_b=false;
	/// <summary>
	/// 0 dying or dead, 1 standing idle, 2 moving; only mode 2 runs steering and movement.
	/// </summary>
	private int mode=0;
	/// <summary>
	/// Set by collisions with named obstacles; RotKontrol consumes it with a reversing turn.
	/// </summary>
	private bool carpma=false;
	/// <summary>
	/// Off-screen timer compared with Ana.donma_t before freezing.
	/// </summary>
	private float c_don=0;
	
	/// <summary>
	/// After a collision, makes MovCtrl use the slower hiz_sinirli for 0.5 s.
	/// </summary>
	private bool yavaslatma_b=false;
	private float yavaslatma_c=0;
	/// <summary>
	/// Set on some collisions; Update consumes it by hopping the body up and back.
	/// </summary>
	private bool carpzip=false;
	
	
	//////////////////////////
	//FIZIK			   
	public bool sleep;
	
	/// <summary>
	/// The first two AudioSource components on this object; Au keeps at most one of them playing.
	/// </summary>
	private AudioSource as_1=null;
	private AudioSource as_2=null;
	private float c_au;
	private float t_au;
	
	/// <summary>
	/// an4 and an5 name one clip, and an2, an6, an7 and an8 name another, so settings made through
	/// any of them apply to that shared clip.
	/// </summary>
	string an0;//idle1		0
	string an1;//idle2		1
	string an2;//walk			2
	string an3;//run				3
	string an4;//death			4
	string an5;//death			5
	string an6;//walk		6
	string an7;//walk		7
	string an8;//walk		8
	string an9;//getHit		9
	
	/// <summary>
	/// hit_b with hit_c runs the 0.5 s hit animation after a bite; saldiri_anim (0 to 2) picks
	/// which attack case Anim runs.
	/// </summary>
	bool saldiri_b=false;bool hit_b=false;
	float saldiri_c=0;float saldiri_t=0;
	float hit_c=0;
	
	int saldiri_anim=0;
	
	/////////////////////
	
	
	
	UISprite eng_sp;
	/// <summary>
	/// Bars bound by Imp: eng_sp shows 1 - eng, ces_sp shows courage and kiz_sp a value derived
	/// from anger.
	/// </summary>
	UISprite ces_sp;
	UISprite kiz_sp;
	
	/// <summary>
	/// eng starts at 1 and falls with each bite; the body dies at 0 or below.
	/// </summary>
	float eng;
	float anger;
	float courage;

	/// <summary>
	/// Caches components and sets clip speeds. At least two AudioSource components are required.
	/// Because several an fields name the same clip, later assignments win: walk ends at speed 0.5,
	/// not the 1 set through an2.
	/// </summary>
	void Start () {
		
		
		expimp=true;
		
		rende=this.gameObject.GetComponentInChildren<Renderer>();
		
		
		rb=this.gameObject.GetComponent ("Rigidbody") as Rigidbody;
		rb.mass=100;
		
		cldr=this.gameObject.GetComponentInChildren<Collider>();
		
		
		
		pos=this.transform.position;
		
		
		
		AudioSource []ass=this.gameObject.GetComponents<AudioSource>();
		as_1=ass[0];
		as_2=ass[1];
		
		an0="idle1";
		an1="idle2";
		an2="walk";
		an3="run";
		an4="death";
		an5="death";
		an6="walk";
		an7="walk";
		an8="walk";
		an9="getHit";
		
		animation[an2].speed=1;
		animation[an3].speed=1;
		animation[an4].speed=0.5f;
		animation[an5].speed=0.5f;
		animation[an6].speed=0.5f;
		animation[an7].speed=0.5f;
		animation[an8].speed=0.5f;
		animation[an9].speed=1;
		
		
		
	}
		
		
	
	

	void Update () {
		if(!Ana.game_b)return;
		if(!expimp)return;
		
		//ENG BAR AKTİF-PASIF
		EngBar();
		
		// While frozen, each frame only checks visibility; the unfreezing frame also returns, so
		// normal behaviour resumes on the next frame.
		if(don_b){
			if(rende.isVisible){
				DonCoz();
			}
			return;
		}
		else{
			
			if(!rende.isVisible){
				// Off screen in band 0 or 3, the timer is forced to 10, so the freeze happens at
				// once whenever Ana.donma_t is below 10; in bands 1 and 2 it must accumulate.
				if(mode_yilana==0 || mode_yilana==3){
					c_don=10;
				}
				c_don+=Time.deltaTime;
				if(c_don>Ana.donma_t){
					c_don=0;
					Don();
					return;
				}
			}
			
			pos=this.transform.position;
		
			// A dead body skips this block and keeps its last mode_yilana.
			if(mode!=0){
				Yilana();
				IdleCtrl();
				if (mode==2){
					RotKontrol();
					Rot();
					MovCtrl();
					Mov();
					// Setting rot_t to rot_c + 0.3 makes RotSerbest issue a fresh random turn
					// within 0.3 s.
					if(carpzip){
						this.GetComponent<Rigidbody>().AddForce(Vector3.up*80 + this.transform.TransformDirection(Vector3.back*10));
						this.transform.position+=this.transform.TransformDirection(Vector3.back*0.5f);
						this.transform.position+=this.transform.TransformDirection(Vector3.up*0.5f);
						carpzip=false;
						rot_t=rot_c + 0.3f;
					}
				}
			}	
			Anim();
			Duzeltme();
			Au();
		}
	}
	
	/// <summary>
	/// Measures from a point 5.1 units ahead of the body, not from its centre. Under 4 units, and
	/// only when Ana has no attack registered, it registers itself as Ana.saldiran_go.
	/// </summary>
	void Yilana(){
		Vector3 pos=this.transform.position;
		pos+=this.transform.TransformDirection(Vector3.forward*5.1f);
		float mesa=Vector3.Distance(pos,Ana.yilannokta.transform.position);
		
		if(mesa<4 && !Ana.saldiri_var_b){
			Ana.saldiran_go=this.gameObject;
			Ana.zebra_var=true;
		}
		
		
		// The checks run in this order, so the first matching band wins. Entering band 1 zeroes
		// bk_t, which ends any turn hold on the next RotKontrol call.
		if(mesa<Ana.yakin_mesa){
			mode_yilana=1;
			bk_t=0;
		}
		else if(mesa<Ana.kova_mesa)
			mode_yilana=2;
		else if(mesa>Ana.uzak_mesa)
			mode_yilana=3;
		else
			mode_yilana=0;
	}
	
	/// <summary>
	/// A dead body silences both sources. Otherwise, every t_au seconds (redrawn each time) the
	/// band decides: band 1 plays as_2, band 2 plays as_1, and bands 0 and 3 stop both. A source
	/// that is already playing is left running.
	/// </summary>
	void Au(){
		
		if(mode==0){//ölüyse;
			if(as_1.isPlaying){
				as_1.Stop();
			}
			if(as_2.isPlaying){
				as_2.Stop();
			}
			return;
		}
		
		as_1.volume=0.9f*Ana.set_sound;
		as_2.volume=0.9f*Ana.set_sound;
		
		
		c_au+=Time.deltaTime;
		if(c_au>t_au){
			c_au=0;
			int rn=0;
			
			if(mode_yilana==0){
				rn=0;
			}
			if(mode_yilana==1){
				rn=2;
			}
			if(mode_yilana==2){
				rn=1;
			}
			if(mode_yilana==3){
				rn=0;
			}
			
			switch(rn){
			case 0:
				if(as_1.isPlaying){
					as_1.Stop();
				}
				if(as_2.isPlaying){
					as_2.Stop();
				}
				t_au=UnityEngine.Random.Range(0.5f,1f);
				break;
			case 1:
				t_au=UnityEngine.Random.Range(0.5f,1.5f);
				if(as_2.isPlaying){
					as_2.Stop();
				}
				if(!as_1.isPlaying){
					as_1.Play();
				}
				break;
			case 2:
				t_au=UnityEngine.Random.Range(0.3f,0.9f);
				if(as_1.isPlaying){
					as_1.Stop();
				}
				if(!as_2.isPlaying){
					as_2.Play();
				}
				break;
			
			}
			
			
		}
		
	}
	
			

	
	/// <summary>
	/// Issues at most one turn order per call, in this priority: hold, bound, water, collision (far
	/// or near), attack, flee, obstacle ray, free wander. Every order except free wander sets a
	/// hold, so Rot can play the turn out before a new one replaces it.
	/// </summary>
	void RotKontrol(){
		//////////////////////////////////////////////////////////////////////
		if(bk){
			bk_c+=Time.deltaTime;
			if(bk_c>bk_t){
				bk_c=0;
				bk=false;
			}
			return;
		}
		
		
		//ROT KONTROL
		bool don=false;
		//SINIR KONTROLü
		if(Mathf.Abs(this.transform.position.x)>Ana.TH){
			don=true;
		}
		if(Mathf.Abs(this.transform.position.z)>Ana.TH){
			don=true;
		}
		
		if(don){
			// Rotate turns the real transform, which is turned back after the search. The loop
			// tries at most 11 further 30 degree steps to find a point 9 units ahead inside
			// Ana.TH, then an eased turn to that heading is issued.
			rot_t=3;
			float d;
			int rn=0;
			// Integer overload: the starting offset is 10 to 319 degrees.
			d=UnityEngine.Random.Range(10,320);
			Transform tr=this.transform;
			Quaternion ilk_rot = tr.rotation;
			tr.Rotate(0,d,0);
			Vector3 pos2=pos + tr.TransformDirection(Vector3.forward * 9);
			while((Mathf.Abs(pos2.z)>Ana.TH || Mathf.Abs(pos2.x)>Ana.TH) && rn<11){
				tr.Rotate(0,30,0);
				rn++;
				pos2=pos + tr.TransformDirection(Vector3.forward * 9);
			}
			
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y,0.3f);
			bk=true;
			bk_c=0;
			bk_t=2;
			
			return;
		}
		
		
		
		bool su_ara=false;
		bool ileri_bak=false;
		
		const float ML=LIM_SU;
		// Samples terrain 20 units ahead with Ana.TerHLimitsiz; a height below Ana.su_y counts as
		// water.
		Vector3 ay=pos + this.transform.TransformDirection(Vector3.forward * ML);
		float dy=Ana.TerHLimitsiz(ay.x,ay.z);
		if(dy<Ana.su_y){
			su_ara=true;
		}
		
		
		
		if(mode_yilana==1 || mode_yilana==2){
			ileri_bak=true;
		}
		// While saldiri_b is set, collisions are dropped and the flee branch gives way to the
		// attack turn.
		if(saldiri_b){
			ileri_bak=false;
			carpma=false;
		}
		
		if(su_ara){
			
			// Multiplying rot_t by 5 postpones the next free wander turn.
			rot_t*=5;
			
			float d;
			int rn=0;
			d=UnityEngine.Random.Range(10,320);
			Transform tr=this.transform;
			Quaternion ilk_rot = tr.rotation;
			tr.Rotate(0,d,0);
			Vector3 pos3=pos + tr.TransformDirection(Vector3.forward *LIM_SU);
			dy=Ana.TerHLimitsiz(pos3.x,pos3.z);
			// Looks for terrain at least 0.1 above Ana.su_y, 20 units ahead. After 11 extra 30
			// degree steps, the last heading is used even if it still faces water.
			while(dy<Ana.su_y+0.1f && rn<11){
				tr.Rotate(0,30,0);
				rn++;
				pos3=pos + tr.TransformDirection(Vector3.forward *LIM_SU);
				dy=Ana.TerHLimitsiz(pos3.x,pos3.z);
			}
			
			float yeni_y = tr.rotation.eulerAngles.y;
			tr.rotation = ilk_rot;
			RotEmirVerEuler(yeni_y,0.3f);
			bk=true;
			bk_c=0;
			bk_t=2;
			return;
		}
		
		
		// Outside bands 1 and 2, a collision turns the body 150 to 210 degrees from its heading
		// over 0.3 s, then holds 0.4 s.
		if(!ileri_bak && carpma){
			carpma=false;
			//yavas donuvar;
			dy=UnityEngine.Random.Range(150f,210f);
			RotEmirVerSagaSola(dy,0.3f);
			bk=true;
			bk_c=0;
			bk_t=0.4f;
			return;
		}
		if(ileri_bak && carpma){
			carpma=false;
			
			
			// Near the player after a collision, picks a heading inside both the player's heading
			// ±75 degrees and this body's heading +100..+260 (behind it). With no overlap it uses
			// only the behind range. The player's heading is taken within 180 degrees of this
			// body's back, so neither range wraps.
			float yonR=Ana.aaaaBas.transform.rotation.eulerAngles.y;
			yonR = Ana.Aci180(yonR - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
			float E1,E2,F1,F2,e,f,g,h;
			
			// Example: with the adjusted yonR at 90 and this heading 0, E is 15..165 and F is
			// 100..260, so g=100, h=165 and the new heading is drawn from 100..165.
			e=yonR+75;
			f=yonR-75;
			if(f<e){E1 = f;E2 = e;}else{E1 = e;E2 = f;}
			
			yonR=this.transform.rotation.eulerAngles.y;
			e=yonR+260;
			f=yonR+100;
			if(f<e){F1 = f;F2 = e;}else{F1 = e;F2 = f;}
			
			if(E1<F1){g=F1;}else{g=E1;}
			if(E2<F2){h=E2;}else{h=F2;}
			
			float dx=0;
			if(g<h){
				dx=UnityEngine.Random.Range(g,h);
			}
			else{
				dx=UnityEngine.Random.Range(F1,F2);
			}
			
			RotEmirVerEuler(dx,0.3f);
			bk=true;
			bk_c=0;
			bk_t=1;
			return;
		
		}
		
		
		// Saldiri resets saldiri_b before it is read here.
		Saldiri();
		if(saldiri_b){	
			float yon=this.transform.rotation.eulerAngles.y;
			float yonR=Ana.aaaaBas.transform.rotation.eulerAngles.y;
			float a=Ana.Aci180(yon);
			float b=Ana.Aci180(yonR);
			float r=a-b;
			r=Ana.Aci180(r);
			// Turns 95 to 145 degrees, to the side given by the sign of the heading difference to
			// Ana.aaaaBas, over 0.4 s, then holds 0.45 s.
			r=Mathf.Sign(r)*UnityEngine.Random.Range(95f,145f);
			RotEmirVerSagaSola(r,0.4f);
			bk=true;
			bk_c=0;
			bk_t=0.45f;
			
			return;
			
		}
		if(ileri_bak){
			// If a 0.2 unit step would close on Ana.aaaaBas, the body turns to that object's own
			// heading plus an integer draw from -75 to 74 and holds 0.2 s; otherwise it wanders.
			Vector3 pos2=pos + this.transform.TransformDirection(Vector3.forward * 0.2f);
			if(Vector3.Distance(pos2,Ana.aaaaBas.transform.position)<Vector3.Distance(pos,Ana.aaaaBas.transform.position)){
					float dx=Ana.aaaaBas.transform.rotation.eulerAngles.y;
					float d=UnityEngine.Random.Range(-75,75);
					dx+=d;			
					RotEmirVerEuler(dx,0.3f);
					bk=true;
					bk_c=0;
					bk_t=0.2f;		
				return;
			}
			else{
				RotSerbest();
			}
			return;
		}
		
		
		Vector3 ray_bas=new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z);
		Vector3 ray_yon=this.transform.TransformDirection(Vector3.forward * 1);				
		Ray ray = new Ray(ray_bas,ray_yon);
		Debug.DrawRay(ray_bas, ray_yon);
		RaycastHit ray_hit;
		// Casts a 3-unit ray along the heading. Any hit whose name does not start with "agac"
		// gives a 10 to 30 degree turn over 0.1 s and a 0.12 s hold. The "12345" suffix keeps
		// Substring(0,4) valid for short names.
		if(Physics.Raycast(ray,out ray_hit , 3)){	
			string name=ray_hit.collider.name+"12345";
			string name2=name.Substring(0,4);
			if(name2!="agac"){
				Debug.Log("dondondon");
				Debug.Log("donus4");
				float d=UnityEngine.Random.Range(10f,30f);
				RotEmirVerSagaSola(d,0.1f);
				bk=true;
				bk_c=0;
				bk_t=0.12f;
				return;
			}
		}
		RotSerbest();
		
		
	}
	
	/// <summary>
	/// Waits rot_t, then draws the next wait from rot_min_t..rot_max_t and a turn of
	/// roty_genis_min..roty_genis_max degrees, negated when Ana.Sans(rot_denge_o) is true. The turn
	/// lasts roty_sertlik*10 s: with Imp's values, 0.1 s at q=1 and 2 s at q=0.
	/// </summary>
	void RotSerbest(){
		
		rot_c+=Time.deltaTime;
		if(rot_c>rot_t){
			rot_c=0;
			rot_t=UnityEngine.Random.Range(rot_min_t,rot_max_t);
			
			float dx;
			
			float t=roty_sertlik*10;
			float d=UnityEngine.Random.Range(roty_genis_min,roty_genis_max);
			
			if(Ana.Sans(rot_denge_o)){
				d*=-1;
			}
			dx=d;
			
			RotEmirVerSagaSola(dx,t);
		}
	}
	
	/// <summary>
	/// Turn state shared by the RotEmirVer methods and Rot. rot_emir_b marks a pending order and
	/// rot_sureci_b a turn in progress. rot_nihai_y is the signed total yaw, rot_hedef_t its
	/// duration and rot_top_y the yaw applied so far.
	/// </summary>
	private bool rot_sureci_b;//rot süreci
	private bool rot_emir_b;
	private float rot_nihai_y;
	private float rot_hedef_t;
	private float rot_dy;
	private float rot_top_y;
	
	/// <summary>
	/// Takes a yaw relative to the current heading. Each RotEmirVer variant clears rot_sureci_b, so
	/// a new order cancels the turn in progress and Rot starts it on its next call.
	/// </summary>
	void RotEmirVerSagaSola(float y,float t){
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(y);
		rot_hedef_t=t;
		rot_emir_b=true;
			
	}
	
	/// <summary>
	/// Converts an absolute target rotation into a relative yaw through Ana.Aci180, as
	/// RotEmirVerEuler does for an absolute angle.
	/// </summary>
	void RotEmirVerQuad(Quaternion q,float t){
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(q.eulerAngles.y - this.transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
		
	}
	void RotEmirVerEuler(float y,float t){
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180( y - this.transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
		
	}
	
	
	/// <summary>
	/// Turns at a constant rate so the total takes about rot_hedef_t seconds, with the last step
	/// clamped to the remainder. Example: 90 degrees over 0.3 s at 0.02 s frames is 6 degrees per
	/// frame for 15 frames. Writing Euler(0, y, 0) also drops pitch and roll on turning frames.
	/// </summary>
	void Rot(){
		
		if(!rot_sureci_b){
			if(rot_emir_b){
				rot_emir_b=false;
				rot_sureci_b=true;
				rot_top_y=0;
			}
		}
		
		if(rot_sureci_b){
			rot_dy=Time.deltaTime*rot_nihai_y/rot_hedef_t;
			
			
			float kalan;
			
			kalan=Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);
			if(kalan<Mathf.Abs(rot_dy)){
				rot_dy=Mathf.Sign(rot_dy)*kalan;
				rot_sureci_b=false;
				
			}
			
			float y_rot=this.transform.rotation.eulerAngles.y;
			this.transform.rotation=Quaternion.Euler(0,y_rot+rot_dy,0);
			rot_top_y+=rot_dy;
		}
	}
	
	
	
	float rot_t; float rot_c=0;
	float rot_min_t; float rot_max_t;
	float rot_denge_o;//0.1-1 arası rot_dengesizlik
	float roty_sertlik;
	float roty_genis_min; float roty_genis_max;
	
	/////////////////////////////
	
	
	float idle_o; float idle_min_t; float idle_max_t;
	float idle_t; float idle_c=0;
	
	
	/// <summary>
	/// In idle, band 1 or 2 starts movement at once. Otherwise, every idle_t seconds the body stays
	/// idle when Ana.Sans(idle_o) is true, using 0.95 in band 3, and returns early until then.
	/// </summary>
	void IdleCtrl(){
		if(mode==1){
			if(mode_yilana==1 || mode_yilana==2){
				mode=2;
			}
			else{
				idle_c+=Time.deltaTime;
				if(idle_c>idle_t){
					
					float idle_o2=idle_o;
					if(mode_yilana==3){//yilana uzak
						idle_o2=0.95f;
					}
					
					idle_c=0;
					idle_t=UnityEngine.Random.Range(idle_min_t,idle_max_t);
					if(!Ana.Sans(idle_o2)){
						mode=2;
					}
					
					
				}
				else return;
			}
		}
		
		// This speed timer runs while moving and on the frame an idle wait expires. On expiry in
		// band 1 or 2 nothing changes; otherwise Ana.Sans chooses between idling and drawing a new
		// speed from hiz_min..hiz_max.
		hiz_c+=Time.deltaTime;
		
		if(hiz_c>hiz_t){
			hiz_c=0;
			hiz_t=UnityEngine.Random.Range(hiz_min_t,hiz_max_t);
			
			float idle_o2=idle_o;
			
			if(mode_yilana==3){//yilana uzak
						idle_o2=0.95f;
			}
			else if(mode_yilana==1 || mode_yilana==2){//yilana yakin
				return;
			}
			
			if(Ana.Sans(idle_o2)){
				mode=1;
			}
			else{
				hiz=UnityEngine.Random.Range(hiz_min,hiz_max);
			}
		}
	}
	
	float hiz;
	float hiz_c=0; float hiz_t;
	
	float hiz_min; float hiz_max;
	float hiz_min_t; float hiz_max_t;
	

	///////////////////////////////////
	
	int mov_mode=0;
	
	/// <summary>
	/// Speed used for mov_mode 1; Imp sets it to 1.
	/// </summary>
	float hiz_sinirli;
	
	/// <summary>
	/// Resets mov_mode to 0, then the first rule that applies wins. Mode 2 (stand) applies beyond
	/// Ana.THLIM or over water 15 units ahead. Mode 3 (attack) applies in band 1 with saldiri_b,
	/// and mode 2 again when a step would close on Ana.aaaaBas. Mode 1 (slow) applies during a
	/// post-collision slowdown. Setting bk_t to 0.1 cuts the current turn hold short.
	/// </summary>
	void MovCtrl(){
		
		mov_mode=0;
		const float ML=LIM_SU_RED;
		Vector3 az=pos + this.transform.TransformDirection(Vector3.forward * ML);
		if(Mathf.Abs(az.x)>Ana.THLIM || Mathf.Abs(az.z)>Ana.THLIM){
			mov_mode=2;
			bk_t=0.1f;
			return;
		}
		
		
		//var olmayan yere dogru ilerliyorsa
		Vector3 pos2=pos + this.transform.TransformDirection(Vector3.forward * ML);
		float dy=Ana.TerHLimitsiz(pos2.x,pos2.z);
		if(dy<Ana.su_y){
			mov_mode=2;
			bk_t=0.1f;
			return;
		}
		
		
		if(mode_yilana==1 && saldiri_b){
			mov_mode=3;
			return;
		}
		
		// Near and medium distance stop the prey from stepping closer.
		if(mode_yilana==1 || mode_yilana==2){
			
			float mesa=Vector3.Distance(Ana.aaaaBas.transform.position,pos);
			
			Vector3 pos3=pos + this.transform.TransformDirection(Vector3.forward * 0.1f);
			float me2=Vector3.Distance(Ana.aaaaBas.transform.position,pos3);
			
			if(me2<mesa){//saldırıyorsa;
				mov_mode=2;
				return;
			}
		}
		
		// The 0.5 s slowdown only counts down on frames that reach this point.
		if(yavaslatma_b){
			mov_mode=1;
			yavaslatma_c+=Time.deltaTime;
			if(yavaslatma_c>0.5f){
				yavaslatma_b=false;
				yavaslatma_c=0;
			}
		}
			
	}
	
	/// <summary>
	/// Moves the transform directly, not through the rigidbody; mov_mode 2 and 3 add no
	/// translation.
	/// </summary>
	void Mov(){
		if(mov_mode==0){
			Vector3 po=this.transform.position;
			po+=this.transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
			this.transform.position=po;
		}
		
		else if(mov_mode==1){
			Vector3 po=this.transform.position;
			po+=this.transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
			this.transform.position=po;
		}
		else if(mov_mode==2){
		}
		else if(mov_mode==3){
			
		}
		
	}
	
	
	
	
	
	/// <summary>
	/// Turns off gravity, makes the collider a trigger, and stops and sleeps the rigidbody. DonCoz
	/// restores only gravity and the solid collider.
	/// </summary>
	void Don(){
		
		this.gameObject.rigidbody.useGravity=false;
		
		cldr.isTrigger=true;
		
		this.GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		this.GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);
		this.GetComponent<Rigidbody>().Sleep();
		
		don_b=true;
	}
	
	
	void DonCoz(){
			cldr.isTrigger=false;
		
		this.gameObject.rigidbody.useGravity=true;
		
		don_b=false;
	}
	
	void Saldiri(){
		
		saldiri_b=false;
		
	}
	
	
	
	
	/// <summary>
	/// True when closer than 30 units to Ana.aaaaBas; MesafeKac returns that distance itself.
	/// </summary>
	bool MesafeLim(){
		float r=Vector3.Distance(this.transform.position,Ana.aaaaBas.transform.position);
		float k=30;
		if(r<k)return true;
		return false;
	}
	
	float MesafeKac(){
		float r=Vector3.Distance(this.transform.position,Ana.aaaaBas.transform.position);
		return r;	
	}
	
	
	/// <summary>
	/// Runs on every active frame, even for a dead body. When the body is not visible, the bar is
	/// switched off and the rest is skipped. Otherwise the bar is placed over a point 2 units above
	/// the body, in centred virtual coordinates 720 high, or 1280 wide on screens narrower than
	/// 16:9.
	/// </summary>
	void EngBar(){
			if(rende.isVisible){
				if(eng_sp!=null)
					NGUITools.SetActive(eng_sp.gameObject, true);
			}	
			else{
				if(eng_sp!=null)
					NGUITools.SetActive(eng_sp.gameObject, false);
				return;
			}
		
		ces_sp.GetComponent<UISlider>().value=courage+UnityEngine.Random.Range(0.0001f,0.001f);
		// With anger at 0 from Imp, this slider sits near 2.6.
		kiz_sp.GetComponent<UISlider>().value=3-anger-0.4f+UnityEngine.Random.Range(0.0001f,0.001f);
		
		
		Vector3 pos=this.transform.position;
			pos+=this.transform.TransformDirection(Vector3.up*2);
		Vector3 ee=Ana.play_cam.WorldToViewportPoint(pos);
		
		float width;
		float height=Screen.height;
			width=Screen.width;
		
		// Example: 1920x1080 gives k=0.5625 and o=1, so the space is 1280x720; 2560x1080 gives a
		// width of about 1707; 1024x768 gives o=0.75 and 1280x960. A viewport x of 0.5 maps to 0.
		float k=height/width;
		float h=0.5625f;
		float o=h/k;
		
		if(k<=h){
			width=1280*o;
			height=720;
		}
		else{
			height=720*(1/o);
			width=1280;
		}
		
		
			ee.x*=width;
			ee.x-=width/2;
		ee.y*=height;
			ee.y-=height/2;
		
		eng_sp.transform.localPosition=ee;
	}
	
	
	
	/// <summary>
	/// The 0.5 s hit clip takes priority, then the clip chosen by mode. Once the death clip passes
	/// 85%, the body scores 100 and calls Exp. Exp clears expimp, which stops Update, so the award
	/// is given only once.
	/// </summary>
	void Anim(){
		if(hit_b){
			hit_c+=Time.deltaTime;
			if(hit_c>0.5f){
				hit_b=false;
			}
			else{
				if(!animation.IsPlaying(an9)){
					animation.CrossFade(an9,0.03f);
				}
				return;
			}
		}
		
		///////////////////
		if(mode==0){//ÖLÜYOR
			if(!animation.IsPlaying(an4)){
				animation.CrossFade(an4,0.1f);
			}
			else if(animation[an4].normalizedTime>0.85f){
				Ana.PuanAdd(100);
				Exp();
			}
			
		}
		else if(mode==2){//HAREKET HALINDE
			
			if(mov_mode==0){
				if(!animation.IsPlaying(an3)){
					animation.CrossFade(an3,0.05f);
				}
			}
			else if(mov_mode==1){
				if(!animation.IsPlaying(an3)){
					animation.CrossFade(an3,0.05f);
				}
				
			}
			else if(mov_mode==2){
				if(!animation.IsPlaying(an1)){
					animation.CrossFade(an1,0.3f);
				}
			}
			else if(mov_mode==3){
				// Each case starts its clip only when Ana has no attack registered, then claims
				// the attack. It sets Ana.saldiran_go, the hit flags and Ana.darbe_t = anger, and
				// gives Ana.aaaa an impulse in this body's frame: 5 forward, 500 left or 500
				// right. Past 85% of the clip, the next case is drawn from 0..2.
				switch(saldiri_anim){
				case 0:	
					if(!animation.IsPlaying(an6)){
					
						if(!Ana.saldiri_var_b){
							Ana.saldiran_go=this.gameObject;
							Ana.saldiri_var_b=true;
							Ana.darbe_direk_b=true;
							Ana.darbe_c=0;
							Ana.darbe_t=anger;
							
							Ana.aaaa.GetComponent<Rigidbody>().AddForce(Vector3.up*0 + this.transform.TransformDirection(Vector3.forward*5),ForceMode.Impulse);
							animation.CrossFade(an6,0.1f);
						}
						
					}
					else{
						if(animation[an6].normalizedTime>0.85f){
							saldiri_anim=UnityEngine.Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
				break;
				case 1:	
					if(!animation.IsPlaying(an7)){
						
						
						if(!Ana.saldiri_var_b){
							Ana.saldiran_go=this.gameObject;
							Ana.saldiri_var_b=true;
							Ana.darbe_direk_b=true;
							Ana.darbe_c=0;
							Ana.darbe_t=anger;
							
							
							Ana.aaaa.GetComponent<Rigidbody>().AddForce(Vector3.up*0 + this.transform.TransformDirection(Vector3.left*500),ForceMode.Impulse);
							
							
							animation.CrossFade(an7,0.1f);
						}
					}
					else{
						if(animation[an7].normalizedTime>0.85f){
							saldiri_anim=UnityEngine.Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
				break;
				case 2:	
					if(!animation.IsPlaying(an8)){
						
						
						if(!Ana.saldiri_var_b){
							Ana.saldiran_go=this.gameObject;
							Ana.saldiri_var_b=true;
							Ana.darbe_direk_b=true;
							Ana.darbe_c=0;
							Ana.darbe_t=anger;
							
							Ana.aaaa.GetComponent<Rigidbody>().AddForce(Vector3.up*0 + this.transform.TransformDirection(Vector3.right*500),ForceMode.Impulse);
							
							animation.CrossFade(an8,0.1f);
						}
					}
					else{
						if(animation[an8].normalizedTime>0.85f){
							saldiri_anim=UnityEngine.Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
					}
				break;
				}
				
			}
			
		}
		else if(mode==1){//AYAKTA DURUYOR
			// Picks idle2 when Ana.Sans(0.3f) is true and idle1 otherwise, but starts a clip only
			// when neither idle clip is playing.
			if(Ana.Sans(0.3f)){
				if ( !animation.IsPlaying (an0) && !animation.IsPlaying (an1) ){
					animation.CrossFade (an1 , 0.3f);
				}
			}
			else{
				if ( !animation.IsPlaying (an1) && !animation.IsPlaying (an0)  ){
					animation.CrossFade (an0 , 0.3f);
				}
			}
		}
	}
	
	/// <summary>
	/// Roll beyond ±3 degrees is turned back 3 degrees per frame, and pitch 0.5. Beyond ±60 a
	/// further 60 is removed, judged on the angles read at the start, so a roll of 70 drops to
	/// about 7 in one frame.
	/// </summary>
	void Duzeltme(){
		float x,z;
		x=this.transform.rotation.eulerAngles.x;
		z=this.transform.rotation.eulerAngles.z;
		if(x>180)x=x-360;
		if(z>180)z=z-360;
		
		float lim1;
		float lim2;
		float egim_adim;
		
		lim1=3;
		lim2=60;
		egim_adim=0.5f;	
		
			
		//1.sınır
		if(z>lim1){
			this.transform.Rotate(0,0,-lim1);
		}
		if(z<-lim1){
			this.transform.Rotate(0,0,-(-lim1));
		}
		if(x>lim1){
			this.transform.Rotate(-egim_adim,0,0);
		}
		if(x<-lim1){
			this.transform.Rotate(-(-egim_adim)/1f,0,0);
		}
		//2.sınır
		if(z>lim2){
			this.transform.Rotate(0,0,-lim2);
		}
		if(z<-lim2){
			this.transform.Rotate(0,0,-(-lim2));
		}
		if(x>lim2){
			this.transform.Rotate(-lim2,0,0);
		}
		if(x<-lim2){
			this.transform.Rotate(-(-lim2)/1f,0,0);
		}
		
		
		///////////hız sıfırlama
		if(mode==0){
			this.GetComponent<Rigidbody>().velocity=new Vector3(0,this.GetComponent<Rigidbody>().velocity.y*0.98f,0);
		}
		
		// These factors apply per frame: angular speed keeps 90%, rising speed keeps 30% and
		// horizontal speed 98%. More than 0.3 above Ana.TerH, vertical speed is then scaled by
		// 1.5, which speeds up a fall.
		this.GetComponent<Rigidbody>().angularVelocity=this.GetComponent<Rigidbody>().angularVelocity*0.9f;
		if(this.GetComponent<Rigidbody>().velocity.y>0){
			this.GetComponent<Rigidbody>().velocity=new Vector3(this.GetComponent<Rigidbody>().velocity.x*0.98f,this.GetComponent<Rigidbody>().velocity.y*0.3f,this.GetComponent<Rigidbody>().velocity.z*0.98f);
		}
		else{
			this.GetComponent<Rigidbody>().velocity=new Vector3(this.GetComponent<Rigidbody>().velocity.x*0.98f,this.GetComponent<Rigidbody>().velocity.y*0.998f,this.GetComponent<Rigidbody>().velocity.z*0.98f);
		}
		
		//ters hız
		if(this.transform.position.y -Ana.TerH(this.transform.position.x,this.transform.position.z) > 0.3f)
		{
			this.GetComponent<Rigidbody>().velocity=new Vector3(this.GetComponent<Rigidbody>().velocity.x*1f,this.GetComponent<Rigidbody>().velocity.y*1.5f,this.GetComponent<Rigidbody>().velocity.z*1f);
		}
	}
	
	
	
	/// <summary>
	/// Names starting with 'T' are skipped. kaya and agac set carpma. odun, muce and mant either
	/// hop with a slowdown, when Ana.Sans(0.6f) is true, or set carpma. Because carpma stays set
	/// until RotKontrol clears it, any collision before then also starts a slowdown.
	/// </summary>
	void OnCollisionEnter(Collision co){
		
		if(co.collider.name[0]=='T')return;
		string name=co.collider.name+"12345";
		name=name.Substring(0,4);
		if(name=="kaya"){
			carpma=true;
		}
		else if(name=="agac"){
			
				carpma=true;
		}
		else if(name=="odun"||name=="muce" || name=="mant"){
			
					if(Ana.Sans(0.6f)){
						carpzip=true;
						yavaslatma_b=true;
					}
					else{
						carpma=true;
					}
		}
		
		if(carpma)
			yavaslatma_b=true;
	}
	
	
	/// <summary>
	/// Matches the first five characters of the collider's string form, which for a Unity object
	/// begins with its name. Ana.m_aaaa selects the bite: 100 gives 10 points and 0.1 damage, 2
	/// gives 20 points and 0.2. SnakeBite adds 10 more points while the body is alive.
	/// </summary>
	void OnTriggerEnter(Collider co){
		string name=co+"12345";
		name=name.Substring(0,5);
		if(name=="czehi"){
			
			// Poison gives points and raises the kill counter only on the first kill.
			if(mode!=0) { Ana.PuanAddZehir(10); Ana.gorev_c++; }
			
			mode=0;
			if(Ana.gorev_c>=Ana.gorev_h){
				Ana.LevelOk();
			}
		}
		else if(name=="aaaaB"){
			
			if(Ana.m_aaaa==100){
				if(mode!=0) Ana.PuanAdd(10);
				SnakeBite(0.1f);
				
				Debug.Log("carptinvurus!!!!!!!!!!");
				if(!Ana.bloodEff_ps.isPlaying)Ana.bloodEff_ps.Play();
			}
			
			else if(Ana.m_aaaa==2){
				if(mode!=0) Ana.PuanAdd(20);
				SnakeBite(0.2f);
				
				Debug.Log("carptinilk!!!!!!!!!!");
				if(!Ana.bloodEff_ps.isPlaying)Ana.bloodEff_ps.Play();
			}
			
			
		}
	}
	
	
	/// <summary>
	/// Ignored when dead. Subtracts the bite from eng and adds 10 points; at 0 or below the body
	/// dies, is counted and level completion is checked. The bar shows 1 - eng, so a 0.2 bite from
	/// full leaves 0.8 and sets the bar to 0.2. A surviving body plays the hit clip.
	/// </summary>
	void SnakeBite(float a){//saldıranın çarptığı şey geliyor;
		
		if(mode==0)return;//die
		
		eng-=a;
		
		//ADD POINT
		if(mode!=0)Ana.PuanAdd(10);
		
		if(eng<=0){
				eng=0;
				mode=0;
				Ana.gorev_c++;
				if(Ana.gorev_c>=Ana.gorev_h){
					Ana.LevelOk();
				}
		}
		eng_sp.GetComponent<UISlider>().value=1-eng;
		
		if(mode!=0){
			hit_b=true;
			hit_c=0;
		}
	}
	
	
	/// <summary>
	/// Takes the body out of play: expimp halts Update, the body moves to a fixed point high on the
	/// y axis, and physics and the collider are disabled. Imp reverses each of these.
	/// </summary>
	void Exp(){
		expimp=false;
		
		animation.Stop();
		
		this.gameObject.transform.position=new Vector3(0,1234567,0);
		
		this.gameObject.rigidbody.useGravity=false;
		cldr.isTrigger=true;
		cldr.enabled=false;

		this.GetComponent<Rigidbody>().velocity=new Vector3(0,0,0);
		this.GetComponent<Rigidbody>().angularVelocity=new Vector3(0,0,0);
		this.GetComponent<Rigidbody>().Sleep();
		
		if(eng_sp!=null)
			NGUITools.SetActive(eng_sp.gameObject, false);
	}
	
	
	
	
	/// <summary>
	/// Decodes renk_zorluk into lev (value / 1000) and av (last three digits). For 2005, lev is 2
	/// and av is 5, and av%100+1 = 6 selects the _06 bars. av%100 from 0 to 19 selects sets 01 to
	/// 20; other values match no case and keep the previous references.
	/// </summary>
	void Imp(uint renk_zorluk){
		uint lev=renk_zorluk/1000;
		uint av=renk_zorluk%1000;
		
		switch(av%100+1){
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

		// Restores full energy, texture, physics and a moving, unfrozen state before tuning.
		eng=1;
		eng_sp.GetComponent<UISlider>().value=0;
		
		rende.material.mainTexture=tx[Ana.levs[lev].avlar[av].renk];
		cldr.enabled=true;
		cldr.isTrigger=false;
		this.gameObject.rigidbody.useGravity=true;
		
		expimp=true;
		
		carpma=false;
		
		don_b=false;
		
		mode=2;
		
		hiz_sinirli=1;
		
		mov_mode=0;
		
		idle_o=0.8f;
		idle_min_t=0.5f; idle_max_t=1;
		
		float p; float q;
		
		// Each tuning value uses q = man*p capped at 1, with p taken from the level entry.
		// Example: man 1 and hiz_p 0.6 give q 0.6, so speed changes every 1.3 to 5.2 s.
		float man=Ana.man_zorluk+0.5f;
		
		p=Ana.levs[lev].avlar[av].hiz_p;
		q=man*p;
		if(q>1)q=1;
		hiz_min_t=0.5f + 2*(1-q);
		hiz_max_t=hiz_min_t*4;
		hiz_t=1;

		p=Ana.levs[lev].avlar[av].hiz_v;
		q=man*p;
		if(q>1)q=1;
		// The lower speed bound runs from 0.4 to 1.1 times Ana.speedrun and the upper bound is 1.5
		// times it; the starting speed is Ana.speedrun itself.
		hiz_min=(0.4f + 0.7f*q)*Ana.speedrun;
		hiz_max=hiz_min*1.5f;
		hiz=Ana.speedrun;
		
		p=Ana.levs[lev].avlar[av].rot_p;
		q=man*p;
		if(q>1)q=1;
		rot_min_t=0.1f+1.6f*(1-q);
		rot_max_t=rot_min_t*3;
		rot_t=1;
		
		p=Ana.levs[lev].avlar[av].rot_t;
		q=man*p;
		if(q>1)q=1;
		roty_sertlik=0.1f + 1.9f*(1-q);
		roty_sertlik*=0.1f;
		
		p=Ana.levs[lev].avlar[av].rot_y;
		q=man*p;
		if(q>1)q=1;
		// Free turns span 5 to 22 degrees at the low end and four times that at the high end.
		roty_genis_min=5+17*q;
		roty_genis_max=roty_genis_min*4;
		
		p=Ana.levs[lev].avlar[av].rot_o;
		// Unlike the other values, this p is neither scaled by man nor capped.
		rot_denge_o=0.1f+0.8f*(1-p);
		
		
		
		this.transform.rotation=Quaternion.Euler(Vector3.zero);
		
		// Starts the body falling at 20 units per second while keeping its horizontal velocity.
		this.rigidbody.velocity=new Vector3(this.rigidbody.velocity.x,-20,this.rigidbody.velocity.z);
		
		// Both are then set to 0, and those are the values the sliders, EngBar and Ana.darbe_t
		// receive.
		anger=0.7f+(1-Ana.levs[lev].avlar[av].ekA)*2;
		courage=Ana.levs[lev].avlar[av].ekB;
		anger=0;
		courage=0;
		
		ces_sp.GetComponent<UISlider>().value=courage;
		kiz_sp.GetComponent<UISlider>().value=3-anger-0.4f;
		
		// Replaces the mass of 100 set in Start.
		rb.mass=10*this.transform.lossyScale.x;
	}
}
