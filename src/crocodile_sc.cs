/*
 * Drives one crocodile as a per-frame state machine. Update stops unless Ana.game_b and expimp are
 * both true, refreshes the on-screen bars, and freezes the rigidbody while the renderer is
 * off-screen, thawing it once it is seen again. In moving mode the frame runs in a fixed order:
 * distance banding (Yilana), idle and speed choice (IdleCtrl), a steering decision (RotKontrol)
 * that queues a yaw turn which Rot plays out, then a motion choice (MovCtrl) that Mov applies.
 * Anim, Duzeltme and Au then pick clips, damp tilt and velocity, and switch two audio loops.
 * Collision and trigger callbacks only set flags and energy that later frames read, and
 * coordination with other objects goes through static members of Ana, where an attack is only
 * started while Ana.saldiri_var_b is false.
 */
using UnityEngine;

public class crocodile_sc : MonoBehaviour 
{
    /// <summary>
    /// RotKontrol probes terrain height LIM_SU (20) units ahead to steer away from water, while
    /// MovCtrl stops at LIM_SU_RED (15), so steering sees water 5 units before motion halts.
    /// </summary>
    const float LIM_SU=20f,LIM_SU_RED=15f,LIM_SINIR=9f,AGAC_MESAFE=5f;

    /// <summary>
    /// rot_emir_b marks a queued turn that has not started yet; rot_sureci_b stays true while Rot
    /// is stepping one.
    /// </summary>
    bool rot_sureci_b,rot_emir_b;
    /// <summary>
    /// rot_nihai_y is the signed yaw change of the current order, relative to the heading when it
    /// was queued, and rot_hedef_t is the time in seconds to complete it.
    /// </summary>
    float rot_nihai_y,rot_hedef_t;
    /// <summary>
    /// rot_dy is this frame's yaw step and rot_top_y the yaw already applied, which Rot uses to
    /// clamp the final step.
    /// </summary>
    float rot_dy,rot_top_y;

    /// <summary>
    /// 0 moves at hiz, 1 at hiz_sinirli, 2 and 3 do not move; Anim plays run, walk, rest or a bite
    /// clip for these values.
    /// </summary>
    int mov_mode;

    /// <summary>
    /// idle_c counts toward idle_t, which is redrawn between idle_min_t and idle_max_t; idle_o is
    /// the value passed to Ana.Sans to decide whether to stay idle.
    /// </summary>
    float idle_o,idle_min_t,idle_max_t,idle_t,idle_c;
    /// <summary>
    /// hiz_c counts toward hiz_t, after which IdleCtrl either goes idle or draws a new hiz between
    /// hiz_min and hiz_max.
    /// </summary>
    float hiz,hiz_c,hiz_t,hiz_min,hiz_max,hiz_min_t,hiz_max_t,hiz_sinirli;

    /// <summary>
    /// RotSerbest makes a wander turn every rot_t seconds. Its angle comes from
    /// roty_genis_min..roty_genis_max, its sign flips when Ana.Sans(rot_denge_o) is true, and its
    /// duration is roty_sertlik*10.
    /// </summary>
    float rot_t,rot_c,rot_min_t,rot_max_t,rot_denge_o,roty_sertlik,roty_genis_min,roty_genis_max;

    Renderer rende;
    /// <summary>
    /// Update does nothing while false. Exp clears it and both Start and Imp set it.
    /// </summary>
    public bool expimp;

    /// <summary>
    /// While bk is set, RotKontrol only advances bk_c toward bk_t and makes no new decision, so a
    /// queued turn can play out before anything overrides it.
    /// </summary>
    float bk_c,bk_t;bool bk;

    public Rigidbody rb;
    public Texture[] tx;
    Collider cldr;
    /// <summary>
    /// Band set by Yilana from the head-to-target distance: 1 is nearest, 2 next, 3 beyond
    /// Ana.uzak_mesa, 0 in between.
    /// </summary>
    int mode_yilana;
    Vector3 pos;
    bool don_b;
    /// <summary>
    /// 0 dead, 1 idle, 2 moving; Imp starts it at 2.
    /// </summary>
    int mode;
    /// <summary>
    /// Set by collisions with named obstacles and cleared by RotKontrol once it has reacted.
    /// </summary>
    bool carpma;
    /// <summary>
    /// Seconds spent off-screen; Update freezes the body once this passes Ana.donma_t.
    /// </summary>
    float c_don;

    /// <summary>
    /// yavaslatma_b forces slow movement for 0.5 s after a collision; yavaslatma_c times it.
    /// </summary>
    bool yavaslatma_b;
    float yavaslatma_c;
    /// <summary>
    /// Set by some collisions so the next moving frame applies a hop up and back.
    /// </summary>
    bool carpzip;

    public bool sleep;

    AudioSource as_1;
    AudioSource as_2;

    /// <summary>
    /// c_au counts toward t_au, after which Au reselects which loop is audible.
    /// </summary>
    float c_au,t_au;
 
    string an0,an1,an2,an3,an4,an5,an6,an7,an8,an9;
    
    /// <summary>
    /// saldiri_b is the current wish to attack, re-decided by Saldiri. hit_b makes Anim play getHit
    /// for 0.5 s after a bite, with hit_c timing it.
    /// </summary>
    bool saldiri_b,hit_b;
    float saldiri_c,saldiri_t,hit_c;
    /// <summary>
    /// Which of the three bite clips plays next, redrawn after each bite finishes.
    /// </summary>
    int saldiri_anim; // 0 1 2

    UISprite eng_sp,ces_sp,kiz_sp;
    /// <summary>
    /// eng starts at 1 and falls with each bite until death at 0. anger is handed to Ana.darbe_t
    /// when a bite starts. courage is the chance passed to Ana.Sans when choosing to start an
    /// attack.
    /// </summary>
    float eng,anger,courage;

    /// <summary>
    /// Caches components and sets playback speeds for every clip name. Per-level tuning is left to
    /// Imp, which must run before the movement code reads these fields.
    /// </summary>
    void Start () 
    {
        expimp=true;

        rende=gameObject.GetComponentInChildren<Renderer>();
        rb=gameObject.GetComponent("Rigidbody")as Rigidbody;
        // Overwritten in Imp by 10 times the x scale.
        rb.mass=100;
        cldr=gameObject.GetComponentInChildren<Collider>();
        pos=transform.position;
        AudioSource[] ass;
        ass=gameObject.GetComponents<AudioSource>();
        // The object needs at least two AudioSource components, because indices 0 and 1 are read
        // without a check.
        as_1=ass[0];
        as_2=ass[1];
        an0="idleStand";
        an1="idleRest";
        an2="walk";
        an3="run";
        an4="death";
        an5="death";
        an6="biteLow";
        an7="walkBite";
        an8="biteHigh";
        an9="getHit";


        animation[an0].speed=0.9f;
        animation[an1].speed=0.9f;
        animation[an2].speed=0.5f;
        animation[an3].speed=1f;
        animation[an4].speed=0.5f;
        animation[an5].speed=0.5f;
        animation[an6].speed=1.5f;
        animation[an7].speed=1.5f;
        animation[an8].speed=1.5f;
        animation[an9].speed=0.5f;
    }

    void Update () 
    {
        if(Ana.game_b==false)
        {
            return;
        }
        if(expimp==false)
        {
            return;
        }

        // Runs before the frozen check, so the bar follows visibility even while frozen.
        EngBar();

        // A frozen body skips all logic. It is thawed on the first visible frame, and normal
        // processing resumes on the frame after.
        if(don_b==true)
        {
            if(rende.isVisible)
            {
                DonCoz();
            }
            return;
        }
        if(rende.isVisible==false)
        {
            // In bands 0 and 3 the counter jumps to 10 before adding deltaTime, so the freeze
            // happens on this frame whenever Ana.donma_t is under about 10. In bands 1 and 2 it
            // accumulates normally.
            if(mode_yilana==0 || mode_yilana==3)// idle veya uzak
            {
                c_don=10f;
            }
            c_don+=Time.deltaTime;
            if(c_don>Ana.donma_t)
            {
                c_don=0;
                Don();
                return;
            }
        }

        // Snapshot of the position used by the forward probes in RotKontrol and MovCtrl this
        // frame.
        pos=transform.position;

        // Dead bodies skip all AI. Idle bodies only rebuild the band and run IdleCtrl, which can
        // switch them back to moving.
        if(mode!=0)
        {
            Yilana();
            IdleCtrl();
            if(mode==2)
            {
                RotKontrol();
                Rot();
                MovCtrl();
                Mov(); 
                // The hop pushes the body up and back, nudges it 0.5 units back and 0.5 up, and
                // sets rot_t to rot_c+0.3 so the next wander turn in RotSerbest comes 0.3 s later.
                if(carpzip==true)
                {
                    rigidbody.AddForce(Vector3.up*80+ transform.TransformDirection(Vector3.back*10));
                    transform.position+=transform.TransformDirection(Vector3.back*0.5f);
                    transform.position+=transform.TransformDirection(Vector3.up*0.5f);
                    carpzip=false;
                    rot_t=rot_c+0.3f;
                }
            }
        }
        // These run for every mode, including dead, so the death clip can finish and the body
        // keeps being damped.
        Anim();

        Duzeltme();        

        Au();
    }

    /// <summary>
    /// Measures from a point 3.1 units ahead of the pivot to Ana.yilannokta. For a target 5 units
    /// straight ahead, d is 1.9.
    /// </summary>
    void Yilana()
    {
        Vector3 pos1;
        pos1=transform.position;
        pos1+=transform.TransformDirection(Vector3.forward*3.1f);
        float d;d=Vector3.Distance(pos1,Ana.yilannokta.transform.position);

        // Within 4 units, with no attack running and no wish to attack yet, it registers itself in
        // Ana.saldiran_go and sets Ana.zebra_var.
        if(d<4f && Ana.saldiri_var_b==false && saldiri_b==false)
        {
            Ana.saldiran_go=this.gameObject;
            Ana.zebra_var=true;
        }

        // Tested nearest first, so a distance below Ana.yakin_mesa is always band 1, whatever the
        // other limits are.
        if(d<Ana.yakin_mesa)
        {
            mode_yilana=1;
            // Zeroing bk_t ends any steering lock-out on the next RotKontrol frame, because bk_c
            // then exceeds it at once.
            bk_t=0;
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
    /// Plays at most one of two loops, depending on the band, and re-checks the band every t_au
    /// seconds instead of every frame.
    /// </summary>
    void Au()
    {
        if(mode==0)//ölüyse
        {
            if(as_1.isPlaying==true)
            {
                as_1.Stop();
            }
            if(as_2.isPlaying==true)
            {
                as_2.Stop();
            }
            return;
        }
        // Volume follows Ana.set_sound on every frame, including frames between re-checks.
        as_1.volume=0.9f*Ana.set_sound;
        as_2.volume=0.9f*Ana.set_sound;
        c_au+=Time.deltaTime;
        int ses;
        // Bands 0 and 3 silence both loops, band 2 plays as_1 and band 1 plays as_2. Play is only
        // called when the loop is not already playing, so a loop that is running is never
        // restarted. Band 1 also re-checks soonest, every 0.3–0.9 s.
        if(c_au>t_au)
        {
            c_au=0;
            if(mode_yilana==0)//idle
            {
                ses=0;
            }
            else if(mode_yilana==1)//yakın
            {
                ses=2;
            }
            else if(mode_yilana==2)//kova
            {
                ses=1;
            }
            else//uzak
            {
                ses=0;
            }
            switch(ses)
            {
                case 0:
                {
                    if(as_1.isPlaying==true)
                    {
                        as_1.Stop();
                    }
                    if(as_2.isPlaying==true)
                    {
                        as_2.Stop();
                    }
                    t_au=Random.Range(0.5f,1f);
                break;
                }
                case 1:
                {
                    t_au=Random.Range(0.5f,1.5f);
                    if(as_2.isPlaying==true)
                    {
                        as_2.Stop();
                    }
                    if(as_1.isPlaying==false)
                    {
                        as_1.Play();
                    }
                break;
                }
                case 2:
                {
                    t_au=Random.Range(0.3f,0.9f);
                    if(as_1.isPlaying==true)
                    {
                        as_1.Stop();
                    }
                    if(as_2.isPlaying==false)
                    {
                        as_2.Play();
                    }
                break;
                }
            }
        }
    }

    /// <summary>
    /// Checks the rules in priority order: lock-out, out of bounds, water ahead, collision away
    /// from the target, collision near it, attack aim, near-target escape, obstacle ray, and
    /// finally wandering. The first rule that applies queues a turn, usually sets a lock-out, and
    /// returns.
    /// </summary>
    void RotKontrol()
    {
        if(bk==true)//bıdılık
        {
            bk_c+=Time.deltaTime;
            if(bk_c>bk_t)
            {
                bk_c=0;
                bk=false;
            }
            return;
        }

        bool sinir_disi;
        sinir_disi=false;
        // Out of bounds means outside the square |x|,|z| <= Ana.TH.
        if(Mathf.Abs(transform.position.x)>Ana.TH)
        {
            sinir_disi=true;
        }
        if(Mathf.Abs(transform.position.z)>Ana.TH)
        {
            sinir_disi=true;
        }

        Vector3 pos1;
        float ang;
        int ix;
        Transform tr;

        if(sinir_disi==true)//limitin dışındaysa
        {
            // Setting rot_t to 3 also delays the next wander turn.
            rot_t=3;
            ix=0;

            // Starts from a random whole-degree offset (the int overload gives 10..319) and steps
            // 30° at a time, at most 11 extra times, until a point 9 units ahead lies inside the
            // square. If none does, the last heading tried is used anyway. For example, 100 goes
            // to 130, then 160, and so on.
            ang=Random.Range(10,320);

            tr=transform;
            Quaternion ilk_rot = tr.rotation;
            // tr is this transform, so these trial rotations turn the body; it is turned back
            // before RotEmirVerEuler.
            tr.Rotate(0,ang,0);
            pos1=pos+tr.TransformDirection(Vector3.forward*9);
            while((Mathf.Abs(pos1.z)>Ana.TH|| Mathf.Abs(pos1.x)>Ana.TH) && ix<11)
            {
                tr.Rotate(0,30,0);
                ix++;
                pos1=pos+tr.TransformDirection(Vector3.forward*9);
            }

            // This is an absolute yaw. RotEmirVerEuler turns it into a change relative to the
            // restored rotation.
            float yeni_y = tr.rotation.eulerAngles.y;
            tr.rotation = ilk_rot;
            RotEmirVerEuler(yeni_y,0.3f);
            bk=true;bk_c=0;bk_t=2.0f;return;
        }

        // Samples terrain height 20 units ahead. Ground below Ana.su_y counts as water.
        pos1=pos+transform.TransformDirection(Vector3.forward*LIM_SU);
        float th;
        th=Ana.TerHLimitsiz(pos1.x,pos1.z);

        bool su_var,yakin;

        su_var=false;yakin=false;

        if(th<Ana.su_y)
        {
            su_var=true;
        }
        if(mode_yilana==1 || mode_yilana==2)
        {
            yakin=true;
        }
        // While attacking, pending collisions are dropped and the near-target escape rules are
        // skipped.
        if(saldiri_b==true)
        {
            yakin=false;
            carpma=false;
        }

        if(su_var==true)//suyun üstüne bakıyorsa
        {
            // Multiplies the current wander interval by 5.
            rot_t*=5;
            ix=0;

            ang=Random.Range(10,320);

            tr=transform;
            Quaternion ilk_rot = tr.rotation;
            tr.Rotate(0,ang,0);
            pos1=pos+tr.TransformDirection(Vector3.forward*LIM_SU);
            th=Ana.TerHLimitsiz(pos1.x,pos1.z);
            // Needs 0.1 above Ana.su_y to accept a heading, a margin above the detection
            // threshold. It tries the same 12 headings at most, as in the out-of-bounds search.
            while(th<Ana.su_y+0.1f && ix<11)
            {
                tr.Rotate(0,30,0);
                ix++;
                pos1=pos+tr.TransformDirection(Vector3.forward*LIM_SU);
                th=Ana.TerHLimitsiz(pos1.x,pos1.z);
            }
            float yeni_y = tr.rotation.eulerAngles.y;
            tr.rotation = ilk_rot;
            RotEmirVerEuler(yeni_y,0.3f);
            bk=true;bk_c=0;bk_t=2.0f;return;
        }
        // Hitting something while far from the target turns it about by 150–210° within 0.3 s and
        // locks steering for 0.4 s.
        if(yakin==false && carpma==true)//agaç değilse
        {
            carpma=false;
            ang=Random.Range(150f,210f);
            RotEmirVerSagaSola(ang,0.3f);      
            bk=true;bk_c=0;bk_t=0.4f;return;
        }
        // Near the target, it picks a heading that is within 75° of ang and also lies in its own
        // rear arc, 100°–260° from its current yaw.
        if(yakin==true && carpma==true)//agaçla carpma
        {
            carpma=false;
            float a1,a2,yilan_min,yilan_max,arka_min,arka_max,alt;
            ang=Ana.aaaaBas.transform.rotation.eulerAngles.y;
            // the player's heading within 180 degrees of our back, so neither range wraps at ±180
            ang = Ana.Aci180(ang - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
            a1=ang+75;
            a2=ang-75;
            if(a2<a1)
            {
                yilan_min=a2;
                yilan_max=a1;
            }
            else
            {
                yilan_min=a1;
                yilan_max=a2;
            }

            ang=this.transform.rotation.eulerAngles.y;
            a1=ang+260;
            a2=ang+100;
            if(a2<a1)
            {
                arka_min=a2;
                arka_max=a1;
            }
            else
            {
                arka_min=a1;
                arka_max=a2;
            }

            // The overlap runs from the larger lower bound to the smaller upper bound. With its
            // own yaw at 0 the rear arc is 100..260; if ang is 200 the target range is 125..275,
            // so the overlap is 125..260.
            if(yilan_min<arka_min)
            {
                alt=arka_min;
            }
            else
            {
                alt=yilan_min;
            }
            if(yilan_max<arka_max)
            {
                a2=yilan_max;
            }
            else
            {
                a2=arka_max;
            }

            // If the two ranges do not overlap, any heading in the rear arc is used.
            if(alt<a2)
            {
                ang=Random.Range(alt,a2);
            }
            else
            {
                ang=Random.Range(arka_min,arka_max);
            }

            RotEmirVerEuler(ang,0.3f);
            bk=true;
            bk_c=0;
            bk_t=1.0f;
            return;
        }
        // Updates saldiri_b before this frame's attack rules read it.
        Saldiri();
        if(saldiri_b==true)
        {
            // In band 1, if its heading is within 90° of Ana.aaaaBas's heading, it turns 120–155°
            // toward the sign of the difference and locks for 0.45 s.
            if(mode_yilana==1)//yakın
            {
                float ac,ac2,df;
                ac=Ana.Aci180(transform.rotation.eulerAngles.y);
                ac2=Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
                df=ac-ac2;
                df=Ana.Aci180(df);
                if(Mathf.Abs(df)<90)
                {
                    df=Mathf.Sign(df)*Random.Range(120f,155f);
                    RotEmirVerSagaSola(df,0.4f);
                    bk=true;bk_c=0;bk_t=0.45f;return;
                }
            }
            // Otherwise it aims from a point 2 units ahead of itself at a point 1 unit ahead of
            // Ana.yilannokta.
            pos1=Ana.yilannokta.transform.position;
            pos1+=Ana.yilannokta.transform.TransformDirection(Vector3.forward);            
            Vector3 pos2;
            pos2=transform.position;
            pos2+=transform.TransformDirection(Vector3.forward*2);
            Quaternion qu;
            qu=Quaternion.LookRotation(pos1-pos2);
            RotEmirVerQuad(qu,0.4f);
            bk=true;bk_c=0;bk_t=0.45f;return;
        }
        // Near the target and not attacking: if a 0.2-unit step forward would bring it closer to
        // Ana.aaaaBas, it turns to that object's heading plus a random -75..74°. Otherwise it
        // wanders.
        if(yakin==true)
        {
            pos1=transform.position+transform.TransformDirection(new Vector3(0,0,0.2f));
            
            if(Vector3.Distance(pos1,Ana.aaaaBas.transform.position)<Vector3.Distance(transform.position,Ana.aaaaBas.transform.position))
            {
                ang=Ana.aaaaBas.transform.rotation.eulerAngles.y;
                float df;
                df=UnityEngine.Random.Range(-75,75);
                ang+=df;
                RotEmirVerEuler(ang,0.3f);
                bk=true;
                bk_c=0;
                bk_t=0.2f;
                return;
            }
            RotSerbest();
            return;
        }
        
        // Casts a 5-unit ray forward from the pivot.
        Vector3 da1,da2;

        da1=new Vector3(transform.position.x,transform.position.y,transform.position.z);
        da2=transform.TransformDirection(Vector3.forward*1);
        Ray ray;ray=new Ray(da1,da2);
        Debug.DrawRay(da1,da2);
        RaycastHit hit1;
        
        if(Physics.Raycast(ray,out hit1,5))
        {
            string st;
            // Padding with five characters keeps Substring(0,4) from throwing on shorter names.
            st=hit1.collider.name+"12345";
            // Hits whose names start with agac are ignored here. Any other hit gives a small
            // 10–30° positive turn in 0.1 s and a 0.12 s lock-out.
            if(st.Substring(0,4)!="agac")
            {
                Debug.Log("dondondon");
                Debug.Log("donus4");

                ang=Random.Range(10f,30f);
                RotEmirVerSagaSola(ang,0.1f);
                bk=true;bk_c=0;bk_t=0.12f;return;
            }
        }
        RotSerbest();
    }

    /// <summary>
    /// Once rot_c passes rot_t, it draws a new interval and queues a relative turn whose duration
    /// is roty_sertlik*10. With roty_sertlik at 0.1 the turn takes 1 s.
    /// </summary>
    void RotSerbest()
    {
        rot_c+=Time.deltaTime;
        if(rot_c>rot_t)
        {
            rot_c=0;
            rot_t=Random.Range(rot_min_t,rot_max_t);
            float hdf1,hdf2;
            hdf1=roty_sertlik*10;
            hdf2=Random.Range(roty_genis_min,roty_genis_max);
            if(Ana.Sans(rot_denge_o))
            {
                hdf2*=-1;                
            }
            RotEmirVerSagaSola(hdf2,hdf1);
        }
    }

    /// <summary>
    /// Each RotEmirVer method clears rot_sureci_b, so a turn in progress is dropped and Rot starts
    /// the new order on its next call. This one takes the yaw change directly.
    /// </summary>
    void RotEmirVerSagaSola(float y,float t)
    {
        rot_sureci_b=false;
        rot_nihai_y=Ana.Aci180(y);
        rot_hedef_t=t;
        rot_emir_b=true;
    }

    /// <summary>
    /// Takes the yaw of a target rotation and stores the change from the current yaw.
    /// </summary>
    void RotEmirVerQuad(Quaternion q,float t)
    {
        rot_sureci_b=false;
        rot_nihai_y=Ana.Aci180(q.eulerAngles.y-transform.rotation.eulerAngles.y);
        rot_hedef_t=t;
        rot_emir_b=true;
    }

    /// <summary>
    /// Takes an absolute yaw and stores the change from the current yaw.
    /// </summary>
    void RotEmirVerEuler(float y,float t)
    {
        rot_sureci_b=false;
        rot_nihai_y=Ana.Aci180(y-transform.rotation.eulerAngles.y);
        rot_hedef_t=t;
        rot_emir_b=true;
    }

    /// <summary>
    /// Spreads the queued yaw change evenly over rot_hedef_t. For 90° over 0.3 s at 0.02 s per
    /// frame, each step is 6°, so the turn takes 15 frames.
    /// </summary>
    void Rot()
    {
        if(rot_sureci_b==false && rot_emir_b==true)
        {
            rot_emir_b=false;
            rot_sureci_b=true;
            rot_top_y=0;
        }
        if(rot_sureci_b==true)
        {            
            rot_dy=Time.deltaTime*rot_nihai_y/rot_hedef_t;
            float qu;

            // Remaining magnitude. When it is smaller than the step, the last step is clamped to
            // it so the total lands exactly on rot_nihai_y.
            qu=Mathf.Abs(rot_nihai_y)-Mathf.Abs(rot_top_y);

            if(qu<Mathf.Abs(rot_dy))
            {
                rot_dy=Mathf.Sign(rot_dy)*qu;
                rot_sureci_b=false;
            }

            float pp;
            pp=transform.rotation.eulerAngles.y;

            // Rebuilding the rotation from yaw alone sets pitch and roll to zero on each frame a
            // turn is stepped.
            transform.rotation=Quaternion.Euler(0,pp+rot_dy,0);
            rot_top_y+=rot_dy;
        }
    }

    /// <summary>
    /// Moves between idle and moving and redraws speed, each on its own timer.
    /// </summary>
    void IdleCtrl()
    {
        if(mode==1)//idle ise
        {
            //YILANDAN KAÇIŞTA!!!!!!!!!!!
            if(mode_yilana==1 || mode_yilana==2)
            {
                mode=2;
            }
            else
            {
                idle_c+=Time.deltaTime;
                if(idle_c>idle_t)
                {
                    float ind;
                    ind=idle_o;
                    if(mode_yilana==3)
                    {
                        ind=0.95f;
                    }
                    idle_c=0;
                    idle_t=Random.Range(idle_min_t,idle_max_t);
                    // When Ana.Sans(ind) is true it stays idle. ind is 0.95 in band 3 and idle_o
                    // otherwise.
                    if(Ana.Sans(ind)==false)
                    {
                        mode=2;
                    }
                }
                else
                {
                    // While the idle timer has not fired, the speed timer does not advance either.
                    return;
                }
            }
        }

        hiz_c+=Time.deltaTime;
        if(hiz_c>hiz_t)
        {
            hiz_c=0;
            hiz_t=Random.Range(hiz_min_t,hiz_max_t);
            float olasilik;
            olasilik=idle_o;
            if(mode_yilana==3)
            {
                olasilik=0.95f;
            }
            else if(mode_yilana==1 || mode_yilana==2)
            {
                // In bands 1 and 2 the timer resets without changing mode or speed.
                return;
            }
            if(Ana.Sans(olasilik))
            {
                mode=1;
            }
            else
            {
                hiz=Random.Range(hiz_min,hiz_max);
            }
        }
    }

    /// <summary>
    /// Chooses mov_mode from the stops first: the bounds probe and the water probe, then the attack
    /// state, then slowdown. The default is full speed.
    /// </summary>
    void MovCtrl()
    {
        mov_mode=0;//full
        Vector3 pos1;
        pos1=pos+ rb.transform.TransformDirection(Vector3.forward*LIM_SU_RED);
        if(Mathf.Abs(pos1.x)>Ana.THLIM || Mathf.Abs(pos1.z)>Ana.THLIM)
        {
            mov_mode=2;//dur
            // Shortening bk_t lets RotKontrol end its lock-out almost at once and choose a new
            // heading.
            bk_t=0.1f;
            return;
        }
        pos1=pos+ rb.transform.TransformDirection(Vector3.forward*LIM_SU_RED);
        float su;
        su=Ana.TerHLimitsiz(pos1.x,pos1.z);
        if(su<Ana.su_y)
        {
            mov_mode=2;//dur
            bk_t=0.1f;
            return;
        }

        // Attacking in band 1 holds position, and Anim plays the bite clips.
        if(mode_yilana==1 && saldiri_b==true)// yakın
        {
            mov_mode=3;
            return;
        }

        // While any attack is running, it keeps full speed without the later checks.
        if(Ana.saldiri_var_b)
        {
            return;
        }

        pos1=rb.transform.position;

        // It halts in the close bands if a step forward would bring it nearer the snake.
        if(mode_yilana==1 || mode_yilana==2)
        {
            float f1,f2;
            f1=Vector3.Distance(Ana.aaaaBas.transform.position,pos1);
            pos1+=rb.transform.TransformDirection(Vector3.forward*0.1f);
            f2=Vector3.Distance(Ana.aaaaBas.transform.position,pos1);
            if(f2<f1)
            {
                mov_mode=2;//dur
                return;
            }
        }
        // The slowdown timer only advances on frames that reach this point.
        if(yavaslatma_b == true)
        {
            mov_mode=1;
            yavaslatma_c+=Time.deltaTime;
            // The slowdown after a collision lasts 0.5 s.
            if(yavaslatma_c>0.5f)
            {
                yavaslatma_b=false;
                yavaslatma_c=0;
            }
        }
    }

    /// <summary>
    /// Moves the transform directly, not through physics, by speed times deltaTime along its
    /// forward axis.
    /// </summary>
    void Mov()
    {
        switch(mov_mode)
        {
            case 0:
            {
                Vector3 hiz1;
                hiz1=transform.position+transform.TransformDirection(Vector3.forward*hiz*Time.deltaTime);
                transform.position=hiz1;
            break;
            }
            
            case 1:
            {
                Vector3 hiz1;
                hiz1=transform.position+transform.TransformDirection(Vector3.forward*hiz_sinirli*Time.deltaTime);
                transform.position=hiz1;
            break;
            }
            case 2:
            {
                break;
            }
            case 3:
            {
                break;
            }
        }
    }

    /// <summary>
    /// Freezing turns off gravity, makes the collider a trigger so contacts no longer push the
    /// body, zeroes its velocities and puts it to sleep.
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

    /// <summary>
    /// Undoes Don's gravity and trigger changes. Velocities stay at zero until physics moves the
    /// body again.
    /// </summary>
    void DonCoz()
    {
        cldr.isTrigger=false;
        gameObject.rigidbody.useGravity=true;
        don_b=false;
    }

    /// <summary>
    /// Within MesafeLim the attack wish is re-decided every saldiri_t seconds; the int overload
    /// makes that 2, 3 or 4 seconds. While an attack is running, the timer still counts but no
    /// decision is made.
    /// </summary>
    void Saldiri()
    {
        if(MesafeLim())
        {
            saldiri_c+=Time.deltaTime;
            if(Ana.saldiri_var_b)//ısırma durumu var
            {
                return;
            }
            if(saldiri_c>saldiri_t)
            {
                saldiri_c=0;
                saldiri_t=Random.Range(2,5);
                if(saldiri_b)//true ise
                {
                    // An attacker drops its wish when Ana.Sans(1-courage) is true, and a
                    // non-attacker starts one when Ana.Sans(courage) is true.
                    if(Ana.Sans(1-courage))
                    {
                        saldiri_b=false;
                    }
                }
                else if(Ana.Sans(courage))
                {
                    saldiri_b=true;
                }
            }
        }
        else
        {
            // Out of range, the wish is cleared and the first decision after coming back in range
            // waits 1 s.
            saldiri_b=false;
            saldiri_c=0;
            saldiri_t=1;
        }
    }

    /// <summary>
    /// True when closer than Ana.uzak_mesa minus 5 to Ana.aaaaBas. With uzak_mesa at 30, the limit
    /// is 25.
    /// </summary>
    bool MesafeLim()
    {
        float d;
        d=Vector3.Distance(this.transform.position,Ana.aaaaBas.transform.position);
        float d2;
        d2=Ana.uzak_mesa-5;
        if(d<d2)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    float MesafeKac()
    {
        float d;
        d=Vector3.Distance(this.transform.position,Ana.aaaaBas.transform.position);
        return d;
    }

    /// <summary>
    /// Shows the bar only while the body is visible, then sets the courage slider and the 2.6-anger
    /// slider. Each gets a tiny 0.0001–0.001 offset added on every frame.
    /// </summary>
    void EngBar()
    {
        if(rende.isVisible)
        {
            if(eng_sp!=null)
            {
                NGUITools.SetActive(eng_sp.gameObject,true);
            }
        }
        else
        {
            if(eng_sp!=null)
            {
                NGUITools.SetActive(eng_sp.gameObject,false);
            }
            return;
        }

        UISlider ss;
        ss=ces_sp.GetComponent<UISlider>();
        ss.value=courage+Random.Range(0.0001f,0.001f);

        ss=kiz_sp.GetComponent<UISlider>();
        ss.value=2.6f-anger+Random.Range(0.0001f,0.001f);

        // This local pos hides the field of the same name.
        Vector3 pos;
        pos=transform.position+transform.TransformDirection(Vector3.up*2f);
        // A point 2 units above the body is mapped to viewport space, then to a 1280×720 reference
        // canvas centred on the origin.
        pos=Ana.play_cam.WorldToViewportPoint(pos);
        float h,w;h=Screen.height;w=Screen.width;
        float h_w;
        h_w=h/w;
        const float w12=1280;
        const float h12=720;
        const float w_h=(float)720/(float)1280;

        float w_h2=w_h/h_w;

        // Screens wider than 16:9 keep a height of 720 and widen the canvas; others keep a width
        // of 1280 and grow it taller. For 1024×768, h_w is 0.75, so w_h2 is 0.75 and h becomes
        // 960. A viewport point of (0.5, 0.5) always maps to (0, 0).
        if(h_w<=w_h)//h daraltılacak
        {
            w=w12*w_h2;
            h=h12;
        }
        else
        {            
            h=h12/w_h2;
            w=w12;
        }
        pos.x*=w;
        pos.x-=w/2;
        pos.y*=h;
        pos.y-=h/2;

        eng_sp.transform.localPosition=pos;
    }

    /// <summary>
    /// A hit reaction overrides every other clip for 0.5 s. After that, the clip follows mode and
    /// mov_mode.
    /// </summary>
    void Anim()
    {
        if(hit_b)//darbe aldı
        {
            hit_c+=Time.deltaTime;
            if(hit_c>0.5f)
            {
                hit_b=false;
            }
            else
            {
                if(animation.IsPlaying(an9)==false)
                {
                    animation.CrossFade(an9,0.03f);
                }
                return;
            }
        }


        if(mode==0)
        {
            if(animation.IsPlaying(an4)==false)
            {
                animation.CrossFade(an4,0.03f);
            }
            else if(animation[an4].normalizedTime>0.85f)
            {
                Ana.PuanAdd(100);
                Exp();
            }
        }
        else if(mode==2)
        {
            if(mov_mode==0)
            {
                if(animation.IsPlaying(an3)==false)
                {
                    animation.CrossFade(an3,0.05f);
                }
            }
            else if(mov_mode==1)
            {
                if(animation.IsPlaying(an2)==false)
                {
                    animation.CrossFade(an2,0.05f);
                }
            }
            else if(mov_mode==2)
            {
                if(animation.IsPlaying(an1)==false)
                {
                    animation.CrossFade(an1,0.1f);
                }
            }
            else if(mov_mode==3)
            {
                // A bite starts only while no attack is registered. It claims Ana.saldiran_go,
                // sets the attack flags, and stores anger as Ana.darbe_t and a 300-unit
                // world-space push along its forward, left or right axis. Once the clip passes
                // 85%, it draws the next bite index, 0..2.
                switch(saldiri_anim)
                {
                    case 0:
                    {
                        if(animation.IsPlaying(an6)==false)
                        {
                            if(Ana.saldiri_var_b==false)
                            {
                                Ana.saldiran_go=this.gameObject;
                                Ana.saldiri_var_b=true;
                                Ana.darbe_direk_b=true;

                                Ana.darbe_c=0;
                                Ana.darbe_t=anger;
                                Ana.darbe_kuvvet=Vector3.up*0f+ transform.TransformDirection(Vector3.forward*300);
                                animation.CrossFade(an6,0.1f);
                            }
                        }
                        else if(animation[an6].normalizedTime>0.85f)
                        {
                            saldiri_anim=Random.RandomRange(0,3);
                            Debug.Log(saldiri_anim);
                        }
                    break;
                    }
                    case 1:
                    {
                        if(animation.IsPlaying(an7)==false)
                        {
                            if(Ana.saldiri_var_b==false)
                            {
                                Ana.saldiran_go=this.gameObject;
                                Ana.saldiri_var_b=true;
                                Ana.darbe_direk_b=true;

                                Ana.darbe_c=0;
                                Ana.darbe_t=anger;
                                Ana.darbe_kuvvet=Vector3.up*0f+ transform.TransformDirection(Vector3.left*300);
                                animation.CrossFade(an7,0.1f);
                            }
                        }
                        else if(animation[an7].normalizedTime>0.85f)
                        {
                            saldiri_anim=Random.RandomRange(0,3);
                            Debug.Log(saldiri_anim);
                        }
                        break;
                    }
                    case 2:
                    {
                        if(animation.IsPlaying(an8)==false)
                        {
                            if(Ana.saldiri_var_b==false)
                            {
                                Ana.saldiran_go=this.gameObject;
                                Ana.saldiri_var_b=true;
                                Ana.darbe_direk_b=true;

                                Ana.darbe_c=0;
                                Ana.darbe_t=anger;
                                Ana.darbe_kuvvet=Vector3.up*0f+ transform.TransformDirection(Vector3.right*300);;
                                animation.CrossFade(an8,0.1f);
                            }
                        }
                        else if(animation[an8].normalizedTime>0.85f)
                        {
                            saldiri_anim=Random.RandomRange(0,3);
                            Debug.Log(saldiri_anim);
                        }
                        break;
                    }
                }
            }
        }
        else if(mode==1)
        {
            // A new idle clip is chosen only when neither idle clip is playing. The rest clip is
            // picked when Ana.Sans(0.3f) is true.
            if(Ana.Sans(0.3f))
            {
                if(animation.IsPlaying(an0)==false && animation.IsPlaying(an1)==false)
                {
                    animation.CrossFade(an1,0.2f);
                }

            }
            else
            {
                if(animation.IsPlaying(an1)==false && animation.IsPlaying(an0)==false)
                {
                    animation.CrossFade(an0,0.2f);
                }
            }
        }
    }

    /// <summary>
    /// Pitch and roll are mapped to -180..180. Beyond ±3°, roll is stepped back 3° per frame and
    /// pitch 0.5°. Beyond ±60° a further 60° step follows, so a 70° roll ends this frame at 7°.
    /// </summary>
    void Duzeltme()
    {
        float X,Z;
        X=transform.rotation.eulerAngles.x;
        Z=transform.rotation.eulerAngles.z;
        if(X>180)
        {
            X-=360;
        }
        if(Z>180)
        {
            Z-=360;
        }
        const float d2=60f;
        const float d1=3f;
        const float t2=0.5f;
        if(Z>d1)
        {
            transform.Rotate(0,0,-d1);
        }
        if(Z<-d1)
        {
            transform.Rotate(0,0,-(-d1));
        }

        if(X>d1)
        {
            transform.Rotate(-t2,0,0);
        }
        if(X<-d1)
        {
            transform.Rotate(-(-t2/1),0,0);
        }

        if(Z>d2)
        {
            transform.Rotate(0,0,-d2);
        }
        if(Z<-d2)
        {
            transform.Rotate(0,0,-(-d2));
        }

        if(X>d2)
        {
            transform.Rotate(-d2,0,0);
        }
        if(X<-d2)
        {
            transform.Rotate(-(-d2/1),0,0);
        }

        // A dead body loses all horizontal velocity and keeps 98% of its vertical velocity each
        // frame.
        if(mode==0)
        {
            rigidbody.velocity=new Vector3(0,rigidbody.velocity.y*0.98f,0);
        }
        rigidbody.angularVelocity=rigidbody.angularVelocity*0.9f;

        // Rising speed is cut to 30% each frame, while falling speed keeps 99.8%. Horizontal speed
        // keeps 98% in both cases.
        if(rigidbody.velocity.y>0)
        {
            rigidbody.velocity=new Vector3(rigidbody.velocity.x*0.98f,rigidbody.velocity.y*0.3f,rigidbody.velocity.z*0.98f);
        }
        else
        {
            rigidbody.velocity=new Vector3(rigidbody.velocity.x*0.98f,rigidbody.velocity.y*0.998f,rigidbody.velocity.z*0.98f);
        }

        // More than 0.3 above Ana.TerH, vertical speed is scaled by 1.5 after the cut above. A
        // fall speeds up, and a rise keeps 45% of what it had.
        if(transform.position.y-Ana.TerH(transform.position.x,transform.position.z)>0.3f)
        {
            rigidbody.velocity=new Vector3(rigidbody.velocity.x*1f,rigidbody.velocity.y*1.5f,rigidbody.velocity.z);
        }
    }

    /// <summary>
    /// Only sets flags; RotKontrol, Update and MovCtrl act on them on later frames.
    /// </summary>
    void OnCollisionEnter(Collision co)
    {        
        if(co.collider.name[0]=='T')//terrain
        {
            return;
        }
        string s;
        // Padding to at least five characters keeps s[4] and Substring(0,4) in range for short
        // names.
        s=co.collider.name+"12345";
        char c;
        c=s[4];
        s=s.Substring(0,4);
        if(s=="kaya")
        {
            carpma=true;
        }
        else if(s=="agac")
        {
            carpma=true;
        }
        else if(s=="odun" || s=="muce" || s=="mant")
        {
            // When Ana.Sans(0.6f) is true it hops over and slows down; otherwise it is treated
            // like a solid obstacle.
            if(Ana.Sans(0.6f))
            {
                carpzip=true;
                yavaslatma_b=true;
            }
            else
            {
                carpma=true;
            }
        }

        // Every obstacle collision also starts the 0.5 s slowdown.
        if(carpma==true)
        {
            yavaslatma_b=true;
        }
     }

    /// <summary>
    /// Concatenation uses the collider's ToString, which begins with the object name, so the first
    /// five characters of the name are compared.
    /// </summary>
    void OnTriggerEnter(Collider co)
    {
        string s;
        s=co+"12345";
        s=s.Substring(0,5);
        
        if(s=="czehi")
        {
            // Poison gives points and raises the mission counter only on the first kill.
            if(mode!=0)
            {
                Ana.PuanAddZehir(10);
                Ana.gorev_c++;
            }
            // Poison kills outright. The level-completion check runs on every poison contact, even
            // when the body is already dead.
            mode=0;
            if(Ana.gorev_c>=Ana.gorev_h)
            {               
                Ana.LevelOk();
            }
        }
        else if(s=="aaaaB")
        {
            // Ana.m_aaaa value 100 gives a 0.1 energy loss and 10 points; value 2 gives a 0.2 loss
            // and 20 points. SnakeBite adds its own 10 points on top of either.
            if(Ana.m_aaaa==100)//ekmekse
            {
                if(mode!=0) Ana.PuanAdd(10);
                SnakeBite(0.1f);
                Debug.Log("carptinvurus!!!!!!!!!!");
                if(Ana.bloodEff_ps.isPlaying==false)
                {
                    Ana.bloodEff_ps.Play();
                }
            }
            else if(Ana.m_aaaa==2)//SÜTSE
            {
                if(mode!=0) Ana.PuanAdd(20);
                SnakeBite(0.2f);
                Debug.Log("carptinilk!!!!!!!!!!");
                if(Ana.bloodEff_ps.isPlaying==false)
                {
                    Ana.bloodEff_ps.Play();
                }
            }
        }
    }

    /// <summary>
    /// Removes a bites worth a of energy from a living body and awards 10 points. At zero it dies
    /// and counts toward Ana.gorev_h.
    /// </summary>
    void SnakeBite(float a)
    {
        if(mode==0)
        {
            return;
        }
        eng-=a;
        if(mode!=0)
        {
            Ana.PuanAdd(10);
        }        
        if(eng<=0)//ölüyorsa
        {
            eng=0;
            mode=0;
            Ana.gorev_c++;
            if(Ana.gorev_c>=Ana.gorev_h)
            {               
                Ana.LevelOk();
            }
        }

        // The slider shows energy lost, so one 0.2 bite from full reads 0.2.
        eng_sp.GetComponent<UISlider>().value=1-eng;

        if(mode!=0)
        {
            hit_b=true;
            hit_c=0;
        }
    }

    /// <summary>
    /// Retires the body: stops Update and animation, moves it to a fixed point far above the
    /// origin, and turns off its collider, gravity and motion. Imp undoes each of these.
    /// </summary>
    void Exp()
    {
        expimp=false;
        animation.Stop();
        gameObject.transform.position=new Vector3(0,1234567,0);
        gameObject.rigidbody.useGravity=false;
        cldr.isTrigger=true;
        cldr.enabled=false;
        rigidbody.velocity=new Vector3(0,0,0);
        rigidbody.angularVelocity=new Vector3(0,0,0);
        rigidbody.Sleep();

        if(eng_sp!=null)
        {
            NGUITools.SetActive(eng_sp.gameObject,false);
        }
    }

    /// <summary>
    /// Re-arms a pooled crocodile. renk_zorluk packs a level index in the thousands and an animal
    /// index below: 2007 gives lev=2, av=7. Only av%100 in 0..19 selects a bar set; any other value
    /// leaves the bars unset and the later slider access fails.
    /// </summary>
    void Imp(uint renk_zorluk)
    {
        uint av,lev;
        lev=renk_zorluk/1000;
        renk_zorluk=renk_zorluk%1000;
        av=renk_zorluk;
        switch(av%100+1)
        {
            case 1:
            {
                eng_sp=Ana.sprite_en_01;
                ces_sp=Ana.cesaret_01;
                kiz_sp=Ana.kizginlik_01;
                break;
            }
            case 2:
            {
                eng_sp=Ana.sprite_en_02;
                ces_sp=Ana.cesaret_02;
                kiz_sp=Ana.kizginlik_02;
                break;
            }
            case 3:
            {
                eng_sp=Ana.sprite_en_03;
                ces_sp=Ana.cesaret_03;
                kiz_sp=Ana.kizginlik_03;
                break;
            }
            case 4:
            {
                eng_sp=Ana.sprite_en_04;
                ces_sp=Ana.cesaret_04;
                kiz_sp=Ana.kizginlik_04;
                break;
            }
            case 5:
            {
                eng_sp=Ana.sprite_en_05;
                ces_sp=Ana.cesaret_05;
                kiz_sp=Ana.kizginlik_05;
                break;
            }
            case 6:
            {
                eng_sp=Ana.sprite_en_06;
                ces_sp=Ana.cesaret_06;
                kiz_sp=Ana.kizginlik_06;
                break;
            }
            case 7:
            {
                eng_sp=Ana.sprite_en_07;
                ces_sp=Ana.cesaret_07;
                kiz_sp=Ana.kizginlik_07;
                break;
            }
            case 8:
            {
                eng_sp=Ana.sprite_en_08;
                ces_sp=Ana.cesaret_08;
                kiz_sp=Ana.kizginlik_08;
                break;
            }
            case 9:
            {
                eng_sp=Ana.sprite_en_09;
                ces_sp=Ana.cesaret_09;
                kiz_sp=Ana.kizginlik_09;
                break;
            }
            case 10:
            {
                eng_sp=Ana.sprite_en_10;
                ces_sp=Ana.cesaret_10;
                kiz_sp=Ana.kizginlik_10;
                break;
            }
            case 11:
            {                
                eng_sp=Ana.sprite_en_11;
                ces_sp=Ana.cesaret_11;
                kiz_sp=Ana.kizginlik_11;
                break;
            }
            case 12:
            {
                eng_sp=Ana.sprite_en_12;
                ces_sp=Ana.cesaret_12;
                kiz_sp=Ana.kizginlik_12;
                break;
            }
            case 13:
            {
                eng_sp=Ana.sprite_en_13;
                ces_sp=Ana.cesaret_13;
                kiz_sp=Ana.kizginlik_13;
                break;
            }
            case 14:
            {
                eng_sp=Ana.sprite_en_14;
                ces_sp=Ana.cesaret_14;
                kiz_sp=Ana.kizginlik_14;
                break;
            }
            case 15:
            {
                eng_sp=Ana.sprite_en_15;
                ces_sp=Ana.cesaret_15;
                kiz_sp=Ana.kizginlik_15;
                break;
            }
            case 16:
            {
                eng_sp=Ana.sprite_en_16;
                ces_sp=Ana.cesaret_16;
                kiz_sp=Ana.kizginlik_16;
                break;
            }
            case 17:
            {
                eng_sp=Ana.sprite_en_17;
                ces_sp=Ana.cesaret_17;
                kiz_sp=Ana.kizginlik_17;
                break;
            }
            case 18:
            {
                eng_sp=Ana.sprite_en_18;
                ces_sp=Ana.cesaret_18;
                kiz_sp=Ana.kizginlik_18;
                break;
            }
            case 19:
            {
                eng_sp=Ana.sprite_en_19;
                ces_sp=Ana.cesaret_19;
                kiz_sp=Ana.kizginlik_19;
                break;
            }
            case 20:
            {
                eng_sp=Ana.sprite_en_20;
                ces_sp=Ana.cesaret_20;
                kiz_sp=Ana.kizginlik_20;
                break;
            }
        }
        // Energy is full and the bar starts empty.
        eng=1f;
        eng_sp.GetComponent<UISlider>().value=0;
        // tx must contain the index stored in the level data for this animal.
        rende.material.mainTexture=tx[Ana.levs[lev].avlar[av].renk];
        cldr.enabled=true;
        cldr.isTrigger=false;
        gameObject.rigidbody.useGravity=true;
        
        expimp=true;
        carpma=false;
        don_b=false;
        mode=2;
        hiz_sinirli=1;
        mov_mode=0;
        idle_o=0.8f;
        idle_min_t=0.5f;
        idle_max_t=1f;

        float zor,zor_sonuc;
        // Each level factor is scaled by Ana.man_zorluk+0.5 and clamped to 1.
        float mt_zorluk=Ana.man_zorluk+0.5f;

        #region zorlukhiz
        zor=Ana.levs[lev].avlar[av].hiz_p;
        zor_sonuc=mt_zorluk*zor;
        if(zor_sonuc>1f)zor_sonuc=1f;
        // With a clamped factor of 0.5, the speed timer runs 1.5–6 s; at 1 it runs 0.5–2 s.
        hiz_min_t=0.5f+(2f*(1f-zor_sonuc));
        hiz_max_t=hiz_min_t*4f;
        hiz_t=1.0f;
        #endregion
        #region hiz min-max
        zor=Ana.levs[lev].avlar[av].hiz_v;
        zor_sonuc=mt_zorluk*zor;
        if(zor_sonuc>1f)zor_sonuc=1f;
        // A factor of 0.5 gives speeds from 0.75 to 1.125 times Ana.speedrun. The first interval
        // still uses speedrun itself.
        hiz_min=(0.4f+(0.7f*zor_sonuc))*Ana.speedrun;
        hiz_max=hiz_min*1.5f;
        hiz=Ana.speedrun;
        #endregion
        #region norotyerotattek
        zor=Ana.levs[lev].avlar[av].rot_p;
        zor_sonuc=mt_zorluk*zor;
        if(zor_sonuc>1f)zor_sonuc=1f;
        // Wander interval minimum ranges from 0.1 s (factor 1) to 1.7 s (factor 0).
        rot_min_t=0.1f+(1.6f*(1f-zor_sonuc));
        rot_max_t=rot_min_t*3f;
        rot_t=1f;

        zor=Ana.levs[lev].avlar[av].rot_t;
        zor_sonuc=mt_zorluk*zor;
        if(zor_sonuc>1f)zor_sonuc=1f;
        // After the 0.1 scaling this ranges 0.01..0.2, so a wander turn lasts 0.1 to 2 s.
        roty_sertlik=(0.1f+(1.9f*(1f-zor_sonuc)));
        roty_sertlik*=0.1f;

        zor=Ana.levs[lev].avlar[av].rot_y;
        zor_sonuc=mt_zorluk*zor;
        if(zor_sonuc>1f)zor_sonuc=1f;
        // Wander angles start at 5–22° and reach up to four times that.
        roty_genis_min=5+(17f*zor_sonuc);
        roty_genis_max=roty_genis_min*4f;

        zor=Ana.levs[lev].avlar[av].rot_o;
        // rot_o is neither scaled nor clamped. A value of 0 gives 0.9 and 1 gives 0.1.
        rot_denge_o=0.1f+(0.8f*(1f-zor));
        #endregion
      
        transform.rotation=Quaternion.Euler(Vector3.zero);
        // Starts level, with a downward speed of 20.
        rigidbody.velocity=new Vector3(rigidbody.velocity.x,-20,rigidbody.velocity.z);

        // ekA of 1 gives anger 0.7, shown as 1.9 on the bar; ekA of 0 gives 2.7, shown as -0.1.
        anger= 0.7f+((1f-Ana.levs[lev].avlar[av].ekA)*2);
        courage=Ana.levs[lev].avlar[av].ekB;

        ces_sp.GetComponent<UISlider>().value=courage;
        kiz_sp.GetComponent<UISlider>().value=2.6f-anger;
        // Mass follows the x scale, so a scale of 1.5 gives 15.
        rb.mass=10f*transform.lossyScale.x;
    }
}
