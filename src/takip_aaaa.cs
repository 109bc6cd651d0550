/*
 * Each frame, after other updates, this places the player camera relative to Ana.aaaa, and does
 * nothing while Ana.game_b is false. It first picks the camy/camz/camrotx preset from Ana.set_cam,
 * then chooses one branch from Ana.m_aaaa and Ana.dusus_b. Mode 4 and the dusus_b state parent
 * Ana.play_cam to the target at fixed local offsets. Mode 777 eases the detached camera's rotation
 * toward the target's. Mode 7 and the default branch turn and move this component's own transform
 * toward an offset point, using clamped gains per axis; the default branch can follow Ana.go_zehir
 * and change Time.timeScale.
 */
using UnityEngine;

public class takip_aaaa : MonoBehaviour {
	/// <summary>
	/// Height, back distance and pitch offset used by the default chase and the rand_cam_m 3 view;
	/// LateUpdate overwrites them every active frame, so the Start values only last until then.
	/// </summary>
	public float camy;
	public float camz; 
    public float camrotx;
	

/// <summary>
/// Seconds counted while Ana.zehirdevrede_b is true; it is reset to 0 whenever that flag is false.
/// </summary>
public float zehirdevrede_c;

	// Use this for initialization
	void Start () {
		
		camy =5f;
		camz =7f;
		camrotx =15;
			
		}
	
	// Update is called once per frame
	void LateUpdate () {
		
		if(Ana.game_b==false)
		return ;
		
				// A set_cam of 0 selects the close preset (3.1, 4.8, 18); any other value selects
				// the far preset.
				if(Ana.set_cam==0)
				{//kucukk
							camy=3.1f;
							camz=4.8f;
						camrotx=18;
						}
						
					else
					{//buyuk
					camy=5f;
							camz=6.4f;
					camrotx=30;
					}

		if(Ana.m_aaaa==4)
		{
			
				Ana.play_cam.transform.parent=Ana.aaaa.transform;
				
				
				Ana.play_cam.fieldOfView =60;
				
				// A rand_cam_m of 4 triggers a new pick: 1 if Ana.Sans(0.3f) is true, otherwise 2
				// if Ana.Sans(0.5f) is true, otherwise 3.
				if(Ana.rand_cam_m==4)
				if(Ana.Sans(0.3f))
				Ana.rand_cam_m=1;
				else if(Ana.Sans(0.5f))
				Ana.rand_cam_m=2;
				else
				Ana.rand_cam_m=3;
				
				
				if(Ana.rand_cam_m==1) {
				Ana.play_cam.transform.localPosition =new Vector3(4,4,7);
				Ana.play_cam.transform.localRotation =Quaternion.Euler(24,-120,0);
				
						} else if(Ana.rand_cam_m==2) {
				Ana.play_cam.transform.localPosition =new Vector3(4,10,8);
				Ana.play_cam.transform.localRotation =Quaternion.Euler(36,-120,0);
				
						} else
						{			
				
				// View 3 sits camy up and camz behind the target in its local frame, pitched down
				// by camrotx.
				Ana.play_cam.transform.localPosition =new Vector3(0,camy,-camz);
				Ana.play_cam.transform.localRotation =Quaternion.Euler(camrotx,0,0);
				
				}
		
		
			}
			else  if(Ana.dusus_b==true)
			{
				Ana.play_cam.transform.parent=Ana.aaaa.transform;
				
				Ana.play_cam.fieldOfView =60;
				
				// The fall view is a fixed high side shot, pitched 70 degrees down.
				Ana.play_cam.transform.localPosition =new Vector3(9,15,5);
				
				Ana.play_cam.transform.localRotation =Quaternion.Euler(70,-120,0);
		
		
			}
			else if(Ana.m_aaaa==777)
			{
				
				Ana.play_cam.transform.parent=Ana.aaaa.transform;			
				// The local offset puts the camera 4 up and 5 back from the target; unparenting
				// right after keeps that world position and frees the camera's rotation.
				Ana.play_cam.transform.localPosition =new Vector3(-0,4,-5);
				Ana.play_cam.fieldOfView =60;
			
			Ana.play_cam.transform.parent =null;
			         
				float mdy = Ana.Aci180(Ana.aaaa.transform.rotation.eulerAngles.x) - Ana.Aci180(Ana.play_cam.transform.rotation.eulerAngles.x);
                float mdx = Ana.Aci180(Ana.aaaa.transform.rotation.eulerAngles.y) - Ana.Aci180(Ana.play_cam.transform.rotation.eulerAngles.y);
                   float mdz = Ana.Aci180(Ana.aaaa.transform.rotation.eulerAngles.z) - Ana.Aci180(Ana.play_cam.transform.rotation.eulerAngles.z);
                        
				 // Each difference is wrapped into [-180, 180] so the turn takes the short way,
				 // e.g. a gap of 340 becomes -20.
				 if (mdy<-180)
				 {mdy=360+mdy;}
				 else if (mdy>180)
				 {mdy=-360+mdy;}
				 
				 if (mdx<-180)
				 {mdx=360+mdx;}
				 else if (mdx>180)
				 {mdx=-360+mdx;}
				 
				  if (mdz<-180)
				 {mdz=360+mdz;}
				 else if (mdz>180)
				 {mdz=-360+mdz;}
				 
				// Each frame the camera turns by 0.05% of the remaining gap, so a 20 degree gap
				// gives 0.01 degrees.
				Ana.play_cam.transform.Rotate(mdy*0.0005f,mdx*0.0005f,mdz*0.0005f);
				
			}
			else if(Ana.m_aaaa==7)
			{
				
			Ana.play_cam.transform.parent =null;
			
			Vector3 position=new Vector3();
			 float Diff;
			position=Ana.aaaa.transform .rotation .eulerAngles ;
			
			
			 float SourceAngle =transform.rotation .eulerAngles .y;
						// The aim point is the target's yaw plus 40 and its pitch plus 20.
						position.y=Ana.Aci180(position.y+40);
						SourceAngle=Ana.Aci180(SourceAngle);
						
                        Diff = position.y-SourceAngle;
                        if (Diff < -180)
                        {
                            Diff += 360;
                        }
                        else if (Diff > +180)
                        {
                            Diff -= 360;
                        }
						
						// The yaw gain is |(Diff/10)^3|*0.05 clamped to [0.05, 0.1]. For Diff 30:
						// 3^3 = 27, times 0.05 is 1.35, clamped to 0.1, so the step is 3 degrees.
						float kazanc=Diff/10;	
					
						 kazanc =Mathf.Pow(kazanc,3);
						 kazanc =Mathf.Abs(kazanc);
						
						kazanc *=0.05f;
						
						
						if(kazanc>0.1f) kazanc =0.1f;
						if(kazanc<0.05f) kazanc=0.05f;	
						
						Diff *=kazanc;
						
                        SourceAngle += Diff;
		
					position.y= SourceAngle;
			 
			 float SourceAngle2 =transform.rotation .eulerAngles .x;
						position.x=Ana.Aci180(position.x+20);
						SourceAngle2=Ana.Aci180(SourceAngle2);
						
                        Diff = position.x-SourceAngle2;
                        if (Diff < -180)
                        {
                            Diff += 360;
                        }
                        else if (Diff > +180)
                        {
                            Diff -= 360;
                        }
						
								// The pitch gain is |Diff|*0.02 clamped to [0.005, 0.05], then
								// times 0.002, so at most 0.0001 of the gap is closed per frame.
								kazanc=Diff;	
						
						 kazanc =Mathf.Abs(kazanc);
						kazanc	*=0.02f;
						
						if(kazanc>0.05f) kazanc =0.05f;
						if(kazanc<0.005f) kazanc=0.005f;
						
						kazanc *=0.002f;				
						Diff *=kazanc;
						
                        SourceAngle2 += Diff;
		
					position.x= SourceAngle2;
					
					transform.rotation =Quaternion.Euler(position);
					
					// The goal sits 5.5 left, 3 up and 2.2 back in the target's local axes.
					Vector3 hedef=Ana.aaaa.transform.position+Ana.aaaa.transform.TransformDirection(Vector3.right*-5.5f+Vector3.up*3f+Vector3.forward*-2.2f);
		
		Vector3 kam_pos=new Vector3();
		 kam_pos=transform.position ;
		
		Vector3 fark=new Vector3();
		fark.y=hedef.y-kam_pos.y;
		fark.x=hedef.x-kam_pos.x;
		fark.z=hedef.z-kam_pos.z;
		
		Vector3 kazanc_v=new Vector3();
		kazanc_v=fark; 
		
		// The gain per axis is 0.75*d^4 clamped to [0.05, 0.15]. For d = 1 it is 0.75, clamped to
		// 0.15. For d = 0.5 it is about 0.047, raised to 0.05.
		kazanc_v.x=Mathf.Pow(kazanc_v.x,4);
		kazanc_v.y=Mathf.Pow(kazanc_v.y,4);
		kazanc_v.z=Mathf.Pow(kazanc_v.z,4);
		
		
		kazanc_v.x=Mathf.Abs(kazanc_v.x);
		kazanc_v.y=Mathf.Abs(kazanc_v.y);
		kazanc_v.z=Mathf.Abs(kazanc_v.z);
		
		
		kazanc_v *=0.75f;
		
		if(kazanc_v.x>0.15) kazanc_v.x=0.15f; 
		if(kazanc_v.y>0.15) kazanc_v.y=0.15f; 
		if(kazanc_v.z>0.15) kazanc_v.z=0.15f;
		 if(kazanc_v.x<0.05f) kazanc_v.x=0.05f; 
		if(kazanc_v.y<0.05f) kazanc_v.y=0.05f; 
		 if(kazanc_v.z<0.05f) kazanc_v.z=0.05f; 
		 
		 fark.x=fark.x*kazanc_v.x;;
		  fark.y=fark.y*kazanc_v.y;;
		   fark.z=fark.z*kazanc_v.z;;
		 
		 kam_pos +=fark;
		 
		 transform.position=kam_pos;
			
				}
				else
		{
					Ana.play_cam.transform.parent =null;
			
			Vector3 position=new Vector3();
			 float Diff;
			position=Ana.aaaa.transform .rotation .eulerAngles ;
			
			
			 float SourceAngle =transform.rotation .eulerAngles .y;
                   
						position.y=Ana.Aci180(position.y);
						SourceAngle=Ana.Aci180(SourceAngle);
						
                        Diff = position.y-SourceAngle;
                        if (Diff < -180)
                        {
                            Diff += 360;
                        }
                        else if (Diff > +180)
                        {
                            Diff -= 360;
                        }
						
						float kazanc=Diff/10;	
					
						 kazanc =Mathf.Pow(kazanc,3);
						 kazanc =Mathf.Abs(kazanc);
						
						kazanc *=0.05f;
						
						
						if(kazanc>0.1f) kazanc =0.1f;
						if(kazanc<0.05f) kazanc=0.05f;
						
						Diff *=kazanc;
						
                        SourceAngle += Diff;
						
						// During zehirdevrede_b the smoothed yaw is thrown away and go_zehir's yaw
						// is copied directly; pitch does the same with 15 added.
						if(Ana.zehirdevrede_b)
	SourceAngle=Ana.go_zehir.transform.rotation.eulerAngles.y;
		
					position.y= SourceAngle;
			 
			 float SourceAngle2 =transform.rotation .eulerAngles .x;
                       
						position.x=Ana.Aci180(position.x+camrotx);
						SourceAngle2=Ana.Aci180(SourceAngle2);
						
                        Diff = position.x-SourceAngle2;
                        if (Diff < -180)
                        {
                            Diff += 360;
                        }
                        else if (Diff > +180)
                        {
                            Diff -= 360;
                        }
						
						
						// The pitch gain is |Diff/10|*0.01 clamped to [0.005, 0.08]; for Diff 20
						// that gives 0.02, so the step is 0.4 degrees.
						kazanc=Diff/10;
							
						 kazanc =Mathf.Abs(kazanc);
						
						kazanc *=0.01f;
						
						if(kazanc>0.08f) kazanc =0.08f;
						if(kazanc<0.005f) kazanc=0.005f;
						
						
						Diff *=kazanc;
						
                        SourceAngle2 += Diff;
						
						if(Ana.zehirdevrede_b)
	SourceAngle2=Ana.go_zehir.transform.rotation.eulerAngles.x+15;
		
					position.x= SourceAngle2;
					// Roll is forced to zero, so the camera stays level whatever the target's
					// bank.
					position.z=0;
					
					transform.rotation =Quaternion.Euler(position);
					
			Vector3 hedef;
			
			// The goal point is eye height in fps mode, 12 back for mode 55, and camz back
			// otherwise.
			if (Ana.fps_b)
			hedef=Ana.aaaa.transform.position+Ana.aaaa.transform.TransformDirection(Vector3.up*1.8f+Vector3.back*0.2f);
			else if (Ana.m_aaaa==55)
			hedef=Ana.aaaa.transform.position+Ana.aaaa.transform.TransformDirection(Vector3.up*camy+Vector3.back*12);
			else
			hedef=Ana.aaaa.transform.position+Ana.aaaa.transform.TransformDirection(Vector3.up*camy+Vector3.back*camz);
			
				
			if (Ana.zehirdevrede_b)
			
			{
				
	hedef=Ana.go_zehir.transform.position+Ana.go_zehir.transform.TransformDirection(Vector3.up*2.2f+Vector3.back*5);
				
	zehirdevrede_c+=Time.deltaTime;
				
				// After more than 0.05 s of zehirdevrede_b the game runs at 0.12 speed; the else
				// branch restores 1 every frame the flag is off.
				if(zehirdevrede_c>0.05f )
				{
				Time.timeScale =0.12f;
				}
				
					Ana.play_cam.fieldOfView =60;
				
				
			}
			else
			{
				
				zehirdevrede_c=0f;
				Time.timeScale =1f;
				
				Ana.play_cam.fieldOfView =60;
			}
		
		Vector3 kam_pos=new Vector3();
		 kam_pos=transform.position ;
		
		Vector3 fark=new Vector3();
		fark.y=hedef.y-kam_pos.y;
		fark.x=hedef.x-kam_pos.x;
		fark.z=hedef.z-kam_pos.z;
		
		Vector3 kazanc_v=new Vector3();
		kazanc_v=fark; 
		
		kazanc_v.x=Mathf.Pow(kazanc_v.x,4);
		kazanc_v.y=Mathf.Pow(kazanc_v.y,4);
		kazanc_v.z=Mathf.Pow(kazanc_v.z,4);
		
		
		kazanc_v.x=Mathf.Abs(kazanc_v.x);
		kazanc_v.y=Mathf.Abs(kazanc_v.y);
		kazanc_v.z=Mathf.Abs(kazanc_v.z);
		
		
		kazanc_v *=0.75f;
		
		if(kazanc_v.x>0.45f) kazanc_v.x=0.45f; 
		if(kazanc_v.y>0.45f) kazanc_v.y=0.45f; 
		if(kazanc_v.z>0.45f) kazanc_v.z=0.45f;
		
			
		if(kazanc_v.x<0.05f) kazanc_v.x=0.05f; 
		if(kazanc_v.y<0.05f) kazanc_v.y=0.05f; 
		if(kazanc_v.z<0.05f) kazanc_v.z=0.05f; 
		
		// The x and z factors grow linearly up to a gap of 12.5, and y up to 2.5. For fark.x of 5
		// that is 0.4, times 0.15 gives 0.06; for fark.y of 1 it is 0.4, times 0.2 gives 0.08.
		float xx2=Mathf.Abs(fark.x);
		float xx=0.2f;
		
		if(xx2 >12.5f) xx=1;
		else
		{
			if(fark.x==0) xx=0;
			else xx = Mathf.Abs(fark.x )/ 12.5f;
		}
		
		 xx2=Mathf.Abs(fark.y);
		float yy=0.2f;
		if(xx2 >2.5f) yy=1;
		else
		{
			if(fark.y==0) yy=0;
			else yy = Mathf.Abs(fark.y) / 2.5f;
		}
		
		 xx2=Mathf.Abs(fark.z);
		float zz=		0.2f;
		if(xx2 >12.5f) zz=1;
		else
		{
			if(fark.z==0) zz=0;
			else zz = Mathf.Abs(fark.z) / 12.5f;
		}
		
		kazanc_v.x=xx*0.15f;
		kazanc_v.y=yy*0.2f;
		kazanc_v.z=zz*0.15f;
		
		if(kazanc_v.x<0.05f) kazanc_v.x=0.05f; 
		if(kazanc_v.y<0.05f) kazanc_v.y=0.05f; 
		if(kazanc_v.z<0.05f) kazanc_v.z=0.05f; 
		 
		 // In fps or zehir mode fark is left unscaled, so the camera jumps straight onto hedef
		 // that frame.
		 if(Ana.fps_b!=true && Ana.zehirdevrede_b!=true)
		 {
		 fark.x=fark.x*kazanc_v.x;;
		  fark.y=fark.y*kazanc_v.y;;
		   fark.z=fark.z*kazanc_v.z;;
		 }
		 
		 kam_pos +=fark;
		 
		 transform.position=kam_pos;
		 
	}
		}
}
