/*
 * Runs the main viewing scene. Each Update steps any running camera animation, refreshes the
 * KameraTavaf camera, then works out the target, the distance area, the selected G button, object
 * visibility and camera settings, in that fixed order. Most state has an _esk copy holding its
 * value from the previous frame, and each step acts only when a value differs from its copy, so
 * work happens once per change. The public bas_ methods, called by UI buttons, set the selection,
 * the Olculu and info-window flags and the animation targets, and Update carries these out over
 * the following frames. Text and note images follow the system language: Turkish or not.
 */
using UnityEngine;
using UnityEngine.UI;

public class Ana : MonoBehaviour {

    #region Sahne

    /// <summary>
    /// ayr_Nesneler, bas_btn_Olcu and bas_btn_G address indexes 0 to 4 directly, so the array needs
    /// at least five entries; bas_btn_Olcu also hides any entries beyond those.
    /// </summary>
    public GameObject[] Nesneler;
    public GameObject NesneOlcu;

    /// <summary>
    /// ackapa_BilgiPenceresi indexes these by SecilenG. It uses Notlar when Turkce is true and
    /// Notlar_eng otherwise, so each array needs one sprite per G button index.
    /// </summary>
    public Sprite[] Notlar;
    public Sprite[] Notlar_eng;

    SystemLanguage Dil;
    bool Turkce;

    #endregion

    #region Tavaf

    /// <summary>
    /// Metotlar.bul_TavafAlani recomputes this from the camera distance, and the switches in this
    /// class handle values 0, 1 and 2. The _esk copy holds the value from the end of the previous
    /// Update and is what turns an area change into a one-time action.
    /// </summary>
    public int BulunduguAlan, BulunduguAlan_esk;

    /// <summary>
    /// Passed unchanged, together with _Kamera.Uzaklik, as the extra arguments of the
    /// distance-to-area lookup in bul_BulunduguAlan.
    /// </summary>
    public float uz_0, uz_1;

    #endregion Tavaf

    #region Girisimler

    /// <summary>
    /// Start looks these up by GameObject name. bas_btn_Gizle drives the Sakla bool on the first
    /// four, and ackapa_BilgiPenceresi drives Basla and Sakla on the info window's animator.
    /// </summary>
    Animator altpanel_animator, sagpanel_animator, solpanel_animator, bilgi_animator, bilgipenceresi_animator;

    bool MenuGizle;
    public Button _btn_Gizle;
    public Sprite _rsm_btn_Gizle_a;
    public Sprite _rsm_btn_Gizle_p;

    public Button _btn_Dondur;
    public Sprite _rsm_btn_Dondur_a;
    public Sprite _rsm_btn_Dondur_p;

    /// <summary>
    /// While Olculu is true, ayr_Nesneler leaves every object alone and ayr_Kameralar skips the
    /// per-target camera setup. bas_btn_Olcu toggles it and bas_btn_G clears it.
    /// </summary>
    bool Olculu, Olculu_esk;
    public Button _btn_Olcu;
    public Sprite _rsm_btn_Olcu_a;
    public Sprite _rsm_btn_Olcu_p;


    int SecilenG, SecilenG_esk;
    /// <summary>
    /// Unlike the other _esk fields, Kesitli_esk is not copied at the end of Update. Callers set it
    /// to the opposite of the new Kesitli to force the change to be applied, and ayr_Kameralar
    /// syncs it once the walls are switched.
    /// </summary>
    bool Kesitli, Kesitli_esk;
    /// <summary>
    /// TumBtnGEtkisiz reads _rsm_btn_G_a and _rsm_btn_G_p at the same index as _btn_G, so both must
    /// be at least as long as _btn_G.
    /// </summary>
    public Button[] _btn_G;
    public Sprite[] _rsm_btn_G_a;
    public Sprite[] _rsm_btn_G_p;

    #endregion Girisimler

    #region AraBol

    /// <summary>
    /// While otooynat_kam is true, otoOynat runs every Update until the distance, tilt and angle
    /// flags have all cleared. otooynat_Mesafe_ runs on its own; bul_Hedef sets it whenever the
    /// selection changes.
    /// </summary>
    bool otooynat_kam, otooynat_Uzaklik_, otooynat_Egim_;
    public bool otooynat_Mesafe_;
    float otooynat_hedefUzaklik = 60f, otooynat_hedefEgim = 2f;
    Vector3 otooynat_hedefMesafe;
    bool otooynat_Aci_;
    float otooynat_hedefAci;

    KameraTavaf _Kamera;
    /// <summary>
    /// Elile is false while a scripted motion runs or a G button has just started one; sec_SecilenG
    /// then skips, so area changes caused by the motion do not overwrite the chosen button.
    /// </summary>
    bool Elile = true;
    bool OtoDondur;
    KameraDegerleri KamDeg;
    float KamUzaklik_esk;

    #endregion

    #region HedefSecimi

    /// <summary>
    /// Indexed by HedefSecilen, which bul_Hedef sets to 0, 1 or 2; otooynat_Mesafe moves the
    /// camera's Hedef onto the selected entry's position.
    /// </summary>
    public GameObject[] KameraHedefler;
    public int HedefSecilen, HedefSecilen_esk;

    #endregion HedefSecimi

    #region Kesit

    /// <summary>
    /// While HedefSecilen is 0, ayr_Kameralar positions this camera and sets its clip planes every
    /// frame.
    /// </summary>
    public Camera _KameraKesit;
    public float kk_Yakin, kk_Uzak, kk_Aci;

    #endregion

    #region Bilgi

    bool BilgiPenceresiAcik;
    public Button _btn_Bilgi;
    public Sprite _rsm_btn_Bilgi_a;
    public Sprite _rsm_btn_Bilgi_p;

    #endregion

    // Use this for initialization
    void Start () {

        #region Sahne

        // Turkce picks between Notlar and Notlar_eng and is the language argument passed to
        // Ardiye.yaz_BilgiBaslik.
        Dil = Application.systemLanguage;
        if (Dil == SystemLanguage.Turkish)
        {
            Turkce = true;
        }
        else
        {
            Turkce = false;
        }

        #endregion

        #region HedefSecimi

        HedefSecilen = HedefSecilen_esk = 0;

        #endregion HedefSecimi

        #region Tavaf

        // GameObject.Find returns null when no active object has this name, and the chained
        // GetComponent call then throws.
        _Kamera = GameObject.Find("Kamera").GetComponent<KameraTavaf>();
        KamDeg = new KameraDegerleri();
        _Kamera.sor_OtoDon_Y = true;

        #endregion Tavaf

        #region Girisimler

        MenuGizle = false;
        altpanel_animator = GameObject.Find("pnl_Alt").GetComponent<Animator>();
        sagpanel_animator = GameObject.Find("pnl_Sag").GetComponent<Animator>();
        solpanel_animator = GameObject.Find("pnl_Sol").GetComponent<Animator>();
        bilgi_animator = GameObject.Find("btn_bilgi").GetComponent<Animator>();
        bilgipenceresi_animator = GameObject.Find("pnl_bilgi").GetComponent<Animator>();

        // An _esk of -1 matches no button index, so the first Update's bul_Hedef treats selection
        // 1 as new: it sets HedefSecilen to 0 and starts moving the Hedef toward
        // KameraHedefler[0].
        SecilenG_esk = -1; SecilenG = 1;

        Olculu = Olculu_esk = false;
        // Olculu starts false, so NesneOlcu starts the way the off branch of bas_btn_Olcu leaves
        // it.
        NesneOlcu.GetComponent<Nesne>().Gizle();

        #endregion Girisimler

        #region Bilgi

        BilgiPenceresiAcik = false;
        // ackapa_BilgiPenceresi makes the same reset of the content position on every open and
        // close.
        GameObject.Find("img_bilgi_icerik").GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);

        #endregion
    }
	
	// Update is called once per frame
	void Update () {

        #region OtoOynat

        //-------------------

        if (otooynat_kam)
        {
            // Cleared before the steps run, so the sec_SecilenG call later in this frame ignores
            // area changes that the motion causes.
            Elile = false;
            otoOynat();
        }

        //-------------------

        if (otooynat_Mesafe_)
        {
            // This runs before bul_Hedef, so a selection change picked up this frame starts moving
            // the Hedef on the next frame.
            otooynat_Mesafe();
        }

        #endregion

        // Called after the animation steps have written Uzaklik, EgimAcisi, DonmeAcisi and the
        // Hedef position, and before the calls below read Uzaklik, KamKonum and KamHedef.
        _Kamera.Yenile();

        // The order matters. bul_Hedef and bul_BulunduguAlan produce the values the later calls
        // compare with their _esk copies, and ayr_Nesneler must see a Kesitli change before
        // ayr_Kameralar syncs Kesitli_esk.
        bul_Hedef();
        bul_BulunduguAlan();
        sec_SecilenG();
        ayr_Nesneler();
        ayr_Kameralar();

        #region Son
        // SecilenG_esk is copied after sec_SecilenG, so a selection that sec_SecilenG makes never
        // reaches bul_Hedef. bul_Hedef would map 0, 1 and 2 to target 0 anyway, and that target is
        // already set whenever sec_SecilenG acts.
        SecilenG_esk = SecilenG;
        HedefSecilen_esk = HedefSecilen;
        KamUzaklik_esk = _Kamera.Uzaklik;
        BulunduguAlan_esk = BulunduguAlan;

        Elile = true;
        #endregion

        // GetKey is true on every frame the key is held, not only on the first frame.
        if (Input.GetKey("escape"))
        {
            Application.LoadLevel("Sahne_1");
        }
    }

    void bul_Hedef()
    {
        // Acts only on a selection change. Buttons 3 and 4 select targets 1 and 2, and every other
        // button selects target 0; for example, button 4 gives HedefSecilen 2.
        if (SecilenG != SecilenG_esk)
        {
            switch (SecilenG)
            {
                case 3: HedefSecilen = 1; break;
                case 4: HedefSecilen = 2; break;
                default: HedefSecilen = 0; break;
            }

            // Also set when the target index stays the same, for example from button 0 to button
            // 1; otooynat_Mesafe then ends on its first step if the Hedef is already in place.
            otooynat_Mesafe_ = true;
        }
    }

    void bul_BulunduguAlan()
    {
        // KamUzaklik_esk starts at 0, so the first frame computes the area unless Uzaklik is
        // exactly 0; after that, the stored area carries over while the distance is unchanged.
        if (KamUzaklik_esk != _Kamera.Uzaklik)
        {
            BulunduguAlan = Metotlar.bul_TavafAlani(_Kamera.Uzaklik, uz_0, uz_1);
        }
    }

    void ayr_Nesneler()
    {
        if (!Olculu)
        {
            // For targets 1 and 2, one fixed set of objects is applied, once, on the frame the
            // target changes.
            if (HedefSecilen != 0)
            {
                if (HedefSecilen != HedefSecilen_esk)
                {
                    Nesneler[0].GetComponent<Nesne>().Goster();
                    Nesneler[1].GetComponent<Nesne>().Gizle();
                    Nesneler[2].GetComponent<Nesne>().Goster();
                    Nesneler[3].GetComponent<Nesne>().Goster();
                    Nesneler[4].GetComponent<Nesne>().Gizle();
                }
            }
            else
            {
                // For target 0, the set depends on the area and is reapplied when either the area
                // or the target changes. For example, going from target 1 back to 0 while in area
                // 0 turns Nesneler[1] on again.
                if (BulunduguAlan != BulunduguAlan_esk || HedefSecilen != HedefSecilen_esk)
                {
                    switch (BulunduguAlan)
                    {
                        case 0:
                            Nesneler[0].GetComponent<Nesne>().Goster();
                            Nesneler[1].GetComponent<Nesne>().Goster();
                            Nesneler[2].GetComponent<Nesne>().Gizle();
                            Nesneler[3].GetComponent<Nesne>().Gizle();
                            Nesneler[4].GetComponent<Nesne>().Gizle();
                            break;

                        case 1:
                            Nesneler[0].GetComponent<Nesne>().Goster();
                            Nesneler[1].GetComponent<Nesne>().Gizle();
                            Nesneler[2].GetComponent<Nesne>().Goster();
                            Nesneler[3].GetComponent<Nesne>().Goster();
                            Nesneler[4].GetComponent<Nesne>().Gizle();
                            break;

                        case 2:
                            Nesneler[0].GetComponent<Nesne>().Goster();
                            Nesneler[1].GetComponent<Nesne>().Gizle();
                            Nesneler[2].GetComponent<Nesne>().Goster();
                            Nesneler[3].GetComponent<Nesne>().Goster();
                            Nesneler[4].GetComponent<Nesne>().Goster();
                            break;
                    }
                }

                // Outside area 2, Nesneler[1] follows Kesitli whenever Kesitli differs from
                // Kesitli_esk. This runs after the area pattern, so it overrides the pattern's
                // choice for that object.
                if (BulunduguAlan != 2)
                {
                    if (Kesitli != Kesitli_esk)
                    {
                        if (Kesitli)
                        {
                            Nesneler[1].GetComponent<Nesne>().Goster();
                        }
                        else
                        {
                            Nesneler[1].GetComponent<Nesne>().Gizle();
                        }
                    }
                }
            }
        }
    }

    void ayr_Kameralar()
    {
        // Every branch here calls ayr_Izinler, so its flags are the last ones passed in each
        // Update, after any call from otoOynat.
        if (Olculu)
        {
            _Kamera.ayr_Izinler(false, true, false, true, false);
        }
        else
        {
            if (BilgiPenceresiAcik)
            {
                _Kamera.ayr_Izinler(false, false, true, false, false);
            }
            else
            {
                _Kamera.ayr_Izinler(true, true, true, true, false);
            }

            // The camera fields below are written only on the frame HedefSecilen changes. The
            // exception is EA_EgimAcisi for target 0, which also follows area changes.
            switch (HedefSecilen) {

                case 0:
                    if (HedefSecilen != HedefSecilen_esk)
                    {
                        _Kamera.EF_EgimAcisi = 89;
                        _Kamera.eF_Uzaklik = 555;

                        _Kamera.eA_Uzaklik = 0.1f;
                        _Kamera.EF_DonmeAcisi = 360;
                        _Kamera.EA_DonmeAcisi = -360;
                    }
                    if (BulunduguAlan != BulunduguAlan_esk || HedefSecilen != HedefSecilen_esk)
                    {
                        _Kamera.EA_EgimAcisi = Metotlar.bul_eA_EgimAcisi(BulunduguAlan);

                    }

                    // In area 2 the walls are switched back on every frame, whatever Kesitli is.
                    // In other areas they follow Kesitli once per change, and Kesitli_esk is
                    // synced right after.
                    if (BulunduguAlan != 2)
                    {
                        if (Kesitli != Kesitli_esk)
                        {
                            ayr_LayerAcKapa(Kesitli);
                            Kesitli_esk = Kesitli;
                        }
                    }
                    else
                    {
                        ayr_LayerAcKapa(false);
                    }
                    break;//Ana Metot

                case 1: 
                    if (HedefSecilen != HedefSecilen_esk)
                    {
                        // Targets 1 and 2 always start with the walls switched back.
                        ayr_LayerAcKapa(false);

                        _Kamera.EF_EgimAcisi = 89f;
                        _Kamera.EA_EgimAcisi = -1f;
                        _Kamera.eF_Uzaklik = 12;

                        _Kamera.eA_Uzaklik = 0.1f;
                        _Kamera.EF_DonmeAcisi = 360;
                        _Kamera.EA_DonmeAcisi = -360;
                    }

                    break; //Kabe

                case 2: 
                    if (HedefSecilen != HedefSecilen_esk)
                    {
                        ayr_LayerAcKapa(false);

                        _Kamera.EF_EgimAcisi = 75;
                        _Kamera.EA_EgimAcisi = -24;
                        _Kamera.eF_Uzaklik = 7;

                        _Kamera.eA_Uzaklik = 0.5f;
                        _Kamera.EF_DonmeAcisi = 30;
                        _Kamera.EA_DonmeAcisi = -165;
                    }

                    break; //Hilal
            }

        }

        // The section camera copies the main camera's position and aim. With Kesitli, its near
        // plane is 4.2 nearer than the camera distance and its far plane 2 beyond it: for an
        // Uzaklik of 32 that is 27.8 to 34, a slab 6.2 deep, against 0.3 to 34 without Kesitli.
        if (HedefSecilen == 0)
        {
            _KameraKesit.transform.position = _Kamera.KamKonum;
            _KameraKesit.transform.LookAt(_Kamera.KamHedef);

            if (Kesitli)
            {
                _KameraKesit.nearClipPlane = _Kamera.Uzaklik - 4.2f;
                _KameraKesit.farClipPlane = _Kamera.Uzaklik + 2f;
            }
            else
            {
                _KameraKesit.nearClipPlane = 0.3f;
                _KameraKesit.farClipPlane = _Kamera.Uzaklik + 2f;
            }
        }
        else
        {
            // For targets 1 and 2 the flag is kept in step, so a Kesitli change made while one of
            // them is selected is not acted on later.
            Kesitli_esk = Kesitli;
        }

    }

    void sec_SecilenG()
    {
        // Skipped during scripted motions, so only distance changes made outside them pick the
        // button.
        if (!Elile)
        {
            return;
        }

        // Acts once per area change, and only while the target is 0. Area 0 selects button 0 with
        // Kesitli on, area 2 selects button 2 with it off, and area 1 keeps Kesitli and picks 0 or
        // 1 to match it. Kesitli_esk is set opposite to Kesitli so the state is reapplied, which
        // matters in area 1 because its pattern hides Nesneler[1].
        if (HedefSecilen == 0 && BulunduguAlan != BulunduguAlan_esk)
        {
            switch(BulunduguAlan)
            {
                case 0: SecilenG = 0; Kesitli_esk = false; Kesitli = true; break;
                case 1: if (Kesitli)
                    {
                        SecilenG = 0;
                        Kesitli_esk = false;
                    }
                    else
                    {
                        SecilenG = 1;
                        Kesitli_esk = true;
                    }
                    break;
                case 2: SecilenG = 2; Kesitli_esk = true; Kesitli = false; break;
            }

            TumBtnGEtkisiz(SecilenG);
        }
    }

    void TumBtnGEtkisiz(int haric)
    {
        // Button haric gets its _a sprite and every other button its _p sprite; an index outside
        // the array, such as -1, leaves all of them on _p.
        for (int a = 0; a < _btn_G.Length; a++)
        {
            if (a == haric)
            {
                _btn_G[a].image.sprite = _rsm_btn_G_a[a];
            }
            else
            {
                _btn_G[a].image.sprite = _rsm_btn_G_p[a];
            }
        }
    }

    void otooynat_Baslat(bool otoUzak, bool otoEgim, bool otoAci)
    {
        // The third ayr_Izinler flag is off only when the angle is animated. otoOynat runs the
        // chosen steps from the next Update until each reaches its target.
        _Kamera.ayr_Izinler(true, true, !otoAci, false, true);
        otooynat_kam = true;
        otooynat_Uzaklik_ = otoUzak;
        otooynat_Egim_ = otoEgim;
        otooynat_Aci_ = otoAci;
    }

    void otoOynat()
    {
        // The steps are independent, and each clears its own flag when it lands on its target, so
        // they can finish on different frames.
        if (otooynat_Uzaklik_)
        {
            otooynat_Uzaklik();
        }
        if (otooynat_Egim_)
        {
            otooynat_Egim();
        }
        if (otooynat_Aci_)
        {
            otooynat_Aci();
        }

        // Once all three steps are done, all five ayr_Izinler flags are turned on and the
        // animation stops; Elile stays false for the rest of this frame.
        if (!(otooynat_Uzaklik_ || otooynat_Egim_ || otooynat_Aci_))
        {
            _Kamera.ayr_Izinler(true, true, true, true, true);
            otooynat_kam = false;
        }
    }

    void otooynat_Uzaklik()
    {

        // The direction is chosen again on each frame. Equal values take the decreasing branch,
        // which goes 0.3 past the target, is clamped and finishes at once.
        bool otooynat_donushedef = _Kamera.Uzaklik < otooynat_hedefUzaklik;

        if (otooynat_donushedef)
        {
            // Each step is the squared remaining gap times deltaTime times 0.02, plus a fixed 0.3
            // per frame. At deltaTime 0.02, going from 32 to 400 the gap is 368, so the first step
            // is about 54.2 plus 0.3, about 54.5; at a gap of 5 the step is 0.31.
            _Kamera.Uzaklik += (otooynat_hedefUzaklik - _Kamera.Uzaklik) * (otooynat_hedefUzaklik - _Kamera.Uzaklik) * Time.deltaTime * 0.02f + 0.3f;
            // Going past the target is clamped back to it, and this step then ends.
            if (_Kamera.Uzaklik > otooynat_hedefUzaklik)
            {
                _Kamera.Uzaklik = otooynat_hedefUzaklik;
                otooynat_Uzaklik_ = false;
            }
        }
        else
        {
            _Kamera.Uzaklik -= (_Kamera.Uzaklik - otooynat_hedefUzaklik) * (_Kamera.Uzaklik - otooynat_hedefUzaklik) * Time.deltaTime * 0.02f + 0.3f;
            if (_Kamera.Uzaklik < otooynat_hedefUzaklik)
            {
                _Kamera.Uzaklik = otooynat_hedefUzaklik;
                otooynat_Uzaklik_ = false;
            }
        }

    }

    void otooynat_Egim()
    {
        
        // Uses the same stepping as otooynat_Uzaklik, applied to EgimAcisi. Going from 0 to 89 at
        // deltaTime 0.02, the first step is 89 squared times 0.0004 plus 0.3, about 3.5.
        bool otooynat_donushedef = _Kamera.EgimAcisi < otooynat_hedefEgim;

        if (otooynat_donushedef)
        {
            _Kamera.EgimAcisi += (otooynat_hedefEgim - _Kamera.EgimAcisi) * (otooynat_hedefEgim - _Kamera.EgimAcisi) * Time.deltaTime * 0.02f + 0.3f;
            if (_Kamera.EgimAcisi > otooynat_hedefEgim)
            {
                _Kamera.EgimAcisi = otooynat_hedefEgim;
                otooynat_Egim_ = false;
            }
        }
        else
        {
            _Kamera.EgimAcisi -= (_Kamera.EgimAcisi - otooynat_hedefEgim) * (_Kamera.EgimAcisi - otooynat_hedefEgim) * Time.deltaTime * 0.02f + 0.3f;
            if (_Kamera.EgimAcisi < otooynat_hedefEgim)
            {
                _Kamera.EgimAcisi = otooynat_hedefEgim;
                otooynat_Egim_ = false;
            }
        }   

    }

    void otooynat_Mesafe()
    {
        // yer is the offset still to cover from the camera's Hedef to the selected KameraHedefler
        // entry; its length is the distance left.
        Vector3 yer = KameraHedefler[HedefSecilen].transform.position - _Kamera.Hedef.transform.position;
        float aradakiMesafe = Vector3.Distance(yer, new Vector3(0, 0, 0));

        // Snaps to the target and stops once the gap is under deltaTime times 0.1, which is 0.002
        // at deltaTime 0.02.
        if (aradakiMesafe < Time.deltaTime * 0.1f)
        {
            _Kamera.Hedef.transform.position = KameraHedefler[HedefSecilen].transform.position;
            otooynat_Mesafe_ = false;
        }
        else
        {
            // The normalized direction times the length is just yer, so each frame covers 2 times
            // deltaTime of what is left. At deltaTime 0.02 that is 4 percent per frame, which
            // slows the motion as it nears the target.
            _Kamera.Hedef.transform.position += yer.normalized * aradakiMesafe * Time.deltaTime * 2f;
        }

    }

    void otooynat_Aci()
    {

        // Uses the same stepping as otooynat_Uzaklik, applied to DonmeAcisi. Going from 0 to -122
        // at deltaTime 0.02, the first step is 122 squared times 0.0004 plus 0.3, about 6.25
        // downward.
        bool otooynat_donushedef = _Kamera.DonmeAcisi < otooynat_hedefAci;

        if (otooynat_donushedef)
        {
            _Kamera.DonmeAcisi += (otooynat_hedefAci - _Kamera.DonmeAcisi) * (otooynat_hedefAci - _Kamera.DonmeAcisi) * Time.deltaTime * 0.02f + 0.3f;
            if (_Kamera.DonmeAcisi > otooynat_hedefAci)
            {
                _Kamera.DonmeAcisi = otooynat_hedefAci;
                otooynat_Aci_ = false;
            }
        }
        else
        {
            _Kamera.DonmeAcisi -= (_Kamera.DonmeAcisi - otooynat_hedefAci) * (_Kamera.DonmeAcisi - otooynat_hedefAci) * Time.deltaTime * 0.02f + 0.3f;
            if (_Kamera.DonmeAcisi < otooynat_hedefAci)
            {
                _Kamera.DonmeAcisi = otooynat_hedefAci;
                otooynat_Aci_ = false;
            }
        }

    }

    void ayr_LayerAcKapa(bool ackapa)
    {
        // Puts Duvar_1 through Duvar_8 on layer 8 when true and on the default layer 0 when false.
        // Each object must exist and be active, because GameObject.Find returns null otherwise.
        if (ackapa)
        {
            for(int a = 1; a < 9; a++)
            {
                GameObject.Find("Duvar_" + a.ToString()).layer = 8;
            }
        }
        else
        {
            for (int a = 1; a < 9; a++)
            {
                GameObject.Find("Duvar_" + a.ToString()).layer = 0;
            }
        }
    }

    /// <summary>
    /// Call after BilgiPenceresiAcik has been flipped; the title and the Notlar or Notlar_eng image
    /// are taken for the current button, and opening it leaves measured mode.
    /// </summary>
    void ackapa_BilgiPenceresi()
    {
        if (BilgiPenceresiAcik)
        {
            _btn_Bilgi.image.sprite = _rsm_btn_Bilgi_a;
            // The title and the note image both depend on SecilenG, which is why bas_btn_G calls
            // this method again while the window is open.
            GameObject.Find("txt_bilgi_baslik").GetComponent<Text>().text = Ardiye.yaz_BilgiBaslik(SecilenG, Turkce);
            GameObject.Find("img_bilgi_icerik").GetComponent<Image>().sprite = Turkce ? Notlar[SecilenG] : Notlar_eng[SecilenG];
            // bas_btn_Olcu flips Olculu to false here. Its off branch does not touch the info
            // window, so the two methods do not call each other in a loop.
            if (Olculu) {
                bas_btn_Olcu(); 
            }
        }
        else
        {
            _btn_Bilgi.image.sprite = _rsm_btn_Bilgi_p;
            // ayr_Nesneler and ayr_Kameralar apply this Kesitli change on the next Update if
            // Kesitli_esk differs.
            Kesitli = false;
        }
        // Basla is set on both opening and closing; Sakla carries the direction.
        bilgipenceresi_animator.SetBool("Basla", true);
        bilgipenceresi_animator.SetBool("Sakla", !BilgiPenceresiAcik);
        GameObject.Find("img_bilgi_icerik").GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
    }

    #region ButonIslemleri

    public void bas_btn_Gizle()
    {
        // One flag drives the Sakla bool of all four animators and the button sprite, which shows
        // _a while the panels are hidden.
        MenuGizle = !MenuGizle;
        altpanel_animator.SetBool("Sakla", MenuGizle);
        sagpanel_animator.SetBool("Sakla", MenuGizle);
        solpanel_animator.SetBool("Sakla", MenuGizle);
        bilgi_animator.SetBool("Sakla", MenuGizle);

        _btn_Gizle.image.sprite = MenuGizle ? _rsm_btn_Gizle_a : _rsm_btn_Gizle_p ;
    }

    public void bas_btn_Dondur()
    {
        _Kamera.sor_OtoDon_Y = !_Kamera.sor_OtoDon_Y;

        _btn_Dondur.image.sprite = _Kamera.sor_OtoDon_Y ? _rsm_btn_Dondur_a : _rsm_btn_Dondur_p;
    }

    public void bas_btn_Geri()
    {
        Application.LoadLevel("Sahne_1");
    }

    public void bas_btn_Olcu()
    {
        Olculu = !Olculu;
        _btn_Olcu.image.sprite = Olculu ? _rsm_btn_Olcu_a : _rsm_btn_Olcu_p;

        // Turning it on hides every object in Nesneler, shows NesneOlcu, clears all ayr_Izinler
        // flags and animates the camera to distance 400, tilt 89 and angle -50.
        if (Olculu)
        {
            for(int a = 0; a < Nesneler.Length; a++)
            {
                Nesneler[a].GetComponent<Nesne>().Gizle();
            }

            NesneOlcu.GetComponent<Nesne>().Goster();

            _Kamera.ayr_Izinler(false, false, false, false, false);

            otooynat_hedefUzaklik = 400;
            otooynat_hedefEgim = 89;

            otooynat_hedefAci = -50;

            otooynat_Baslat(true, true, true);

            // bas_Bilgi flips the window flag to false and runs the close branch, which also turns
            // Kesitli off.
            if (BilgiPenceresiAcik)
            {
                bas_Bilgi();
            }
        }
        else
        {

            // Turning it off restores the object set that ayr_Nesneler uses for area 2 and
            // animates back to distance 32 with tilt and angle 0. That set stays until
            // ayr_Nesneler next sees an area or target change.
            Nesneler[0].GetComponent<Nesne>().Goster();
            Nesneler[1].GetComponent<Nesne>().Gizle();
            Nesneler[2].GetComponent<Nesne>().Goster();
            Nesneler[3].GetComponent<Nesne>().Goster();
            Nesneler[4].GetComponent<Nesne>().Goster();

            NesneOlcu.GetComponent<Nesne>().Gizle();

            _Kamera.ayr_Izinler(true, true, true, true, true);

            otooynat_hedefUzaklik = 32;
            otooynat_hedefEgim = 0;

            otooynat_hedefAci = 0;

            otooynat_Baslat(true, true, true);
        }
    }

    public void bas_btn_G(int Secim)
    {
        // Any G press first leaves Olculu mode with the same steps as the off branch of
        // bas_btn_Olcu, but sets Olculu to false directly instead of toggling it.
        if (Olculu)
        {
                
           Nesneler[0].GetComponent<Nesne>().Goster();
            Nesneler[1].GetComponent<Nesne>().Gizle();
            Nesneler[2].GetComponent<Nesne>().Goster();
            Nesneler[3].GetComponent<Nesne>().Goster();
            Nesneler[4].GetComponent<Nesne>().Goster();

            NesneOlcu.GetComponent<Nesne>().Gizle();

            _Kamera.ayr_Izinler(true, true, true, true, true);

            otooynat_hedefUzaklik = 32;
            otooynat_hedefEgim = 0;

            otooynat_hedefAci = 0;

            otooynat_Baslat(true, true, true);

            Olculu = false;
            _btn_Olcu.image.sprite = _rsm_btn_Olcu_p;
        }

        // Pressing the button that is already selected stops here, after Olculu mode has been
        // left.
        if (Secim == SecilenG)
        {
            return;
        }

        SecilenG = Secim;
        TumBtnGEtkisiz(SecilenG);

        // Refreshes the open window for the new selection without closing it.
        if (BilgiPenceresiAcik)
        {
            ackapa_BilgiPenceresi();
        }

        // Each case starts a camera motion where the area calls for one, and sets Kesitli_esk
        // opposite to Kesitli so the section state is reapplied on the next Update.
        switch (SecilenG)
        {
            // Button 0 zooms in to 14 only from area 2; in areas 0 and 1 the camera stays put and
            // only Kesitli turns on.
            case 0: if (BulunduguAlan == 2) {//Planlı
                    Elile = false;
                    otooynat_hedefUzaklik = 14;
                    otooynat_hedefEgim = 5;
                    otooynat_Baslat(true, true, false);
                }

                Kesitli_esk = false;
                Kesitli = true;
                break;

            // From area 2, button 1 animates to 32 with tilt -4 and leaves the angle alone; from
            // area 0 it animates to 32 with tilt 0 and includes the angle; in area 1 it only turns
            // Kesitli off.
            case 1: if (BulunduguAlan == 2)
                {
                    Elile = false;
                    otooynat_hedefUzaklik = 32;
                    otooynat_hedefEgim = -4;
                    otooynat_Baslat(true, true, false);
                }

                if (BulunduguAlan == 0)
                {
                    Elile = false;
                    otooynat_hedefUzaklik = 32;
                    otooynat_hedefEgim = 0;
                    otooynat_Baslat(true, true, true);
                }

                Kesitli_esk = true;
                Kesitli = false;

                break;

            // Button 2 zooms out to 350 with tilt 40 unless the camera is already in area 2.
            case 2: if (BulunduguAlan != 2)
                {
                    Elile = false;
                    otooynat_hedefUzaklik = 350;
                    otooynat_hedefEgim = 40;
                    otooynat_Baslat(true, true, false);
                }

                Kesitli_esk = true;
                Kesitli = false;
                break;

            // Buttons 3 and 4 always animate distance, tilt and angle, and on the next Update
            // bul_Hedef also moves the Hedef to KameraHedefler[1] or [2].
            case 3: 
                otooynat_hedefUzaklik = 6;
                otooynat_hedefEgim = 2;

                otooynat_hedefAci = -122;

                otooynat_Baslat(true, true, true);
                Kesitli_esk = true;
                Kesitli = false;
                break;

            case 4:
                otooynat_hedefUzaklik = 6;
                otooynat_hedefEgim = 2;

                otooynat_hedefAci = -70;

                otooynat_Baslat(true, true, true);

                Kesitli_esk = true;
                Kesitli = false;
                break;
        }
    }

    public void bas_Bilgi()
    {
        // The flag is flipped before ackapa_BilgiPenceresi runs, as that method expects.
        BilgiPenceresiAcik = !BilgiPenceresiAcik;
        ackapa_BilgiPenceresi();
    }

    #endregion
}
