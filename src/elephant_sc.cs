/*
 * Runs one elephant in a Unity scene. Each frame, while the game runs and the animal is active, it
 * updates the floating health bar. It freezes the physics after the animal stays off screen long
 * enough; otherwise it runs an idle/move/attack state machine. Two fields drive everything: mode
 * (0 dying, 1 idle, 2 moving) and mode_yilana (a distance band to Ana.yilannokta). Steering
 * (RotKontrol queues a turn that Rot plays out), movement, sound and animation all read these two
 * fields. Collision and trigger callbacks set flags that the next Update consumes. Imp loads
 * per-level tuning and resets the animal, and Exp parks it out of play after the death clip.
 */
using System;
using UnityEngine;

public class elephant_sc : MonoBehaviour
{

    /// <summary>
    /// Look-ahead distance for the water test in RotKontrol. LIM_SU_RED is the shorter look-ahead
    /// MovCtrl uses to stop before water or the map edge.
    /// </summary>
    private const float LIM_SU = 20f;
    private const float LIM_SU_RED = 15f;
    private const float LIM_SINIR = 9f;
    private const float AGAC_MESAFE = 5f;

    //----------Donme Kontrol
    private bool rot_sureci_b = false;
    /// <summary>
    /// rot_emir_b marks a queued turn order and rot_sureci_b a turn in progress. Setting rot_emir_b
    /// alone does nothing until Rot picks the order up.
    /// </summary>
    private bool rot_emir_b = false;
    /// <summary>
    /// Relative turn of the current order in degrees, already wrapped by Ana.Aci180; its sign gives
    /// the direction.
    /// </summary>
    private float rot_nihai_y = 0f;
    /// <summary>
    /// Seconds the queued turn should take. Rot divides by it to get the per-frame step.
    /// </summary>
    private float rot_hedef_t;
    private float rot_dy;
    /// <summary>
    /// Degrees turned so far in the current turn, compared against rot_nihai_y to know when to
    /// stop.
    /// </summary>
    private float rot_top_y;
    //----------Dur mode Kontrol
    private int mov_mode = 0;
    /// <summary>
    /// Probability handed to Ana.Sans when deciding to stay idle or fall idle. Imp sets it to 0.8,
    /// and IdleCtrl overrides it with 0.95 in the far band.
    /// </summary>
    private float idle_o;
    private float idle_min_t;
    private float idle_max_t;
    private float idle_t;
    /// <summary>
    /// The _c fields in this class count elapsed seconds against their matching _t thresholds; when
    /// exceeded they reset to 0 and the threshold is re-rolled.
    /// </summary>
    private float idle_c = 0f;
    //----------Hareket Kontrol
    private float hiz = 0;
    /// <summary>
    /// Timer for re-rolling hiz, the forward speed in units per second used by Mov in mov_mode 0.
    /// </summary>
    private float hiz_c = 0f;
    private float hiz_t;
    private float hiz_min;
    private float hiz_max;
    private float hiz_min_t;
    private float hiz_max_t;
    /// <summary>
    /// Slowed speed used in mov_mode 1 after a collision; Imp sets it to 1.
    /// </summary>
    private float hiz_sinirli;
    //----------Donme Kontrol2
    private float rot_t;
    /// <summary>
    /// Timer for free wander turns in RotSerbest. Other branches push rot_t forward to delay the
    /// next wander turn.
    /// </summary>
    private float rot_c = 0f;
    private float rot_min_t;
    private float rot_max_t;
    /// <summary>
    /// Chance that a wander turn is mirrored to the negative (left) side.
    /// </summary>
    private float rot_denge_o;
    /// <summary>
    /// Pre-scaled turn duration factor; RotSerbest turns over roty_sertlik * 10 seconds.
    /// </summary>
    private float roty_sertlik;
    private float roty_genis_min;
    private float roty_genis_max;
    private Renderer rende;
    /// <summary>
    /// Update does nothing while this is false. Exp clears it and Imp sets it.
    /// </summary>
    public bool expimp;
    /// <summary>
    /// Steering cooldown: while bk is set, RotKontrol only advances bk_c toward bk_t and queues no
    /// new turn.
    /// </summary>
    private float bk_c = 0f;
    private float bk_t;
    private bool bk;

    public Rigidbody rb;
    /// <summary>
    /// Skins indexed by the renk value of the level entry in Imp.
    /// </summary>
    public Texture[] tx;

    Collider cldr;
    /// <summary>
    /// Distance band of the head point to Ana.yilannokta, set by Yilana: 1 nearest, 2 near, 3 far,
    /// 0 in between.
    /// </summary>
    int mode_yilana;
    private Vector3 pos;
    /// <summary>
    /// True while the physics is frozen by Don; Update then only waits for the renderer to become
    /// visible.
    /// </summary>
    private bool don_b;
    /// <summary>
    /// 0 dying, 1 idle, 2 moving. Only mode 2 steers and moves.
    /// </summary>
    private int mode;
    /// <summary>
    /// Set by a rock, tree or similar collision and consumed by the next RotKontrol pass.
    /// </summary>
    private bool carpma;
    /// <summary>
    /// Seconds spent off screen. It is compared with Ana.donma_t and reset when the elephant
    /// freezes.
    /// </summary>
    private float c_don;
    /// <summary>
    /// Slow-down flag: MovCtrl uses hiz_sinirli for 0.5 s once this is set.
    /// </summary>
    private bool yavaslatma_b;
    private float yavaslatma_c;
    /// <summary>
    /// Set by some collisions; Update then bumps the elephant back and up once.
    /// </summary>
    private bool carpzip = false;
    public bool sleep;

    /// <summary>
    /// as_1 plays in the near band and as_2 in the nearest band; Au switches between them.
    /// </summary>
    AudioSource as_1;
    AudioSource as_2;
    //----------------------------------
    float c_au;
    float t_au;
    //----------------------------------
    String an0;
    String an1;
    String an2;
    String an3;
    String an4;
    String an5;
    String an6;
    String an7;
    String an8;
    String an9;
    /// <summary>
    /// Whether this elephant currently intends to attack; Saldiri toggles it on timed rolls.
    /// </summary>
    bool saldiri_b = false;
    /// <summary>
    /// Plays the getHit clip for 0.5 s after a bite.
    /// </summary>
    bool hit_b = false;
    float saldiri_c;
    float saldiri_t;
    float hit_c;
    /// <summary>
    /// Attack variant: 0 combo, 1 right tusk, 2 left tusk. It is re-rolled each time a variant
    /// nears its end.
    /// </summary>
    int saldiri_anim = 0;
    //------------------------------------
    UISprite eng_sp;
    UISprite ces_sp;
    UISprite kiz_sp;
    /// <summary>
    /// Energy from 1 (full) down to 0. It is shown inverted on eng_sp and reaching 0 kills the
    /// elephant.
    /// </summary>
    float eng;
    /// <summary>
    /// Set by Imp as 0.7 + (1 - ekA) * 2, so ekA between 0 and 1 gives 0.7 to 2.7. Attacks pass it
    /// as Ana.darbe_t.
    /// </summary>
    float anger;
    /// <summary>
    /// Chance used by Saldiri to start an attack; 1 - courage is the chance to stop one.
    /// </summary>
    float courage;

    // Use this for initialization
    void Start()
    {
        expimp = true;
        rende = gameObject.GetComponentInChildren<Renderer>();
        // The mass set here is replaced by Imp, which scales it with the object's size.
        rb = gameObject.GetComponent("Rigidbody") as Rigidbody;
        rb.mass = 100f;
        cldr = gameObject.GetComponentInChildren<Collider>();

        pos = this.transform.position;
        // Needs at least two AudioSource components on this object, or the index below throws.
        AudioSource[] asarr = this.gameObject.GetComponents<AudioSource>();
        as_1 = asarr[0];
        as_2 = asarr[1];
        an0 = "idleEat";
        an1 = "idleLookAround";
        an2 = "walk";
        an3 = "amble";
        an4 = "death";
        an5 = "death";
        an6 = "TuskComboAttack";
        an7 = "tuskAttackR";
        an8 = "tuskAttackL";
        an9 = "getHit";

        // Every named clip must exist on the legacy Animation component; the indexer returns null
        // for an unknown name and the speed assignment then throws.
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

    void Update()
    {
        // Both gates must pass before anything runs, so a parked elephant costs nothing per frame.
        if (!Ana.game_b) { return; }
        if (!expimp) { return; }
        // EngBar runs before the freeze logic, so the bar is hidden as soon as the elephant leaves
        // view, even while frozen.
        EngBar();
        // A frozen elephant thaws the first frame it becomes visible. That frame still returns, so
        // AI resumes on the next frame.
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
            // Elephants at mode 0 or 3 start at 10 s, so they freeze as soon as Ana.donma_t is
            // under 10; close or chasing ones must stay hidden for Ana.donma_t seconds.
            if (mode_yilana == 0 || mode_yilana == 3)
                c_don = 10f;
            c_don += Time.deltaTime;
            if (c_don > Ana.donma_t)
            {
                c_don = 0;
                Don();
                return;
            }
        }
        // Snapshot of the position used by the look-ahead tests in RotKontrol and MovCtrl this
        // frame.
        pos = this.transform.position;
        // In mode 0 all AI is skipped; only the death animation, tilt correction and sound muting
        // run.
        if (mode != 0)
        {
            // Yilana runs first so IdleCtrl and RotKontrol see this frame's distance band.
            Yilana();
            IdleCtrl();
            // Order matters: RotKontrol queues a turn, Rot applies part of it, MovCtrl picks
            // mov_mode, and Mov moves along the new heading.
            if (mode == 2)
            {
                RotKontrol();
                Rot();
                MovCtrl();
                Mov();
                // One-shot bump after a collision: an upward and backward force plus a 0.5 unit
                // shift back and up. The next wander turn is then held off for 0.3 s.
                if (carpzip)
                {
                    rigidbody.AddForce(Vector3.up * 80 + transform.TransformDirection(Vector3.back * 10));
                    transform.position += transform.TransformDirection(Vector3.back * 0.5f);
                    transform.position += transform.TransformDirection(Vector3.up * 0.5f);
                    carpzip = false;
                    rot_t = rot_c + 0.3f;
                }
            }
        }
        // These run in every mode, including idle and dying.
        Anim();
        Duzeltme();
        Au();
    }
    private void Yilana()
    {
        // Probe point 3.1 units ahead of the pivot, so distances are measured from the head.
        Vector3 d = transform.position;
        d += transform.TransformDirection(Vector3.forward * 3.1f);
        float f = Vector3.Distance(d, Ana.yilannokta.transform.position);
        // Within 4 units the elephant claims the shared Ana.saldiran_go slot, but only while no
        // attack is active globally and it is not attacking itself.
        if (f < 4)
        {
            if (!Ana.saldiri_var_b && !saldiri_b)
            {
                Ana.saldiran_go = gameObject;
                Ana.zebra_var = true;
            }
        }
        // Bands are tested nearest first. For example, with yakin_mesa 5, kova_mesa 12 and
        // uzak_mesa 30, f = 8 gives band 2, f = 20 gives band 0 and f = 40 gives band 3. bk_t = 0
        // ends any steering cooldown on the next RotKontrol pass.
        if (f < Ana.yakin_mesa)
        {
            mode_yilana = 1;
            bk_t = 0;
        }
        else if (f < Ana.kova_mesa)
            mode_yilana = 2;
        else if (f > Ana.uzak_mesa)
            mode_yilana = 3;
        else
            mode_yilana = 0;
    }
    private void Au()
    {
        // A dying elephant is silent.
        if (mode == 0)
        {
            if (as_1.isPlaying)
                as_1.Stop();
            if (as_2.isPlaying)
                as_2.Stop();
            return;
        }
        //-----------------------------
        as_1.volume = 0.9f * Ana.set_sound;
        as_2.volume = 0.9f * Ana.set_sound;
        //-----------------------------
        c_au += Time.deltaTime;
        if (c_au > t_au)
        {
            c_au = 0;
            // Band 1 maps to case 2 (as_2), band 2 to case 1 (as_1), and bands 0 and 3 to case 0
            // (silence). Each case re-rolls the interval until the next check.
            int mod = 0;
            if (mode_yilana == 0) mod = 0;
            else if (mode_yilana == 1) mod = 2;
            else if (mode_yilana == 2) mod = 1;
            else if (mode_yilana == 3) mod = 0;
            switch (mod)
            {
                case 0:
                    if (as_1.isPlaying) as_1.Stop();
                    if (as_2.isPlaying) as_2.Stop();
                    t_au = UnityEngine.Random.Range(0.5f, 1.0f);
                    break;
                case 1:
                    t_au = UnityEngine.Random.Range(0.5f, 1.5f);
                    if (as_2.isPlaying) as_2.Stop();
                    // Play is only called when the source is idle, so a running clip is not
                    // restarted on each check.
                    if (!as_1.isPlaying) as_1.Play();
                    break;
                case 2:
                    t_au = UnityEngine.Random.Range(0.3f, 0.9f);
                    if (as_1.isPlaying) as_1.Stop();
                    if (!as_2.isPlaying) as_2.Play();
                    break;
            }
        }
    }
    /// <summary>
    /// Branches run in priority order: cooldown, map edge, water ahead, collision, attack, chase,
    /// obstacle ray, then free wander. Each branch that queues a turn also sets a cooldown and
    /// returns.
    /// </summary>
    void RotKontrol()
    {
        if (bk)
        {
            bk_c += Time.deltaTime;
            if (bk_c > bk_t)
            {
                bk_c = 0;
                bk = false;
            }
            return;
        }
        bool bb = false;
        // The walkable area is the square |x|, |z| <= Ana.TH.
        if (Mathf.Abs(transform.position.x) > Ana.TH)
            bb = true;
        if (Mathf.Abs(transform.position.z) > Ana.TH)
            bb = true;

        if (bb)
        {
            //----------------------------------terasiz limit
            rot_t = 3f;
            int gk = 0;
            // The int overload of Random.Range gives a start angle from 10 to 319. The loop then
            // steps 30 degrees until the point 9 units ahead is inside the square, trying at most
            // 11 more headings; after that the last heading is used anyway.
            float aci = UnityEngine.Random.Range(10, 320);
            // t is the transform itself, so it is turned back after these trial rotations, before
            // RotEmirVerEuler measures the turn.
            Transform t = transform;
            Quaternion ilk_rot = t.rotation;
            t.Rotate(0, aci, 0);
            Vector3 d = pos + t.TransformDirection(Vector3.forward * 9);
            while ((Mathf.Abs(d.z) > Ana.TH || Mathf.Abs(d.x) > Ana.TH) && gk < 11)
            {
                t.Rotate(0, 30, 0);
                gk++;
                d = pos + t.TransformDirection(Vector3.forward * 9);
            }
            // Absolute yaw of the found heading. RotEmirVerEuler turns it back into a relative
            // turn against the restored rotation.
            float yeni_y = t.rotation.eulerAngles.y;
            t.rotation = ilk_rot;
            RotEmirVerEuler(yeni_y, 0.3f);
            bk = true;
            bk_c = 0f;
            bk_t = 2f;
            return;
            //-------------------------------------------------------
        }

        Vector3 d1;
        float f1;
        bool bb2 = false, bb3 = false;

        // Terrain height 20 units ahead below Ana.su_y counts as water ahead.
        d1 = pos + transform.TransformDirection(Vector3.forward * LIM_SU);
        f1 = Ana.TerHLimitsiz(d1.x, d1.z);
        if (f1 < Ana.su_y)
            bb2 = true;
        // The nearest and near bands mean chasing toward Ana.aaaaBas.
        if (mode_yilana == 1 || mode_yilana == 2)
            bb3 = true;

        // While attacking, chasing is off and a pending collision turn is dropped.
        if (saldiri_b)
        {
            bb3 = false;
            carpma = false;
        }
        if (bb2)
        {
            //----------------------------------suresiz limit
            rot_t *= 5;
            int gk = 0;
            float f2 = UnityEngine.Random.Range(10, 320);
            Transform t = transform;
            Quaternion ilk_rot = t.rotation;
            t.Rotate(0, f2, 0);
            Vector3 d2 = pos + t.TransformDirection(Vector3.forward * LIM_SU);
            float f3 = Ana.TerHLimitsiz(d2.x, d2.z);
            // The 0.1 margin makes the chosen heading end clearly above water level, not merely at
            // it.
            while (f3 < Ana.su_y + 0.1f && gk < 11)
            {
                t.Rotate(0, 30, 0);
                gk++;
                d2 = pos + t.TransformDirection(Vector3.forward * LIM_SU);
                f3 = Ana.TerHLimitsiz(d2.x, d2.z);
            }
            float yeni_y = t.rotation.eulerAngles.y;
            t.rotation = ilk_rot;
            RotEmirVerEuler(yeni_y, 0.3f);
            bk = true;
            bk_c = 0f;
            bk_t = 2f;
            return;
            //------------------------------------------------
        }
        if (carpma)
        {
            carpma = false;
            // Not chasing: turn roughly around, 150 to 210 degrees relative. Aci180 wraps 200 to
            // -160, for example.
            if (!bb3)
            {
                //--------------------------------carpma karsi
                float ct = UnityEngine.Random.Range(150f, 210f);
                RotEmirVerSagaSola(ct, 0.3f);
                bk = true;
                bk_c = 0f;
                bk_t = 0.4f;
                return;
            }
            float basY = Ana.aaaaBas.transform.rotation.eulerAngles.y;
            // the player's heading within 180 degrees of our back, so neither range wraps at ±180
            basY = Ana.Aci180(basY - transform.rotation.eulerAngles.y - 180f) + transform.rotation.eulerAngles.y + 180f;
            // Chasing: the new heading must lie within 75 degrees of Ana.aaaaBas's heading and in
            // this elephant's rear arc (+100 to +260). For example, own yaw 0 and aaaaBas yaw 180
            // give basY 180 and the window 105..255; if the two ranges miss each other, the rear
            // arc alone is used.
            float bas1 = basY + 75f;
            float bas2 = basY - 75f;
            float basMin = Mathf.Min(bas1, bas2);
            float basMax = Mathf.Max(bas1, bas2);
            float benY = transform.rotation.eulerAngles.y;
            float ben1 = benY + 260f;
            float ben2 = benY + 100f;
            float benMin = Mathf.Min(ben1, ben2);
            float benMax = Mathf.Max(ben1, ben2);
            float altSinir = Mathf.Max(basMin, benMin);
            float ustSinir = Mathf.Min(basMax, benMax);
            float yeniY;
            if (altSinir < ustSinir)
                yeniY = UnityEngine.Random.Range(altSinir, ustSinir);
            else
                yeniY = UnityEngine.Random.Range(benMin, benMax);
            RotEmirVerEuler(yeniY, 0.3f);
            bk = true;
            bk_c = 0f;
            bk_t = 1f;
            return;
        }

        // Saldiri updates saldiri_b before it is tested below.
        Saldiri();
        if (saldiri_b)
        {
            // In the nearest band, if this elephant faces within 90 degrees of Ana.aaaaBas's
            // heading, it first turns away 120 to 155 degrees on the same side.
            if (mode_yilana == 1)
            {
                float kendiY = Ana.Aci180(transform.rotation.eulerAngles.y);
                float yilanY = Ana.Aci180(Ana.aaaaBas.transform.rotation.eulerAngles.y);
                float fark = Ana.Aci180(kendiY - yilanY);
                if (Mathf.Abs(fark) < 90f)
                {
                    fark = Mathf.Sign(fark) * UnityEngine.Random.Range(120f, 155f);
                    RotEmirVerSagaSola(fark, 0.4f);
                    bk = true;
                    bk_c = 0f;
                    bk_t = 0.45f;
                    return;
                }
            }
            // Aims the nose point, 2 units ahead, at a point 1 unit in front of Ana.yilannokta.
            // Only the yaw of the look rotation is used.
            Vector3 hedef = Ana.yilannokta.transform.position;
            hedef += Ana.yilannokta.transform.TransformDirection(Vector3.forward);
            Vector3 burun = transform.position;
            burun += transform.TransformDirection(Vector3.forward * 2);
            Quaternion toRotation = Quaternion.LookRotation(hedef - burun);
            RotEmirVerQuad(toRotation, 0.4f);
            bk = true;
            bk_c = 0f;
            bk_t = 0.45f;
            return;
        }
        if (bb3)
        {
            // dis0 < dis1 means a small step forward brings the elephant closer to Ana.aaaaBas.
            float dis0 = Vector3.Distance(pos + transform.TransformDirection(Vector3.forward * 0.2f), Ana.aaaaBas.transform.position);
            float dis1 = Vector3.Distance(pos, Ana.aaaaBas.transform.position);
            if (dis0 < dis1)
            {
                float dis = Ana.aaaaBas.transform.rotation.eulerAngles.y;
                // The int overload gives -75 to 74. The elephant takes on Ana.aaaaBas's heading
                // with that spread.
                float dat = UnityEngine.Random.Range(-75, 75);
                dis += dat;
                RotEmirVerEuler(dis, 0.3f);
                bk = true;
                bk_c = 0f;
                bk_t = 0.2f;

                return;
            }
            RotSerbest();
            return;
        }

        Vector3 ray_bas = transform.position;
        // Casts 5 units forward from the pivot. Hits on names starting with "agac" are ignored.
        Ray ray = new Ray(ray_bas, transform.TransformDirection(Vector3.forward * 1));
        RaycastHit hit;

        Debug.DrawRay(ray_bas, transform.TransformDirection(Vector3.forward * 1));
        bool engel = false;
        if (Physics.Raycast(ray, out hit, 5))
        {
            // The "12345" suffix guarantees at least four characters, so Substring(0, 4) cannot
            // throw on short names.
            string ad = hit.collider.name + "12345";
            if (ad.Substring(0, 4) != "agac")
            {
                Debug.Log("dondondon");
                engel = true;
            }
        }
        if (!engel)
        {
            RotSerbest();
            return;
        }
        Debug.Log("donus4");
        // Something ahead: a quick 10 to 30 degree right turn over 0.1 s, with only a 0.12 s
        // cooldown so the ray is checked again soon.
        float di0 = UnityEngine.Random.Range(10f, 30f);
        RotEmirVerSagaSola(di0, 0.1f);
        bk = true;
        bk_c = 0f;
        bk_t = 0.12f;
    }
    private void RotSerbest()
    {
        // Every rot_t seconds queues a random turn. For example, roty_sertlik 0.02 turns over 0.2
        // s, and the size is drawn between roty_genis_min and roty_genis_max, made negative when
        // Ana.Sans(rot_denge_o) is true.
        rot_c += Time.deltaTime;
        if (rot_c > rot_t)
        {
            rot_c = 0;
            rot_t = UnityEngine.Random.Range(rot_min_t, rot_max_t);
            float f;
            float t = roty_sertlik * 10;
            float i = UnityEngine.Random.Range(roty_genis_min, roty_genis_max);
            if (Ana.Sans(rot_denge_o))
                i *= -1;
            f = i;
            RotEmirVerSagaSola(f, t);
        }
    }
    /// <summary>
    /// Turn by y degrees relative to the current yaw. Clearing rot_sureci_b cancels a turn in
    /// progress, so Rot starts this order on its next call.
    /// </summary>
    private void RotEmirVerSagaSola(float y, float t)
    {
        rot_sureci_b = false;
        rot_nihai_y = Ana.Aci180(y);
        rot_hedef_t = t;
        rot_emir_b = true;
    }
    /// <summary>
    /// Turns toward the yaw of q; pitch and roll of q are ignored.
    /// </summary>
    private void RotEmirVerQuad(Quaternion q, float t)
    {
        rot_sureci_b = false;
        rot_nihai_y = Ana.Aci180(q.eulerAngles.y - transform.rotation.eulerAngles.y);
        rot_hedef_t = t;
        rot_emir_b = true;
    }
    /// <summary>
    /// Turns to absolute yaw y by the short way. For example, current 350 and target 10 give -340,
    /// which Aci180 wraps to 20, a 20 degree turn.
    /// </summary>
    private void RotEmirVerEuler(float y, float t)
    {
        rot_sureci_b = false;
        rot_nihai_y = Ana.Aci180(y - transform.rotation.eulerAngles.y);
        rot_hedef_t = t;
        rot_emir_b = true;
    }
    private void Rot()
    {
        // A new order is only picked up when no turn is running; the order methods clear
        // rot_sureci_b to allow this.
        if (!rot_sureci_b)
        {
            if (rot_emir_b)
            {
                rot_emir_b = false;
                rot_sureci_b = true;
                rot_top_y = 0f;
            }
        }
        if (rot_sureci_b)
        {
            // The step is proportional so the turn ends in rot_hedef_t seconds. For example, 90
            // degrees over 0.3 s at 0.02 s frames gives 6 degrees per frame, 15 frames in all.
            rot_dy = Time.deltaTime * rot_nihai_y / rot_hedef_t;
            float kf = (Mathf.Abs(rot_nihai_y) - Mathf.Abs(rot_top_y));
            // The last step is clipped to the remaining degrees so the turn does not overshoot,
            // and the turn ends.
            if (kf < Mathf.Abs(rot_dy))
            {
                rot_dy = Mathf.Sign(rot_dy) * kf;
                rot_sureci_b = false;
            }
            float f = transform.rotation.eulerAngles.y;
            // Rebuilding from yaw alone also clears any pitch and roll on each turning frame.
            this.transform.rotation = Quaternion.Euler(0f, (f + rot_dy), 0f);
            rot_top_y += rot_dy;
        }
    }
    private void IdleCtrl()
    {
        // Idle elephants wake at once in the two close bands. Otherwise every idle_t seconds they
        // roll, staying idle while Ana.Sans(bg) is true.
        if (mode == 1)
        {
            if (mode_yilana == 1)
                mode = 2;
            else if (mode_yilana == 2)
                mode = 2;
            else
            {
                idle_c += Time.deltaTime;
                if (idle_c > idle_t)
                {
                    float bg = idle_o;
                    if (mode_yilana == 3)
                        bg = 0.95f;
                    idle_c = 0;
                    idle_t = UnityEngine.Random.Range(idle_min_t, idle_max_t);
                    if (!Ana.Sans(bg))
                    {
                        mode = 2;
                    }
                }
                else
                {
                    // Returning here keeps the speed timer below frozen while idle.
                    return;
                }
            }
        }
        // Every hiz_t seconds the elephant may fall idle or pick a new speed. The close bands
        // return first, so a chasing elephant keeps its speed and never idles.
        hiz_c += Time.deltaTime;
        if (hiz_c > hiz_t)
        {
            hiz_c = 0;
            hiz_t = UnityEngine.Random.Range(hiz_min_t, hiz_max_t);
            float bg = idle_o;
            if (mode_yilana == 3)
                bg = 0.95f;
            else if (mode_yilana == 1 || mode_yilana == 2)
                return;
            if (Ana.Sans(bg))
            {
                mode = 1;
                return;
            }
            hiz = UnityEngine.Random.Range(hiz_min, hiz_max);
        }
    }
    private void MovCtrl()
    {
        Vector3 d;
        // Starts each frame from mov_mode 0, normal speed.
        mov_mode = 0;
        d = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
        // Stops (mov_mode 2) when the point 15 units ahead is past Ana.THLIM. bk_t = 0.1 cuts any
        // steering cooldown so RotKontrol can turn away soon.
        if (Mathf.Abs(d.x) > Ana.THLIM || Mathf.Abs(d.z) > Ana.THLIM)
        {
            mov_mode = 2;
            bk_t = 0.1f;
            return;
        }
        d = pos + transform.TransformDirection(Vector3.forward * LIM_SU_RED);
        float f = Ana.TerHLimitsiz(d.x, d.z);
        // Same stop for water 15 units ahead.
        if (f < Ana.su_y)
        {
            mov_mode = 2;
            bk_t = 0.1f;
            return;
        }
        // Attack stance stands still and uses the attack animations.
        if (mode_yilana == 1 && saldiri_b)
        {
            mov_mode = 3;
            return;
        }
        //---------
        if (Ana.saldiri_var_b)
        {
            return;
        }
        // In the close bands, if moving forward brings it nearer to Ana.aaaaBas, it stops instead
        // of closing in.
        if (mode_yilana == 1 || mode_yilana == 2)
        {
            f = Vector3.Distance(Ana.aaaaBas.transform.position, pos);
            d = pos + transform.TransformDirection(Vector3.forward * 0.1f);
            float dmo = Vector3.Distance(Ana.aaaaBas.transform.position, d);
            if (dmo < f)
            {
                mov_mode = 2;
                return;
            }
        }
        // Slow-down lasts 0.5 s from the frame it is first seen.
        if (yavaslatma_b)
        {
            mov_mode = 1;
            yavaslatma_c += Time.deltaTime;
            if (yavaslatma_c > 0.5f)
            {
                yavaslatma_b = false;
                yavaslatma_c = 0;
            }
        }
    }
    private void Mov()
    {
        switch (mov_mode)
        {
            case 0:
                // Moves the transform directly along its local forward; no force goes through the
                // rigidbody.
                Vector3 m = transform.position + transform.TransformDirection(Vector3.forward * hiz * Time.deltaTime);
                this.transform.position = m;
                break;
            case 1:
                Vector3 m1 = transform.position + transform.TransformDirection(Vector3.forward * hiz_sinirli * Time.deltaTime);
                this.transform.position = m1;
                break;
            // Modes 2 and 3 stand in place.
            case 2:
                break;
            case 3:
                break;
            default:
                break;
        }
    }
    private void Don()
    {
        // Frozen state: no gravity, trigger-only collider, zeroed motion and a sleeping rigidbody,
        // so off-screen elephants do not simulate.
        gameObject.rigidbody.useGravity = false;
        cldr.isTrigger = true;
        rigidbody.velocity = new Vector3(0, 0, 0);
        rigidbody.angularVelocity = new Vector3(0, 0, 0);
        rigidbody.Sleep();
        don_b = true;
    }
    private void DonCoz()
    {
        // Undoes Don's collider and gravity changes.
        cldr.isTrigger = false;
        gameObject.rigidbody.useGravity = true;
        don_b = false;
    }
    private void Saldiri()
    {
        // The decision timer runs only within MesafeLim range. While a global attack is active the
        // time accumulates but no roll happens.
        if (MesafeLim())
        {
            saldiri_c += Time.deltaTime;
            //--------------------
            if (Ana.saldiri_var_b)
                return;
            //---------------------
            if (saldiri_c > saldiri_t)
            {
                // Int overload: the next roll comes after 2 to 4 s. An attacker stops with chance
                // 1 - courage, and a calm elephant starts with chance courage.
                saldiri_c = 0;
                saldiri_t = UnityEngine.Random.Range(2, 5);
                if (saldiri_b)
                {
                    float nk = 1f - courage;
                    if (Ana.Sans(nk))
                    {
                        saldiri_b = false;
                    }
                }
                else
                {
                    float nk = courage;
                    if (Ana.Sans(nk))
                    {
                        saldiri_b = true;
                    }
                }
            }
        }
        else
        {
            // Out of range cancels the attack and sets the first roll 1 s after coming back in
            // range.
            saldiri_b = false;
            saldiri_c = 0;
            saldiri_t = 1;
        }
    }
    private bool MesafeLim()
    {
        // In range when closer to Ana.aaaaBas than Ana.uzak_mesa minus 5. For example, uzak_mesa
        // 30 gives 25 units.
        float uzklk = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
        float sinir = Ana.uzak_mesa - 5f;
        if (uzklk < sinir)
            return true;
        return false;
    }
    private float MesafeKac()
    {
        // Raw distance to Ana.aaaaBas.
        float uzklk = Vector3.Distance(transform.position, Ana.aaaaBas.transform.position);
        return uzklk;
    }
    private void EngBar()
    {
        // The bar is hidden whenever the elephant's renderer is not visible.
        if (!rende.isVisible)
        {
            if (eng_sp != null)
                NGUITools.SetActive(eng_sp.gameObject, false);
            return;
        }
        if (eng_sp != null)
            NGUITools.SetActive(eng_sp.gameObject, true);
        ces_sp.GetComponent<UISlider>().value = courage + UnityEngine.Random.Range(0.0001f, 0.001f);
        kiz_sp.GetComponent<UISlider>().value = 2.6f - anger + UnityEngine.Random.Range(0.0001f, 0.001f);
        // The bar is anchored 2 units above the pivot and projected to viewport coordinates 0..1.
        Vector3 yer = transform.position + transform.TransformDirection(Vector3.up * 2f);
        Vector3 ekran = Ana.play_cam.WorldToViewportPoint(yer);
        float yukseklik = Screen.height;
        float genislik = Screen.width;
        // Maps the viewport into a 1280x720 reference UI that keeps the screen aspect. A 1920x1080
        // screen gives 1280x720; 1024x768 gives a 0.75 ratio and 1280x960; 2560x1080 gives about
        // 1706.7x720.
        float genlikYukseklik = yukseklik / genislik;
        float hh;
        float ww;
        float oran_ref = 0.5625f;
        float scale = oran_ref / genlikYukseklik;
        if (genlikYukseklik <= oran_ref)
        {
            hh = 720f;
            ww = 1280f * scale;
        }
        else
        {
            hh = 720f * (1 / scale);
            ww = 1280f;
        }
        // Shifts to a centre origin, so viewport 0.5 maps to 0.
        ekran.x *= ww;
        ekran.x -= ww / 2;
        ekran.y *= hh;
        ekran.y -= hh / 2;
        eng_sp.transform.localPosition = ekran;
    }
    private void Anim()
    {
        // The hit reaction overrides all other clips for 0.5 s after a bite.
        if (hit_b)
        {
            hit_c += Time.deltaTime;
            if (hit_c > 0.5f)
            {
                hit_b = false;
            }
            else
            {
                if (!animation.IsPlaying(an9))
                    animation.CrossFade(an9, 0.03f);
                return;
            }
        }
        // Dying: the death clip plays, and once it is past 85 percent, 100 points are added and
        // Exp runs. Exp clears expimp, so this fires once.
        if (mode == 0)
        {
            if (!animation.IsPlaying(an4))
                animation.CrossFade(an4, 0.03f);
            else if (animation[an4].normalizedTime > 0.85f)
            {
                Ana.PuanAdd(100);
                Exp();
            }
        }
        else if (mode == 2)
        {
            // mov_mode 0 uses amble, 1 (slowed) uses walk and 2 (stopped) uses idleLookAround.
            if (mov_mode == 0)
            {
                if (!animation.IsPlaying(an3))
                    animation.CrossFade(an3, 0.05f);
            }
            else if (mov_mode == 1)
            {
                if (!animation.IsPlaying(an2))
                    animation.CrossFade(an2, 0.05f);
            }
            else if (mov_mode == 2)
            {
                if (!animation.IsPlaying(an1))
                    animation.CrossFade(an1, 0.1f);
            }
            else if (mov_mode == 3)//ATACK
            {
                switch (saldiri_anim)
                {
                    case 0:
                        {
                            // An attack clip starts only when no attack is active globally. It
                            // claims Ana.saldiri_var_b and sets an impulse of 300 forward (combo),
                            // left (right tusk) or right (left tusk), timed by anger.
                            if (!animation.IsPlaying(an6))
                            {
                                if (!Ana.saldiri_var_b)
                                {
                                    Ana.saldiran_go = this.gameObject;
                                    Ana.saldiri_var_b = true;
                                    Ana.darbe_direk_b = true;
                                    Ana.darbe_c = 0f;
                                    Ana.darbe_t = anger;
                                    Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.forward * 300);
                                    animation.CrossFade(an6, 0.1f);
                                }
                            }
                            else
                            {
                                // Near the end of the clip, the next variant is rolled from 0 to 2
                                // with the int overload.
                                if (animation[an6].normalizedTime > 0.85f)
                                {
                                    saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
                                    Debug.Log(saldiri_anim.ToString());
                                }
                            }
                        }
                        break;
                    case 1:
                        {
                            if (!animation.IsPlaying(an7))
                            {
                                if (!Ana.saldiri_var_b)
                                {
                                    Ana.saldiran_go = this.gameObject;
                                    Ana.saldiri_var_b = true;
                                    Ana.darbe_direk_b = true;
                                    Ana.darbe_c = 0f;
                                    Ana.darbe_t = anger;
                                    Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.left * 300);
                                    animation.CrossFade(an7, 0.1f);
                                }
                            }
                            else
                            {
                                if (animation[an7].normalizedTime > 0.85f)
                                {
                                    saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
                                    Debug.Log(saldiri_anim.ToString());
                                }
                            }
                        }
                        break;
                    case 2:
                        {
                            if (!animation.IsPlaying(an8))
                            {
                                if (!Ana.saldiri_var_b)
                                {
                                    Ana.saldiran_go = this.gameObject;
                                    Ana.saldiri_var_b = true;
                                    Ana.darbe_direk_b = true;
                                    Ana.darbe_c = 0f;
                                    Ana.darbe_t = anger;
                                    Ana.darbe_kuvvet = Vector3.up * 0f + transform.TransformDirection(Vector3.right * 300);
                                    animation.CrossFade(an8, 0.1f);
                                }
                            }
                            else
                            {
                                if (animation[an8].normalizedTime > 0.85f)
                                {
                                    saldiri_anim = UnityEngine.Random.RandomRange(0, 3);
                                    Debug.Log(saldiri_anim.ToString());
                                }
                            }
                        }
                        break;
                }
            }
        }
        else if (mode == 1)
        {
            // A new idle clip is chosen only when neither idle clip is playing: look-around with a
            // 0.3 roll of Ana.Sans, eat otherwise.
            if (Ana.Sans(0.3f))
            {
                if (!animation.IsPlaying(an0) && !animation.IsPlaying(an1))
                    animation.CrossFade(an1, 0.2f);
            }
            else
            {
                if (!animation.IsPlaying(an1) && !animation.IsPlaying(an0))
                    animation.CrossFade(an0, 0.2f);
            }
        }
    }
    private void Duzeltme()
    {
        // Euler angles come as 0..360; values above 180 are turned into negatives so tilt is
        // signed.
        float f = transform.rotation.eulerAngles.x;
        float ff = transform.rotation.eulerAngles.z;
        if (f > 180)
            f -= 360;
        if (ff > 180)
            ff -= 360;

        float ll = 3;
        float ll2 = 70;
        ll = 3;
        ll2 = 60;
        float xx = 0.5f;

        // Each frame, roll beyond 3 degrees is reduced by 3 and pitch beyond 3 by 0.5. For
        // example, roll 10 becomes 7 the next frame.
        if (ff > ll)
        {
            transform.Rotate(0, 0, -ll);
        }
        if (ff < -ll)
        {
            transform.Rotate(0, 0, -(-ll));
        }
        if (f > ll)
        {
            transform.Rotate(-xx, 0, 0);
        }
        if (f < -ll)
        {
            transform.Rotate(-(-xx) / 1, 0, 0);
        }
        // Tilt beyond 60 degrees is pulled back 60 in one step.
        if (ff > ll2)
        {
            transform.Rotate(0, 0, -ll2);
        }
        if (ff < -ll2)
        {
            transform.Rotate(0, 0, -(-ll2));
        }
        if (f > ll2)
        {
            transform.Rotate(-ll2, 0, 0);
        }
        if (f < -ll2)
        {
            transform.Rotate(-(-ll2) / 1, 0, 0);
        }
        // A dying elephant keeps no horizontal speed and only 98 percent of its vertical speed.
        if (mode == 0)
        {
            rigidbody.velocity = new Vector3(0, rigidbody.velocity.y * 0.98f, 0);
        }
        rigidbody.angularVelocity = rigidbody.angularVelocity * 0.9f;

        // Upward speed keeps 30 percent per frame, downward 99.8 percent, and horizontal speed 98
        // percent.
        if (rigidbody.velocity.y > 0)
        {
            rigidbody.velocity = new Vector3(rigidbody.velocity.x * 0.98f, rigidbody.velocity.y * 0.3f, rigidbody.velocity.z * 0.98f);
        }
        else
        {
            rigidbody.velocity = new Vector3(rigidbody.velocity.x * 0.98f, rigidbody.velocity.y * 0.998f, rigidbody.velocity.z * 0.98f);
        }
        // More than 0.3 above the terrain height, vertical speed is multiplied by 1.5 each frame.
        if (transform.position.y - Ana.TerH(transform.position.x, transform.position.z) > 0.3f)
        {
            rigidbody.velocity = new Vector3(rigidbody.velocity.x * 1f, rigidbody.velocity.y * 1.5f, rigidbody.velocity.z * 1f);
        }
    }
    void OnCollisionEnter(Collision co)
    {
        // Colliders whose name starts with 'T' are ignored.
        if (co.collider.name[0] == 'T')
            return;
        // The suffix guarantees name[4] and Substring(0, 4) never run past the end.
        string name = co.collider.name + "12345";
        char nameeg = name[4];
        name = name.Substring(0, 4);
        if (name == "kaya")
        {
            carpma = true;
        }
        else if (name == "agac")
        {
            carpma = true;
        }
        else if (name == "odun" || name == "muce" || name == "mant")
        {
            // These objects bump the elephant back with slowing 60 percent of the time (per
            // Ana.Sans), and otherwise count as a turn-away collision.
            if (Ana.Sans(0.6f))
            {
                carpzip = true;
                yavaslatma_b = true;
            }
            else
                carpma = true;
        }
        // Every turn-away collision also starts the 0.5 s slow-down.
        if (carpma)
        {
            yavaslatma_b = true;
        }
    }
    void OnTriggerEnter(Collider co)
    {
        // Uses the collider's string form; the suffix keeps Substring(0, 5) within range.
        string name = co + "12345";
        name = name.Substring(0, 5);
        if (name == "czehi")
        {
            // Poison points and gorev_c only on the first hit, so a dead elephant counts once.
            if (mode != 0)
            {
                Ana.PuanAddZehir(10);
                Ana.gorev_c++;
            }
            mode = 0;
            // The level completes when the kill counter reaches Ana.gorev_h.
            if (Ana.gorev_c >= Ana.gorev_h)
            {
                Ana.LevelOk();
            }
        }
        else if (name == "aaaaB")
        {
            // Ana.m_aaaa selects the bite strength: 100 takes 0.1 energy for 10 points, and 2
            // takes 0.2 energy for 20 points, each plus SnakeBite's own 10.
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
        }
    }
    private void SnakeBite(float a)
    {
        // Bites on a dying elephant change nothing.
        if (mode == 0)
            return;
        eng -= a;
        if (mode != 0)
        {
            Ana.PuanAdd(10);
        }
        // Energy is clamped at 0 and the elephant dies. For example, eng 0.15 hit by 0.2 goes to
        // -0.05, then to 0 and mode 0; the kill counter rises by one.
        if (eng <= 0f)
        {
            eng = 0f;
            mode = 0;
            Ana.gorev_c++;
            if (Ana.gorev_c >= Ana.gorev_h)
            {
                Ana.LevelOk();
            }
        }
        // The slider shows damage taken, 1 - eng.
        eng_sp.GetComponent<UISlider>().value = 1f - eng;
        // The hit clip plays only if the bite did not kill.
        if (mode != 0)
        {
            hit_b = true;
            hit_c = 0;
        }
    }
    private void Exp()
    {
        // Clearing expimp stops Update, so the elephant stays parked until Imp runs.
        expimp = false;
        animation.Stop();

        // Parks the elephant far away with its collider off and physics asleep.
        gameObject.transform.position = new Vector3(0, 1234567f, 0);
        gameObject.rigidbody.useGravity = false;
        cldr.isTrigger = true;
        cldr.enabled = false;
        rigidbody.velocity = new Vector3(0, 0, 0);
        rigidbody.angularVelocity = new Vector3(0, 0, 0);
        rigidbody.Sleep();
        if (eng_sp != null)
            NGUITools.SetActive(eng_sp.gameObject, false);
    }
    /// <summary>
    /// Spawns or respawns this elephant from a packed id: thousands select the level in Ana.levs,
    /// the remainder (0..999) selects the entry in that level's avlar list; gg % 100 + 1 picks one
    /// of 20 bar sets, e.g. 2014 gives level 2, entry 14, bar set 15.
    /// </summary>
    private void Imp(uint renk_zorluk)
    {
        uint lev = renk_zorluk / 1000;
        uint av = renk_zorluk % 1000;
        String os = av.ToString();
        if (av < 10)
            os = "0" + os;
        switch (av %100u+ 1)
        {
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
        //eng
        eng = 1f;
        // Full energy shows as an empty damage bar.
        eng_sp.GetComponent<UISlider>().value = 1 - eng;
        //tx
        rende.material.mainTexture = tx[Ana.levs[lev].avlar[av].renk];
        cldr.enabled = true;
        cldr.isTrigger = false;
        gameObject.rigidbody.useGravity = true;
        expimp = true;
        carpma = false;
        don_b = false;
        // The elephant starts moving at normal speed with idle tuning fixed.
        mode = 2;
        hiz_sinirli = 1f;
        mov_mode = 0;
        idle_o = 0.8f;
        idle_min_t = 0.5f;
        idle_max_t = 1f;
        float a, b, c;
        // Each tuning value b is tut times the level value, capped at 1 but not floored. For
        // example, man_zorluk 0.5 gives tut 1, so hiz_p 0.6 gives b 0.6 and speed re-rolls every
        // 1.3 to 5.2 s.
        float tut = Ana.man_zorluk + 0.5f;
        a = Ana.levs[lev].avlar[av].hiz_p;
        b = tut * a;
        if (b > 1) b = 1;
        // b = 1 re-rolls speed every 0.5 to 2 s; b = 0 every 2.5 to 10 s.
        hiz_min_t = 0.5f + 2f * (1f - b);
        hiz_max_t = hiz_min_t * 4;
        hiz_t = 1f;
        a = Ana.levs[lev].avlar[av].hiz_v;
        b = tut * a;
        if (b > 1) b = 1;
        // b = 1 gives speeds of 1.1 to 1.65 times Ana.speedrun; b = 0 gives 0.4 to 0.6 times.
        hiz_min = (0.4f + 0.7f * b) * Ana.speedrun;
        hiz_max = hiz_min * 1.5f;
        hiz = Ana.speedrun;
        a = Ana.levs[lev].avlar[av].rot_p;
        b = tut * a;
        if (b > 1) b = 1;
        // b = 1 gives 0.1 to 0.3 s between wander turns; b = 0 gives 1.7 to 5.1 s.
        rot_min_t = 0.1f + 1.6f * (1f - b);
        rot_max_t = rot_min_t * 3;
        rot_t = 1f;
        a = Ana.levs[lev].avlar[av].rot_t;
        b = tut * a;
        if (b > 1) b = 1;
        // b = 1 gives roty_sertlik 0.01, a 0.1 s turn in RotSerbest; b = 0 gives 0.2, a 2 s turn.
        roty_sertlik = 0.1f + 1.9f * (1f - b);
        roty_sertlik *= 0.1f;
        a = Ana.levs[lev].avlar[av].rot_y;
        b = tut * a;
        if (b > 1) b = 1;
        // b = 1 gives wander turns of 22 to 88 degrees; b = 0 gives 5 to 20.
        roty_genis_min = 5f + 17f * b;
        roty_genis_max = roty_genis_min * 4;
        a = Ana.levs[lev].avlar[av].rot_o;
        // rot_o 1 gives a 0.1 chance of a left turn and rot_o 0 a 0.9 chance.
        rot_denge_o = 0.1f + 0.8f * (1f - a);
        //reset
        transform.rotation = Quaternion.Euler(Vector3.zero);
        // Clears the heading and sends the elephant downward at 20 units per second so it drops
        // onto the ground.
        rigidbody.velocity = new Vector3(rigidbody.velocity.x, -20f, rigidbody.velocity.z);
        anger = 0.7f + (1f - Ana.levs[lev].avlar[av].ekA) * 2f;
        courage = Ana.levs[lev].avlar[av].ekB;
        ces_sp.GetComponent<UISlider>().value = courage;
        kiz_sp.GetComponent<UISlider>().value = 2.6f - anger;
        // Mass grows with the object's x scale; for example, scale 1.5 gives 15.
        rb.mass = 10f * transform.lossyScale.x;
    }
}
