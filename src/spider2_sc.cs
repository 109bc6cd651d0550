/*
 * Runs one roaming enemy creature frame by frame. It measures the distance to a shared target
 * point in the static Ana class, sorts that distance into a band, and from the band chooses
 * idling, wandering, steering away from water or the map edge, or attacking. Turns are queued as a
 * relative yaw by the RotEmirVer methods and spread over several frames by Rot. MovCtrl picks a
 * movement mode that both Mov and Anim read. Collisions and triggers set flags or drain energy.
 * Imp loads all tuning from level data, and Exp parks the creature and stops its updates. Attack
 * ownership is shared with other creatures through Ana.saldiri_var_b and Ana.saldiran_go.
 */
using UnityEngine;

public class spider2_sc : MonoBehaviour {
	public Rigidbody rb;
	public Texture[] tx;
	
	private Collider cldr; 
	/// <summary>
	/// Probe distances. RotKontrol looks 20 units ahead and orders a turn away from water. MovCtrl
	/// looks only 15 ahead and halts, so the turn is normally ordered before the halt is needed.
	/// </summary>
	private const float LIM_SU = 20f;
	private const float LIM_SU_RED = 15f;
	private const float LIM_SINIR = 9f;
	private const float AGAC_MESAFE = 5f;
	
	/// <summary>
	/// Distance band set by Yilana: 1 nearest, 2 near, 3 far, 0 in between. Movement, sound, idling
	/// and attacks all branch on it.
	/// </summary>
	private int mode_yilana;
	
	//posla alakali
	private Vector3 pos;
	
	//donmayla alakali
	private bool don_b;
	
	//adim ve adim devri
	int mode;
	
	/// <summary>
	/// Set by OnCollisionEnter on a blocking obstacle. RotKontrol consumes it and clears it when it
	/// orders an escape turn.
	/// </summary>
	bool carpma;
	
	//bekleme aciklari
	bool rot_sureci_b;
	/// <summary>
	/// Turn queue. rot_emir_b marks an order waiting to be taken, rot_sureci_b a turn in progress,
	/// rot_nihai_y its total relative yaw, rot_hedef_t its duration in seconds and rot_top_y the
	/// yaw applied so far.
	/// </summary>
	bool rot_emir_b;
	float rot_nihai_y;
	float rot_hedef_t;
	float rot_dy;
	float rot_top_y;
	
	//hareket emirleri
	int mov_mode;
	
	//bekleme
	float idle_o; float idle_min_t; float idle_max_t; float idle_t; float idle_c;
	
	//hareket hizi
	float hiz; float hiz_c; float hiz_t; float hiz_min; float hiz_max; float hiz_min_t; float hiz_max_t,hiz_sinirli;
	
	//rotasyon
	float rot_t; float rot_c; float rot_min_t; float rot_max_t; float rot_denge_o; float roty_sertlik; float roty_genis_min; float roty_genis_max;
	
	/// <summary>
	/// Its visibility decides both freezing and whether the energy bar is shown.
	/// </summary>
	Renderer rende;
	/// <summary>
	/// Update does nothing while this is false. Exp clears it and Imp sets it again.
	/// </summary>
	public bool expimp;
	
	//BYPASS
	float bk_c; float bk_t; bool bk; float c_don;
	
	//YAVASLAMA
	bool yavaslatma_b; float yavaslatma_c;
	/// <summary>
	/// Set for some obstacles. On its next movement frame Update makes a hop up and backwards, then
	/// clears it.
	/// </summary>
	bool carpzip;
	
	public bool sleep;
	
	AudioSource as_1;
	AudioSource as_2;
	/// <summary>
	/// Sound timer: c_au counts up to a random t_au, and only then is the clip choice re-evaluated.
	/// </summary>
	float c_au; float t_au;
	/// <summary>
	/// Several of these names hold the same clip name, so pairs such as an2 and an3 refer to one
	/// animation state.
	/// </summary>
	string an0,an1,an2,an3,an4,an5,an6,an7,an8,an9;
	
	/// <summary>
	/// Attack state. saldiri_b is the wish to attack, decided by Saldiri. hit_b is the short hit
	/// reaction. saldiri_anim picks which of the three attack clips plays next.
	/// </summary>
	bool saldiri_b;
	bool hit_b;
	float saldiri_c,saldiri_t,hit_c;
	int saldiri_anim;
	
	UISprite eng_sp,ces_sp,kiz_sp;
	/// <summary>
	/// eng is energy from 1 down to 0. anger sets how long a landed blow lasts (Ana.darbe_t).
	/// courage is the chance used to start or keep an attack.
	/// </summary>
	float eng,anger,courage;
	
	void Start () {
		expimp=true;
		
		rende=(Renderer)this.gameObject.GetComponentInChildren(typeof(Renderer));
		rb = (Rigidbody)this.gameObject.GetComponent("Rigidbody");
		rb.mass=100f;
		cldr=(Collider)this.gameObject.GetComponentInChildren(typeof(Collider));
		
		pos=this.transform.position;
	
		AudioSource[] gg;
		gg=this.gameObject.GetComponents<AudioSource>();
		as_1=gg[0];
		// Needs at least two AudioSources on the object: index 0 is the near-band sound and index
		// 1 the nearest-band sound.
		as_2=gg[1];
		
		an0="idle";
		an1="idle";
		
		an2="walk";
		an3="walk";
		
		an4="death";
		an5="death";
		
		an6="attack";
		an7="attack";
		an8="attack";
		
		an9="idle";
		
		animation[an0].speed=1f;
		animation[an1].speed=1f;
		
		animation[an2].speed=1f;
		animation[an3].speed=1f;
		
		animation[an4].speed=1f;
		animation[an5].speed=1f;
		
		animation[an6].speed=1f;
		animation[an7].speed=1f;
		animation[an8].speed=1f;
		
		animation[an9].speed=1f;
		
		// an2 and an3 are the same clip, so this doubles the speed that the lines above set, and
		// walking plays at speed 2 in either movement mode.
		animation[an3].speed=animation[an2].speed*2f;
	}
	void Update () {
		
		// Nothing runs while the game is stopped or after Exp.
		if(Ana.game_b==false){return;}
		if(expimp==false){return;}
		
		//engbar
		EngBar();
		
		//Donme olayi
		if(don_b==true){if(rende.isVisible){DonCoz();}return;}
		
		// Off-screen freeze timer. In bands 0 and 3 the counter is first pinned to 10, so the
		// freeze fires at once whenever Ana.donma_t is below about 10 seconds. In bands 1 and 2 it
		// builds up from its stored value instead.
		if(rende.isVisible==false){
			if (mode_yilana==0||mode_yilana==3) {
				c_don=10f;
			}
			c_don+=Time.deltaTime;
		
			if(c_don>Ana.donma_t){
				c_don=0f;
				Don();
				return;
			}
		}
		
		// Taken before turning and moving, so every probe this frame measures from where the
		// creature began the frame.
		pos=this.transform.position;
		
		// Mode 0 is dying. It skips all AI, but Anim, Duzeltme and Au still run so the death clip
		// plays and the sound stops.
		if(mode==0){}else{
			
			//YILANA MESAFE
			Yilana();
			
			//IDLE
			IdleCtrl();
		
			//(1)BYPASS KONTROL
			if(mode==2){RotKontrol();Rot();}
			
			//(2)MOV CTRL REP
			if(mode==2){MovCtrl();Mov();
				// Hop over the obstacle: an upward and backward force plus a half-unit jump back
				// and up. Setting rot_t to rot_c+0.3 pushes the next free wander turn 0.3 seconds
				// away.
				if(carpzip){
					rigidbody.AddForce(Vector3.up*80f+this.transform.TransformDirection(Vector3.back*10f));
					this.transform.position+=this.transform.TransformDirection (Vector3.back*0.5f);
					this.transform.position+=this.transform.TransformDirection (Vector3.up*0.5f);
					carpzip=false;
					rot_t=rot_c+0.3f;
				}
				
			}
		}
		
		//anim
		Anim();
		
		//YEREL KONTROL ////KENAR KONTROL	
		Duzeltme();
		
		//ses
		Au();
	}
	//==
	
	void Yilana(){
		
		Vector3 nokta=this.transform.position;
		// Measures from a point 0.1 units ahead of the body rather than from its centre.
		nokta=nokta+this.transform.TransformDirection (Vector3.forward*0.1f);
		
		//YILANA MESAFE
		float mesa=Vector3.Distance(nokta,Ana.yilannokta.transform.position);
		
		// Within 4 units, when no attack is running anywhere and this creature is not attacking,
		// it claims Ana.saldiran_go.
		if(mesa<4f && Ana.saldiri_var_b==false && saldiri_b==false){
			Ana.saldiran_go=this.gameObject;
			Ana.zebra_var=true;
		}
		
		// Checked nearest first, so a distance below Ana.yakin_mesa is band 1 even though it is
		// also below Ana.kova_mesa. Zeroing bk_t ends any turn hold on the next RotKontrol frame,
		// so a close creature reacts at once.
		if(mesa<Ana.yakin_mesa){mode_yilana=1;bk_t=0f;
		}else{if(mesa<Ana.kova_mesa){mode_yilana=2;
			}else{if(mesa>Ana.uzak_mesa){mode_yilana=3;
				}else{mode_yilana=0;}}}
		
	}
	
	void Au(){
		// A dying creature is silenced every frame.
		if(mode == 0){
			if(as_1.isPlaying){as_1.Stop();}
			if(as_2.isPlaying){as_2.Stop();}
			return;
		}
		
		as_1.volume=0.9f*Ana.set_sound;
		as_2.volume=0.9f*Ana.set_sound;
		
		c_au+=Time.deltaTime;
		if(c_au>t_au){
			
			c_au=0f;
			
			int mode_ses=0;
			
			// Band 1 plays the second source, band 2 the first, and bands 0 and 3 play nothing.
			// Example: in band 2 a check stops as_2, starts as_1 if it is idle, and sets the next
			// check 0.5 to 1.5 seconds away.
			if(mode_yilana==0){mode_ses=0;}else{
				if(mode_yilana==1){mode_ses=2;}else{
					if(mode_yilana==2){mode_ses=1;}else{
						if(mode_yilana==3){mode_ses=0;}
					}
				}
			}
			
			if(mode_ses==0){
				if(as_1.isPlaying){as_1.Stop();}
				if(as_2.isPlaying){as_2.Stop();}
				t_au=Random.Range(0.5f,1f);
			}else{if(mode_ses==1){
					t_au=Random.Range(0.5f,1.5f);
					if(as_2.isPlaying){as_2.Stop();}
					if(!as_1.isPlaying){as_1.Play();}
				}else{
					if(mode_ses==2){
						t_au=Random.Range(0.3f,0.9f);
						if(as_1.isPlaying){as_1.Stop();}
						if(!as_2.isPlaying){as_2.Play();}
					}}}
		}
	}
	
	//==
	void RotKontrol(){
		//BYPASS
		if(bk==true){
			
			// While a hold is active only its timer runs. A turn just ordered therefore gets bk_t
			// seconds without a new decision replacing it.
			bk_c+=Time.deltaTime;
			if(bk_c>bk_t){
				bk_c=0f;
				bk=false;
			}
			
		}else{
			
			bool dikkat=false;
			bool bak=false;
			bool bak_sadece_limit=false;
			
			//YEREL LIM CODE
			if(Mathf.Abs(this.transform.position.x)>Ana.TH){
				bak_sadece_limit=true;
			}
			if(Mathf.Abs(this.transform.position.z)>Ana.TH){
				bak_sadece_limit=true;
			}
			
			if(bak_sadece_limit==false){
				
				Vector3 nokta;
				float th;
				
				// Water ahead means the terrain height 20 units forward is below Ana.su_y.
				nokta=pos+this.transform.TransformDirection (Vector3.forward*LIM_SU);
				th=Ana.TerHLimitsiz(nokta.x,nokta.z);
					
				if(th<Ana.su_y){dikkat=true;}
				
				if(mode_yilana==1||mode_yilana==2){bak=true;}
				
				//saldiri
				if(saldiri_b){
					// While attacking, being near the target and bumping into things no longer
					// trigger turns away.
					bak=false;
					carpma=false;
				}
					
				if(dikkat==true){//SU KENARI
					
					// Multiplying rot_t delays the next free wander turn after a water escape.
					rot_t*=5.0f;
					
					int deneme=0;
					// The integer overload of Random.Range gives a start offset of 10 to 319
					// degrees. Up to 11 further 30 degree steps follow, each stopping at the first
					// heading whose probe is dry by 0.1. If no dry heading is found, the last one
					// tried is used.
					float aci=Random.Range(10,320);
					
					// tr is the live transform, not a copy, so the spider is turned back after
					// these trial rotations, before the ordered turn.
					Transform tr=this.transform;
					Quaternion ilk_rot = tr.rotation;
					tr.Rotate(0f,aci,0f);
					
					nokta=pos+tr.TransformDirection (Vector3.forward*LIM_SU);
					th=Ana.TerHLimitsiz(nokta.x,nokta.z);
					
					while(th<Ana.su_y+0.1f && deneme<11){
						tr.Rotate(0f,30f,0f);deneme++;
						nokta=pos+tr.TransformDirection (Vector3.forward*LIM_SU);
						th=Ana.TerHLimitsiz(nokta.x,nokta.z);
					}
					
					float yeni_y = tr.rotation.eulerAngles.y;
					tr.rotation = ilk_rot;
					// The turn is re-expressed as an absolute heading. It runs for 0.3 seconds
					// with a 2 second hold.
					RotEmirVerEuler(yeni_y,0.3f);
					bk=true;bk_c=0f;bk_t=2f;
					
				}else{
					
					bool serbest=true;
					
					// Bumped into something with the target not near: a reverse turn of 150 to 210
					// degrees. Example: 200 is stored by Aci180 as -160, a left turn of the same
					// size.
					if((bak==false)&&(carpma==true)){carpma=false;
						float aci=Random.Range(150f,210f);
						RotEmirVerSagaSola(aci,0.3f);
						bk=true;bk_c=0f;bk_t=0.4f;
						
					}else{//buyuk donus
					
						// The escape heading must lie within 75 degrees of the target's own
						// heading and also 100 to 260 degrees from this creature's heading, which
						// is behind it. Example: own yaw 0 and adjusted target heading 200 give
						// ranges 125..275 and 100..260, so the heading is drawn from 125..260.
						// With no overlap it is drawn from the rear range alone.
						if(bak==true && carpma==true){carpma=false;
							
							float yon=Ana.aaaaBas.transform.rotation.eulerAngles.y;
							// the player's heading within 180 degrees of our back, so neither range wraps at ±180
							yon = Ana.Aci180(yon - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
							float yilan_min,yilan_max,arka_min,arka_max;
							
							//birinci aci
							float a1=yon+75f;
							float a2=yon-75f;
							if(a2<a1){
								yilan_min=a2;
								yilan_max=a1;
							}else{
								yilan_min=a1;
								yilan_max=a2;
							}
							
							//ikinci aci
							yon=this.transform.rotation.eulerAngles.y;
							a1=yon+260f;
							a2=yon+100f;
							if(a2<a1){
								arka_min=a2;
								arka_max=a1;
							}else{
								arka_min=a1;
								arka_max=a2;
							}
							
							//kesisim kontrol
							float alt,ust;
							if(yilan_min<arka_min){
								alt=arka_min;
							}else{
								alt=yilan_min;
							}
							
							if(yilan_max<arka_max){
								ust=yilan_max;
							}else{
								ust=arka_max;
							}
							
							// Random.Range returns a value between the two ends.
							if(alt<ust){
								yon=Random.Range(alt, ust);
							}else{
								yon=Random.Range(arka_min, arka_max);
							}
												
							//buyuk donus
							RotEmirVerEuler(yon,0.3f);
							bk=true;bk_c=0f;bk_t=1f;
						}else{////////////////////////////////////////vurusuyorsa
							
							// Updates saldiri_b before it is read below.
							Saldiri();
							
							if(saldiri_b){//saldiri yonu
								
								// In band 1, if this creature faces within 90 degrees of the
								// target's heading, it first swings 120 to 155 degrees toward the
								// side of that difference instead of facing the target point.
								if(mode_yilana==1){
									float aci_bu=Ana.Aci180(this.transform.rotation.eulerAngles.y);
									float aci_bas=Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
									float aci_fark=Ana.Aci180(aci_bu-aci_bas);
									if(Mathf.Abs(aci_fark)<90f){
										aci_fark=Mathf.Sign(aci_fark)*Random.Range(120f,155f);
										RotEmirVerSagaSola(aci_fark,0.4f);
										bk=true;bk_c=0f;bk_t=0.45f;
										return;
									}
								}
								
								// Otherwise it faces Ana.yilannokta directly. RotEmirVerQuad turns
								// that absolute rotation into a relative yaw.
								Quaternion bakis=Quaternion.LookRotation(Ana.yilannokta.transform.position-this.transform.position);
								RotEmirVerQuad(bakis,0.4f);
								bk=true;bk_c=0f;bk_t=0.45f;
								return;
							}
							
							if(bak){
								nokta=this.transform.position;
								nokta=nokta+this.transform.TransformDirection (Vector3.forward*0.2f);
								// Only if a step of 0.2 units forward would bring it closer to
								// Ana.aaaaBas. It then turns toward the target's heading plus or
								// minus 75 degrees. The integer Range gives -75 to 74.
								if((Vector3.Distance(nokta,Ana.aaaaBas.transform.position)-Vector3.Distance(pos,Ana.aaaaBas.transform.position))<0f){
									float yon=Ana.aaaaBas.transform.rotation.eulerAngles.y;
									float sapma=Random.Range(-75,75);
									yon+=sapma;
									RotEmirVerEuler(yon,0.3f);
									bk=true;bk_c=0f;bk_t=0.2f;
									serbest=false;}
							}else{
								//onu engel
								Vector3 ray_bas=this.transform.position;
								Vector3 ray_yon=this.transform.TransformDirection (Vector3.forward*1f);
								Debug.DrawRay(ray_bas,ray_yon);
								RaycastHit hit;
								if(Physics.Raycast(new Ray(ray_bas,ray_yon),out hit,5f)){
									// Appending the padding lets Substring(0,4) work on names
									// shorter than four characters. Any hit within 5 units whose
									// name does not start with the tree prefix causes a small 10
									// to 30 degree turn.
									string engel=hit.collider.name+"12345";
									if(engel.Substring(0,4)!="agac"){
										Debug.Log("dondondon");
										Debug.Log("donus4");
										float aci=Random.Range(10f,30f);
										RotEmirVerSagaSola(aci,0.1f);
										bk=true;bk_c=0f;bk_t=0.12f;
										serbest=false;
									}
								}
							}
							
							//minik donus
							if(serbest){RotSerbest();}
						}
					}
				}
					
			}else{//COK YEREL KENAR
				
				// Edge branch. It uses the same search as for water, but probes 9 units ahead and
				// accepts the first heading whose point lies inside Ana.TH on both axes.
				rot_t=3f;
				
				int deneme=0;
				float aci=Random.Range(10,320);
				
				Transform tr=this.transform;
				Quaternion ilk_rot = tr.rotation;
				tr.Rotate(0f,aci,0f);
				
				Vector3 nokta=pos+tr.TransformDirection (Vector3.forward*9.0f);
				
				while((Mathf.Abs(nokta.z)>Ana.TH||Mathf.Abs(nokta.x)>Ana.TH) && deneme<11){
					tr.Rotate(0f,30f,0f);deneme++;
					nokta=pos+tr.TransformDirection (Vector3.forward*9.0f);
				}
				
				float yeni_y = tr.rotation.eulerAngles.y;
				tr.rotation = ilk_rot;
				RotEmirVerEuler(yeni_y,0.3f);
				bk=true;bk_c=0f;bk_t=2f;
			}
		}
	}
	
	void RotSerbest(){
	
		// Every rot_t seconds it turns a random amount between roty_genis_min and roty_genis_max,
		// negated when Ana.Sans(rot_denge_o) is true. The duration is roty_sertlik*10. With Imp's
		// values this is 0.1 to 2.0 seconds.
		rot_c+=Time.deltaTime;
		if(rot_c>rot_t){rot_c=0f;
			rot_t=Random.Range(rot_min_t,rot_max_t);
			
			float sure=roty_sertlik*10f;
			float aci;
			aci=Random.Range(roty_genis_min,roty_genis_max);
			if(Ana.Sans(rot_denge_o)){aci*=-1f;}
			
			RotEmirVerSagaSola(aci,sure);
		}
	}
	
	//dondurme
	void RotEmirVerSagaSola(float y, float t){
		
		// Each order stores a relative yaw normalised by Aci180 and clears rot_sureci_b. A new
		// order therefore replaces one in progress, and Rot starts it on its next call.
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	void RotEmirVerQuad(Quaternion q, float t){
		
		rot_sureci_b=false;
		// An absolute target is turned into a difference from the current yaw, so the turn takes
		// the shorter way round.
		rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	void RotEmirVerEuler(float y, float t){
		rot_sureci_b=false;
		rot_nihai_y=Ana.Aci180(y-transform.rotation.eulerAngles.y);
		rot_hedef_t=t;
		rot_emir_b=true;
	}
	
	void Rot(){
		
		// Takes a waiting order and resets the running total.
		if(rot_sureci_b==false){
			if(rot_emir_b){
				rot_emir_b=false;
				rot_sureci_b=true;
				
				rot_top_y=0f;
			}
		}
		
		if(rot_sureci_b){
			
			// Even spread over the duration. Example: 90 degrees in 0.3 seconds at 0.02 seconds
			// per frame gives 6 degrees a frame for 15 frames.
			rot_dy = Time.deltaTime*rot_nihai_y/rot_hedef_t;
			
			//nihaidan cikinca dur (toplam uzerinden)
			float kalan=Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);
			// The last step is clamped so the applied total equals the order exactly, and the turn
			// then ends.
			if(kalan<Mathf.Abs(rot_dy)){rot_dy=Mathf.Sign(rot_dy)*kalan;rot_sureci_b=false;}
			
			float y_rs=this.transform.rotation.eulerAngles.y;
			// Rebuilding from yaw alone also removes any pitch and roll on every turning frame.
			this.transform.rotation = Quaternion.Euler(0,y_rs+rot_dy,0);
			rot_top_y+=rot_dy;
			
		}
	}
	
	//hiz kontrol
	void IdleCtrl(){//1 idle normal
		
		// An idle creature in band 1 or 2 starts moving at once. Otherwise it waits idle_t, then
		// stays idle with chance idle_o (0.95 in band 3) or starts moving. Until the wait expires
		// it returns early, so the speed timer below is paused.
		if(mode==1){
			
			if(mode_yilana==1||mode_yilana==2){
				mode=2;
			}else{
				
				idle_c+=Time.deltaTime;
				if(idle_c>idle_t){
					
					float olasilik;
					olasilik=idle_o;if(mode_yilana==3){olasilik=0.95f;}
					
					idle_c=0f;
					idle_t=Random.Range(idle_min_t,idle_max_t);
					if(!Ana.Sans(olasilik)){
						mode=2;
					}
				}else{return;}
			}
		}
			
		hiz_c+=Time.deltaTime;
		// Every hiz_t seconds, away from the target, it either drops into idle or draws a new
		// speed between hiz_min and hiz_max. In bands 1 and 2 the timer restarts without any
		// change.
		if(hiz_c>hiz_t){
			hiz_c=0f;
			hiz_t=Random.Range(hiz_min_t,hiz_max_t);
			
			float ss=idle_o;if(mode_yilana==3){ss=0.95f;
			}else{if(mode_yilana==1||mode_yilana==2){return;}}
			
			if(Ana.Sans(ss)){
				
				mode=1;
			}else{
				hiz=Random.Range(hiz_min,hiz_max);	
			}
		}
	}
	
	void MovCtrl(){//1-yavas 2-dur 3-saldiri
		
		//SU KONTROL
		mov_mode=0;
		Vector3 nokta;
		nokta=pos+this.transform.TransformDirection (Vector3.forward*LIM_SU_RED);
		
		//LIM KONTROL
		if(Mathf.Abs(nokta.x)>Ana.THLIM||Mathf.Abs(nokta.z)>Ana.THLIM){mov_mode=2;bk_t=0.1f;return;}
		nokta=pos+this.transform.TransformDirection (Vector3.forward*LIM_SU_RED);
		float th=Ana.TerHLimitsiz(nokta.x,nokta.z);
		
		if(th<Ana.su_y){mov_mode=2;bk_t=0.1f;return;}
		
		//SALDIRI LOGIK
		if(mode_yilana==1&&saldiri_b){mov_mode=3; return;}

		//diger saldiri
		if(Ana.saldiri_var_b){return;}
		
		//DIREKT YILANA SALDIRMA LOGIGI ICIN VS..
		if(mode_yilana==1 || mode_yilana==2){
			Vector3 bas,ileri;
			float mesa,mesa_ileri;
			bas=Ana.aaaaBas.transform.position;
			ileri=pos+this.transform.TransformDirection (Vector3.forward*0.1f);
			mesa=Vector3.Distance(bas,pos);
			mesa_ileri=Vector3.Distance(bas,ileri);
			// In bands 1 and 2 it will not take a step that brings it closer to the target.
			if(mesa_ileri<mesa){mov_mode=2;return;}
		}
		
		//YAVASLAMA KONTROL
		if(yavaslatma_b){
			// Slow walk at hiz_sinirli for 0.5 seconds after a collision.
			mov_mode=1;
			yavaslatma_c+=Time.deltaTime;
			if(yavaslatma_c>0.5f){yavaslatma_b=false;yavaslatma_c=0;
			}
		}
	}
	
	void Mov(){
		switch(mov_mode){
		// Moves the transform directly along its facing, not through the rigidbody.
		case 0:this.transform.position+=this.transform.TransformDirection(Vector3.forward*hiz*Time.deltaTime);break;
		case 1:this.transform.position+=this.transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);break;
		case 2:break;
		case 3:break;
		}
	}
	
	//==
	void Don(){	
		// Freeze while unseen: no gravity, trigger collider and a sleeping body. Update then
		// returns early until the renderer is visible again, and DonCoz undoes this.
		gameObject.rigidbody.useGravity=false;
		cldr.isTrigger=true;
		
		rigidbody.velocity=new Vector3(0f,0f,0f);
		rigidbody.angularVelocity=new Vector3(0f,0f,0f);
		rigidbody.Sleep();
		
		don_b=true;
	}
	void DonCoz(){
		cldr.isTrigger=false;
		gameObject.rigidbody.useGravity=true;
		don_b=false;
	}
	
	//==
	void Saldiri(){
		
		if(MesafeLim()){
			
			// The counter keeps running while another attack is in progress, but the decision
			// waits. Random.Range(2,5) is the integer form and gives 2, 3 or 4 seconds.
			saldiri_c+=Time.deltaTime;
			
			if(Ana.saldiri_var_b){
				return;
			}
			
			if(saldiri_c>saldiri_t){
				saldiri_c=0f;
				saldiri_t=Random.Range(2,5);				
				
				if(saldiri_b){
					// An attacker gives up with chance 1-courage, and a non-attacker starts with
					// chance courage.
					float vazgecme=(1f-courage);
					if(Ana.Sans(vazgecme)){
						saldiri_b=false;
					}
				}else{
					if(Ana.Sans(courage)){
						saldiri_b=true;
					}
				}
			}
		}else{
			// Out of range, the wish to attack ends and the next decision comes 1 second after
			// returning into range.
			saldiri_b=false;
			saldiri_c=0f;
			saldiri_t=1f;
		}
	}
	
	bool MesafeLim(){
		float mesafe=Vector3.Distance(this.transform.position,Ana.aaaaBas.transform.position);
		float sinir=Ana.uzak_mesa-5f;
		if(mesafe<sinir){return true;}
		return false;
	}
	float MesafeKac(){
		return Vector3.Distance(this.transform.position,Ana.aaaaBas.transform.position);
	}
	//==
	
	void EngBar(){
		//FAR!
		if (!rende.isVisible) {
			if(eng_sp!=null){NGUITools.SetActive(eng_sp.gameObject,false);}
			return;
		}
		
		//FAROK!
		if(eng_sp!=null){NGUITools.SetActive(eng_sp.gameObject,true);}
		
		// Courage and 2.6-anger are pushed to the sliders each frame, each with a small random
		// offset added.
		ces_sp.GetComponent<UISlider>().value=courage+Random.Range(0.0001f,0.001f);
		kiz_sp.GetComponent<UISlider>().value=2.6f-anger+Random.Range(0.0001f,0.001f);
		
		
		Vector3 yer;
		yer=this.transform.position+this.transform.TransformDirection (Vector3.up*2f);
		// The viewport point runs from 0 to 1 and is converted to UI units centred on the screen.
		yer=Ana.play_cam.WorldToViewportPoint(yer);
		
		float width;
		float height=Screen.height;
		width=Screen.width;
		
		// The UI is sized against a 1280x720 reference. Example: at 1024x768, oran is 0.75 and
		// oran_duzelt is 0.75, so height is 960 and width 1280. At 1920x1080 both stay at the
		// reference.
		float oran=height/width;
		float oran_ref=0.5625f;
		float oran_duzelt=oran_ref/oran;
		
		if(oran<=oran_ref){
			width=1280f*oran_duzelt;
			height=720f;
		}else{
			height=720f*(1f/oran_duzelt);width=1280f;
		}
		
		
		yer.x*=width;
		// Example: a viewport x of 0.75 at 1280 wide gives 960-640 = 320.
		yer.x-=width/2f;
		
		yer.y*=height;
		yer.y-=height/2f;
		
		eng_sp.transform.localPosition=yer;
	}
	
	void Anim(){
		
		// For 0.5 seconds after a bite, the hit clip overrides every other animation.
		if(hit_b){
			hit_c+=Time.deltaTime;
			if(hit_c>0.5f){hit_b=false;
			}else{
				
				if(!animation.IsPlaying(an9)){
					animation.CrossFade(an9,0.03f);
				}
				return;
			}
		}
		
		//DEATH
		if(mode==0){
		
			// Once the death clip is 85% done it awards 100 points and calls Exp. Exp clears
			// expimp, Update stops calling Anim, and so the award is given once.
			if(!animation.IsPlaying(an4)){
				animation.CrossFade(an4,0.03f);
			}else if(animation[an4].normalizedTime > 0.85f){Ana.PuanAdd(100u);Exp();}
			
		}else{
			//WALK RUN
			if(mode==2){
				
				if(mov_mode==0){
					
					if(!animation.IsPlaying(an3)){
						animation.CrossFade(an3,0.05f);
					}
					
				}else if(mov_mode==1){
					
					if(!animation.IsPlaying(an2)){
						animation.CrossFade(an2,0.05f);
					}
					
				}else if(mov_mode==2){
					
					if(!animation.IsPlaying(an1)){
						animation.CrossFade(an1,0.1f);
					}
					
				}else{
					
					if(mov_mode==3){
					
					//SALDIRI
					switch(saldiri_anim){
						
					case 0:
						
						if(!animation.IsPlaying(an6)){
							
							if(Ana.saldiri_var_b==false){
								
								Ana.saldiran_go=this.gameObject;
								
								Ana.saldiri_var_b=true;
								Ana.darbe_direk_b=true;
								Ana.darbe_c=0f;
								Ana.darbe_t=anger;
								Ana.darbe_kuvvet=Vector3.up*0f+this.transform.TransformDirection(Vector3.forward*500f);
								
								animation.CrossFade(an6,0.1f);
							}
							
						}else if(animation[an6].normalizedTime>0.85f){
							
							saldiri_anim=Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
						break;
						
						//+
					case 1:
						
						if(!animation.IsPlaying(an7)){
							if(Ana.saldiri_var_b==false){
								
								
								Ana.saldiran_go=this.gameObject;
								
								Ana.saldiri_var_b=true;
								Ana.darbe_direk_b=true;
								Ana.darbe_c=0f;
								Ana.darbe_t=anger;
								Ana.darbe_kuvvet=Vector3.up*0f+this.transform.TransformDirection(Vector3.left*500f);
								
								animation.CrossFade(an7,0.1f);
							}
							
						}else if(animation[an7].normalizedTime>0.85f){
							
							saldiri_anim=Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
						break;
						
					//+
					case 2:
						
						if(!animation.IsPlaying(an8)){
							if(Ana.saldiri_var_b==false){
								
								
								Ana.saldiran_go=this.gameObject;
								
								Ana.saldiri_var_b=true;
								Ana.darbe_direk_b=true;
								Ana.darbe_c=0f;
								Ana.darbe_t=anger;
								Ana.darbe_kuvvet=Vector3.up*0f+this.transform.TransformDirection(Vector3.right*500f);
								animation.CrossFade(an8,0.1f);
							}
							
						}else if(animation[an8].normalizedTime>0.85f){
							
							saldiri_anim=Random.RandomRange(0,3);
							Debug.Log(saldiri_anim.ToString());
						}
						break;
					}}
				}
				
				
			}else{
				
				//IDLE
				if(mode==1){
					
					// A clip is chosen only when neither idle state is playing, so the random pick
					// cannot interrupt a running idle.
					if(Ana.Sans(0.3f)){
						if(!animation.IsPlaying(an0)&&!animation.IsPlaying(an1)){
							animation.CrossFade(an1,0.2f);
						}
					}else{
						if(!animation.IsPlaying(an1)&&!animation.IsPlaying(an0)){
							animation.CrossFade(an0,0.2f);
						}
					}
					
				}}}
	}
	//========
	
	void Duzeltme(){
		
		float aci_x,aci_z;
		
		aci_x=this.transform.rotation.eulerAngles.x;
		aci_z=this.transform.rotation.eulerAngles.z;
		
		// Euler angles come as 0 to 360. These lines map them to -180 to 180 so the sign shows the
		// tilt direction.
		if(aci_x>180){aci_x-=360;}
		if(aci_z>180){aci_z-=360;}
		
		
		//strgirme
		float cc,dd;
		cc=3f;
		dd=60f;
		
		//sonvar
		float egim_adim=0.5f;
		
		//LOOP
		if(aci_z>cc){this.transform.Rotate(0,0,-cc);}
		if(aci_z<-cc){this.transform.Rotate(0,0,-(-cc));}
		if(aci_x>cc){this.transform.Rotate(-egim_adim,0,0);}
		if(aci_x<-cc){this.transform.Rotate(-(-egim_adim),0,0);}
		
		
		if(aci_z>dd){this.transform.Rotate(0,0,-dd);}
		if(aci_z<-dd){this.transform.Rotate(0,0,-(-dd));}
		if(aci_x>dd){this.transform.Rotate(-dd,0,0);}
		if(aci_x<-dd){this.transform.Rotate(-(-dd),0,0);}
		
		// A dying creature keeps only its fall.
		if(mode==0){rigidbody.velocity=new Vector3(0f,rigidbody.velocity.y*0.98f,0f);}
		
		rigidbody.angularVelocity = rigidbody.angularVelocity*0.9f;
		
		// Upward speed is cut to 30% each frame, which stops bounces. Horizontal speed decays 2%
		// and falling speed 0.2%.
		if(rigidbody.velocity.y>0f){
			rigidbody.velocity=new Vector3(rigidbody.velocity.x*0.98f,rigidbody.velocity.y*0.3f,rigidbody.velocity.z*0.98f);
		}else{
			rigidbody.velocity=new Vector3(rigidbody.velocity.x*0.98f,rigidbody.velocity.y*0.998f,rigidbody.velocity.z*0.98f);
		}
		
		// More than 0.3 above the terrain, vertical speed is scaled by 1.5. Falling therefore
		// speeds up, and a rise nets 0.3*1.5 = 0.45 per frame.
		if(this.transform.position.y-Ana.TerH(this.transform.position.x,this.transform.position.z)>0.3f){
			rigidbody.velocity=new Vector3(rigidbody.velocity.x*1.0f,rigidbody.velocity.y*1.5f,rigidbody.velocity.z*1.0f);
		}
	}
	
	void OnCollisionEnter(Collision co){
		
		// Names starting with T are ignored entirely.
		if(co.collider.name[0]=='T'){return;}
		
		string ad=co.collider.name+"12345";ad=ad.Substring(0,4);
		// Rock and tree prefixes always block. The other three prefixes cause a hop (with a
		// slowdown) 60% of the time and block otherwise.
		if(ad=="kaya"){carpma=true;}else{
			if(ad=="agac"){carpma=true;}else{
				if(ad=="odun"||ad=="muce"||ad=="mant"){
					if(Ana.Sans(0.6f)){carpzip=true;yavaslatma_b=true;}else{carpma=true;}
				}}}
				
		if(carpma==true){yavaslatma_b=true;}
	}
	
	
	void OnTriggerEnter(Collider co){
		// Uses the collider's string form and compares its first five characters. The padding
		// keeps Substring from failing on short text.
		string ad=co+"12345";ad=ad.Substring(0,5);
		// A poison hit kills the spider at once. Points are given and the task counter goes up
		// only on the first hit.
		if(ad=="czehi"){
			if(mode!=0){Ana.PuanAddZehir(10u);Ana.gorev_c++;}
			mode=0;
			if(Ana.gorev_c>=Ana.gorev_h){Ana.LevelOk();}
		}else{//isir
			
			if(ad=="aaaaB"){
				// Damage depends on Ana.m_aaaa: 100 takes 0.1 energy, 2 takes 0.2, and any other
				// value does nothing. SnakeBite adds 10 more points on top of those given here.
				if(Ana.m_aaaa==100u){
					
					if(mode!=0){Ana.PuanAdd(10u);}
					SnakeBite(0.1f);
					
					Debug.Log("carptinvurus!!!!!!!!!!");
					if(!Ana.bloodEff_ps.isPlaying){Ana.bloodEff_ps.Play();}
					
				}else if(Ana.m_aaaa==2u){
					
					if(mode!=0){Ana.PuanAdd(20u);}
					SnakeBite(0.2f);
				
					Debug.Log("carptinilk!!!!!!!!!!");
					if(!Ana.bloodEff_ps.isPlaying){Ana.bloodEff_ps.Play();}
				}
				
			}
		}
	}
	
	
	void SnakeBite(float a){
		
		if(mode==0){return;}
		
		if(mode==0){return;}
		
		// eng starts at 1.0 in Imp, so about ten 0.1 bites or five 0.2 bites bring it to zero.
		eng+=-a;
		if(mode!=0){Ana.PuanAdd(10u);}
		
		if(eng<=0f){
			eng=0;
			
			mode=0;
			
			// Each kill counts toward Ana.gorev_h, and reaching it completes the level.
			Ana.gorev_c++;if(Ana.gorev_c>=Ana.gorev_h){Ana.LevelOk();}
		}
		
		// The bar shows energy lost, not energy left.
		eng_sp.GetComponent<UISlider>().value=1-eng;
		
		if(mode!=0){hit_b=true;hit_c=0f;}
		
	}
	
	void Exp(){
		// Parks the creature at a fixed point far above the origin with collisions off and the
		// body asleep. Imp brings it back.
		expimp=false;
		animation.Stop();
		this.gameObject.transform.position=new Vector3(0f,0f+1234567f,0f);
		this.gameObject.rigidbody.useGravity=false;
		
		cldr.isTrigger=true;
		cldr.enabled=false;
		
		rigidbody.velocity=new Vector3(0f,0f,0f);
		rigidbody.angularVelocity=new Vector3(0f,0f,0f);
		rigidbody.Sleep();
		
		if(eng_sp!=null){NGUITools.SetActive(eng_sp.gameObject,false);}
	}
	
	void Imp(uint renk_zorluk){
		// The input packs two indices. Example: 2013 gives level 2, entry 13 and UI slot 14. Only
		// slots 1 to 20 assign sprites.
		uint lev=renk_zorluk/1000u;
		uint av=renk_zorluk%1000u;
		
		switch (av%100u+1u) {
			case 1:eng_sp=Ana.sprite_en_01;ces_sp=Ana.cesaret_01;kiz_sp=Ana.kizginlik_01;break;
			case 2:eng_sp=Ana.sprite_en_02;ces_sp=Ana.cesaret_02;kiz_sp=Ana.kizginlik_02;break;
			case 3:eng_sp=Ana.sprite_en_03;ces_sp=Ana.cesaret_03;kiz_sp=Ana.kizginlik_03;break;
			case 4:eng_sp=Ana.sprite_en_04;ces_sp=Ana.cesaret_04;kiz_sp=Ana.kizginlik_04;break;
			case 5:eng_sp=Ana.sprite_en_05;ces_sp=Ana.cesaret_05;kiz_sp=Ana.kizginlik_05;break;
			
			case 6:eng_sp=Ana.sprite_en_06;ces_sp=Ana.cesaret_06;kiz_sp=Ana.kizginlik_06;break;
			case 7:eng_sp=Ana.sprite_en_07;ces_sp=Ana.cesaret_07;kiz_sp=Ana.kizginlik_07;break;
			case 8:eng_sp=Ana.sprite_en_08;ces_sp=Ana.cesaret_08;kiz_sp=Ana.kizginlik_08;break;
			case 9:eng_sp=Ana.sprite_en_09;ces_sp=Ana.cesaret_09;kiz_sp=Ana.kizginlik_09;break;
			case 10:eng_sp=Ana.sprite_en_10;ces_sp=Ana.cesaret_10;kiz_sp=Ana.kizginlik_10;break;
			
			case 11:eng_sp=Ana.sprite_en_11;ces_sp=Ana.cesaret_11;kiz_sp=Ana.kizginlik_11;break;
			case 12:eng_sp=Ana.sprite_en_12;ces_sp=Ana.cesaret_12;kiz_sp=Ana.kizginlik_12;break;
			case 13:eng_sp=Ana.sprite_en_13;ces_sp=Ana.cesaret_13;kiz_sp=Ana.kizginlik_13;break;
			case 14:eng_sp=Ana.sprite_en_14;ces_sp=Ana.cesaret_14;kiz_sp=Ana.kizginlik_14;break;
			case 15:eng_sp=Ana.sprite_en_15;ces_sp=Ana.cesaret_15;kiz_sp=Ana.kizginlik_15;break;
			
			case 16:eng_sp=Ana.sprite_en_16;ces_sp=Ana.cesaret_16;kiz_sp=Ana.kizginlik_16;break;
			case 17:eng_sp=Ana.sprite_en_17;ces_sp=Ana.cesaret_17;kiz_sp=Ana.kizginlik_17;break;
			case 18:eng_sp=Ana.sprite_en_18;ces_sp=Ana.cesaret_18;kiz_sp=Ana.kizginlik_18;break;
			case 19:eng_sp=Ana.sprite_en_19;ces_sp=Ana.cesaret_19;kiz_sp=Ana.kizginlik_19;break;
			case 20:eng_sp=Ana.sprite_en_20;ces_sp=Ana.cesaret_20;kiz_sp=Ana.kizginlik_20;break;
		}
		
		eng=1.0f;
		
		// Full energy, so the lost-energy bar starts at 0.
		eng_sp.GetComponent<UISlider>().value=0.0f;
		
		rende.material.mainTexture=tx[Ana.levs[lev].avlar[av].renk];
		
		cldr.enabled=true;
		cldr.isTrigger=false;
		
		gameObject.rigidbody.useGravity=true;
		
		expimp=true;
		
		//PARAMETRE
		{
			carpma=false;
			don_b=false;
			
			// Starts in the moving state, with no turn or collision pending.
			mode=2;
			
			hiz_sinirli=1f;
			
			//parametre olm
			mov_mode=0;
			
			//objje gore parametre durumlari
			idle_o=0.8f;
			idle_min_t=0.5f;idle_max_t=1f;
			
			float deg,deg2;
			
			// Each level value is multiplied by zorluk and clamped to 1. Example: hiz_p 0.6 with
			// man_zorluk 0.5 gives 0.6, so hiz_min_t is 0.5+2*0.4 = 1.3 and hiz_max_t is 5.2.
			float zorluk=Ana.man_zorluk+0.5f;
			
			deg=Ana.levs[lev].avlar[av].hiz_p;
			deg2=zorluk*deg;
			if(deg2>1f){deg2=1f;}
			
			hiz_min_t=0.5f+2f*(1f-deg2);hiz_max_t=hiz_min_t*4;hiz_t=1f;
			
			deg=Ana.levs[lev].avlar[av].hiz_v;
			deg2=zorluk*deg;
			if(deg2>1f){deg2=1f;}
			
			// Cruising speed ranges from 0.4 to 1.1 times Ana.speedrun, and the maximum is 1.5
			// times the minimum. The first speed is Ana.speedrun itself.
			hiz_min=(0.4f+0.7f*deg2)*Ana.speedrun;hiz_max=hiz_min*1.5f;hiz=Ana.speedrun;
			
			deg=Ana.levs[lev].avlar[av].rot_p;
			deg2=zorluk*deg;
			if(deg2>1f){deg2=1f;}
			
			// Higher values give more frequent wander turns: rot_min_t falls from 1.7 to 0.1
			// seconds.
			rot_min_t=0.1f+1.6f*(1f-deg2);rot_max_t=rot_min_t*3f;rot_t=1f;
			
			deg=Ana.levs[lev].avlar[av].rot_t;
			deg2=zorluk*deg;
			if(deg2>1f){deg2=1f;}
			
			roty_sertlik=0.1f+1.9f*(1f-deg2);roty_sertlik*=0.1f;
			
			deg=Ana.levs[lev].avlar[av].rot_y;
			deg2=zorluk*deg;
			if(deg2>1f){deg2=1f;}
			
			// Turn widths run from 5 to 22 degrees at the minimum, with the maximum four times
			// that.
			roty_genis_min=5f+17f*deg2;roty_genis_max=roty_genis_min*4f;
			
			deg=Ana.levs[lev].avlar[av].rot_o;
			
			// The only tuning value not scaled by zorluk.
			rot_denge_o=0.1f+0.8f*(1f-deg);
			
			this.transform.rotation=Quaternion.Euler (Vector3.zero);
			// Starts upright with a downward speed of 20 so it drops onto the terrain.
			rigidbody.velocity=new Vector3(rigidbody.velocity.x,-20f,rigidbody.velocity.z);
			
		}
		
		
		{
			anger=0.7f+((1f-Ana.levs[lev].avlar[av].ekA)*2f);
			courage=Ana.levs[lev].avlar[av].ekB;
			ces_sp.GetComponent<UISlider>().value=courage;
			kiz_sp.GetComponent<UISlider>().value=2.6f-anger;
		}
		
		
		// Mass follows the object's x scale, replacing the value set in Start.
		rb.mass=10f*this.transform.lossyScale.x;
	}
	
}
