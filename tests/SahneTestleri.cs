/*
 * Runs each scene end to end. Kur loads the named scene, optionally with page addresses, and Oynat
 * plays frames, touches, keys, collisions and button calls. The assertions then read the zone, the
 * visible parts, button images, camera fields, the requested level and the printed output. Tests
 * that need a language set LANG before Kur.
 */
using System;
using UnityEngine;
using Xunit;

// The main scene and the other scenes, through the start program's scenes and frames.
public class SahneTestleri : SahneTesti
{
    /// <summary>
    /// Looked up again on every read, so it follows a scene reloaded by Kur.
    /// </summary>
    static Ana Ana => Bul<Ana>("Ana");

    /// <summary>
    /// True only when every wall from Duvar_1 through Duvar_8 is on the given layer; the first
    /// mismatch returns false.
    /// </summary>
    static bool Duvarlar(int katman)
    {
        for (int a = 1; a < 9; a++)
            if (GameObject.Find("Duvar_" + a).layer != katman)
                return false;
        return true;
    }

    [Fact]
    public void Sahne_acilinca_alan_parcalar_dugme_ve_kesit_kamerasi_kurulur()
    {
        Kur("Ana");
        Oynat("frames 1");
        // The scene opens in zone 1 showing parts 0, 2 and 3, with G1 using its _a image and the
        // others _p. The lowest tilt is -7, the camera is 32 from the origin and the section
        // camera sits on the main camera.
        Assert.Equal(1, Ana.BulunduguAlan);
        Assert.Equal("Nesne_0 Nesne_2 Nesne_3", Gorunenler());
        Assert.Equal("_rsm_btn_G_a1", Resim("_btn_G1"));
        Assert.Equal("_rsm_btn_G_p0", Resim("_btn_G0"));
        Assert.Equal(-7f, Kam.EA_EgimAcisi);
        Assert.Equal(32f, Vector3.Distance(Kam.KamKonum, new Vector3(0, 0, 0)), 3);
        Assert.Equal(Kam.KamKonum, GameObject.Find("_KameraKesit").transform.position);
    }

    [Fact]
    public void Dokunma_dondurur_eger_ve_yaklasinca_alan_degisir()
    {
        Kur("Ana");
        // The first frame's automatic turn subtracts 7/60, and the drag then adds 6. Its dy of -3
        // leaves the tilt at 3.
        Oynat("frames 1", "touch 500 500 6 -3", "frames 1");
        Assert.Equal(6 - 7f / 60, Kam.DonmeAcisi, 3);
        Assert.Equal(3f, Kam.EgimAcisi, 3);

        // Pinching out for 20 frames brings the camera within 10, which switches to zone 0: parts
        // 0 and 1 are shown, the lowest tilt is -89 and G0 becomes active.
        Oynat("touch 400 900 -20 0 600 900 20 0", "frames 20");
        Assert.True(Kam.Uzaklik < 10);
        Assert.Equal(0, Ana.BulunduguAlan);
        Assert.Equal("Nesne_0 Nesne_1", Gorunenler());
        Assert.Equal(-89f, Kam.EA_EgimAcisi);
        Assert.Equal("_rsm_btn_G_a0", Resim("_btn_G0"));
    }

    [Fact]
    public void Uzaklasinca_uzak_alanin_parcalari_ve_egimi()
    {
        Kur("Ana");
        // Fingers moving together from 100 and 1000 push the camera out into zone 2, which adds
        // Nesne_4 and raises the lowest tilt to 1.
        Oynat("frames 1", "touch 100 900 40 0 1000 900 -40 0", "frames 8");
        Assert.Equal(2, Ana.BulunduguAlan);
        Assert.Equal("Nesne_0 Nesne_2 Nesne_3 Nesne_4", Gorunenler());
        Assert.Equal(1f, Kam.EA_EgimAcisi);
        Assert.Equal("_rsm_btn_G_a2", Resim("_btn_G2"));
    }

    [Fact]
    public void Dondur_dugmesi_kendiliginden_donmeyi_durdurur_ve_baslatir()
    {
        Kur("Ana");
        // Automatic turning runs at 7/60 of a degree per frame, so 60 frames give -7. While it is
        // stopped the angle holds, and after the second press it falls to -14.
        Oynat("frames 60");
        Assert.Equal(-7f, Kam.DonmeAcisi, 2);
        Oynat("call bas_btn_Dondur", "frames 60");
        Assert.Equal(-7f, Kam.DonmeAcisi, 2);
        Assert.Equal("_rsm_btn_Dondur_p", Resim("_btn_Dondur"));
        Oynat("call bas_btn_Dondur", "frames 60");
        Assert.Equal(-14f, Kam.DonmeAcisi, 2);
        Assert.Equal("_rsm_btn_Dondur_a", Resim("_btn_Dondur"));
    }

    [Fact]
    public void Gizle_dugmesi_menulerin_sakla_bayragini_cevirir()
    {
        Kur("Ana");
        Oynat("frames 1", "call bas_btn_Gizle");
        // Gizle sets the Sakla parameter on all four animators, and a second press clears it; the
        // button image follows as _a and then _p.
        foreach (string ad in new[] { "pnl_Alt", "pnl_Sag", "pnl_Sol", "btn_bilgi" })
            Assert.True(Bul<Animator>(ad).parameters["Sakla"]);
        Assert.Equal("_rsm_btn_Gizle_a", Resim("_btn_Gizle"));
        Oynat("call bas_btn_Gizle");
        Assert.False(Bul<Animator>("pnl_Sol").parameters["Sakla"]);
        Assert.Equal("_rsm_btn_Gizle_p", Resim("_btn_Gizle"));
    }

    [Fact]
    public void Gorunum_dugmeleri_kamerayi_hedefine_goturur()
    {
        Kur("Ana");
        // After 400 frames the camera has reached view 3's target (6, 0, -4) at distance 6 and
        // tilt 2.
        Oynat("frames 1", "call bas_btn_G 3", "frames 400");
        Assert.Equal("_rsm_btn_G_a3", Resim("_btn_G3"));
        Assert.Equal(new Vector3(6, 0, -4), Kam.KamHedef);
        Assert.Equal(6f, Kam.Uzaklik);
        Assert.Equal(2f, Kam.EgimAcisi);

        // Back to target 0 in the same zone: that zone's parts and lowest tilt come back.
        Oynat("call bas_btn_G 0", "frames 1");
        Assert.Equal("Nesne_0 Nesne_1", Gorunenler());
        Assert.Equal(-89f, Kam.EA_EgimAcisi);

        // View 2 returns the camera to the origin at distance 350 and brings zone 2's parts back.
        Oynat("call bas_btn_G 2", "frames 400");
        Assert.Equal("_rsm_btn_G_a2", Resim("_btn_G2"));
        Assert.Equal(new Vector3(0, 0, 0), Kam.KamHedef);
        Assert.Equal(350f, Kam.Uzaklik);
        Assert.Equal("Nesne_0 Nesne_2 Nesne_3 Nesne_4", Gorunenler());
    }

    [Fact]
    public void Her_hedefin_sinirlari()
    {
        Kur("Ana");
        Oynat("frames 1", "call bas_btn_G 3", "frames 1");
        // Each array lists, in order, EF and EA of the tilt, eF and eA of the distance, then EF
        // and EA of the rotation. View 1 is checked only from the distance onward.
        Assert.Equal(new[] { 89f, -1f, 12f, 0.1f, 360f, -360f }, Sinirlar());
        Oynat("call bas_btn_G 4", "frames 1");
        Assert.Equal(new[] { 75f, -24f, 7f, 0.5f, 30f, -165f }, Sinirlar());
        Oynat("call bas_btn_G 1", "frames 1");
        Assert.Equal(new[] { 555f, 0.1f, 360f, -360f }, Sinirlar()[2..]);
    }

    static float[] Sinirlar() => new[]
        { Kam.EF_EgimAcisi, Kam.EA_EgimAcisi, Kam.eF_Uzaklik, Kam.eA_Uzaklik, Kam.EF_DonmeAcisi, Kam.EA_DonmeAcisi };

    [Fact]
    public void Kesit_duvarlari_ve_ic_parcayi_acar_kapar()
    {
        Kur("Ana");
        // View 0 puts all eight walls on layer 8, shows Nesne_1 as well, and sets the section
        // camera's clip range from 27.8 to 34. View 1 undoes all three.
        Oynat("frames 1", "call bas_btn_G 0", "frames 1");
        Assert.True(Duvarlar(8));
        Assert.Equal("Nesne_0 Nesne_1 Nesne_2 Nesne_3", Gorunenler());
        Camera kesit = Bul<Camera>("_KameraKesit");
        Assert.Equal(27.8f, kesit.nearClipPlane, 3);
        Assert.Equal(34f, kesit.farClipPlane, 3);

        Oynat("call bas_btn_G 1", "frames 1");
        Assert.True(Duvarlar(0));
        Assert.Equal("Nesne_0 Nesne_2 Nesne_3", Gorunenler());
        Assert.Equal(0.3f, kesit.nearClipPlane);
    }

    [Fact]
    public void Olculu_plan_parcalari_gizler_ve_geri_doner()
    {
        Kur("Ana");
        // Automatic turning is stopped first so the rotation angle can be compared exactly. The
        // measured plan then shows only NesneOlcu and settles at distance 400, tilt 89 and
        // rotation -50.
        Oynat("frames 1", "call bas_btn_Dondur", "call bas_btn_Olcu", "frames 1");
        Assert.Equal("NesneOlcu", Gorunenler());
        Assert.Equal("_rsm_btn_Olcu_a", Resim("_btn_Olcu"));
        Oynat("frames 400");
        Assert.Equal(new[] { 400f, 89f, -50f }, new[] { Kam.Uzaklik, Kam.EgimAcisi, Kam.DonmeAcisi });

        // Leaving the plan brings back the same parts as zone 2, and the camera then returns to
        // 32, 0 and 0.
        Oynat("call bas_btn_Olcu", "frames 1");
        Assert.Equal("Nesne_0 Nesne_2 Nesne_3 Nesne_4", Gorunenler());
        Oynat("frames 400");
        Assert.Equal(new[] { 32f, 0f, 0f }, new[] { Kam.Uzaklik, Kam.EgimAcisi, Kam.DonmeAcisi });
    }

    [Fact]
    public void Gorunum_dugmesi_olculu_plandan_cikarir()
    {
        Kur("Ana");
        // Pressing view 2 during the plan ends it and sets the Olcu image to _p. The camera
        // settles at 32, not at the 350 that view 2 reaches on its own.
        Oynat("frames 1", "call bas_btn_Olcu", "frames 400", "call bas_btn_G 2", "frames 1");
        Assert.Equal("Nesne_0 Nesne_2 Nesne_3 Nesne_4", Gorunenler());
        Assert.Equal("_rsm_btn_Olcu_p", Resim("_btn_Olcu"));
        Oynat("frames 400");
        Assert.Equal(32f, Kam.Uzaklik);
    }

    [Fact]
    public void Bilgi_penceresi_secili_gorunumu_anlatir()
    {
        Kur("Ana");
        // The panel describes the selected view, here 1, in English. Choosing view 4 while it is
        // open updates the title and the image, and a second bas_Bilgi hides it.
        Oynat("frames 1", "call bas_Bilgi");
        Assert.Equal("Kaaba", Bul<UnityEngine.UI.Text>("txt_bilgi_baslik").text);
        Assert.Equal("Notlar_eng1", Resim("img_bilgi_icerik"));
        Assert.False(Bul<Animator>("pnl_bilgi").parameters["Sakla"]);
        Oynat("call bas_btn_G 4");
        Assert.Equal("Hacerul-Aswad", Bul<UnityEngine.UI.Text>("txt_bilgi_baslik").text);
        Assert.Equal("Notlar_eng4", Resim("img_bilgi_icerik"));
        Oynat("call bas_Bilgi");
        Assert.True(Bul<Animator>("pnl_bilgi").parameters["Sakla"]);
        Assert.Equal("_rsm_btn_Bilgi_p", Resim("_btn_Bilgi"));
    }

    [Fact]
    public void Bilgi_penceresi_turkcede_turkce_notlar()
    {
        // With LANG set to Turkish before loading, the same panel uses the Turkish title and
        // Notlar1.
        Environment.SetEnvironmentVariable("LANG", "tr_TR.UTF-8");
        Kur("Ana");
        Oynat("frames 1", "call bas_Bilgi");
        Assert.Equal("Kabe", Bul<UnityEngine.UI.Text>("txt_bilgi_baslik").text);
        Assert.Equal("Notlar1", Resim("img_bilgi_icerik"));
    }

    [Fact]
    public void Bilgi_acilinca_olculu_plan_biter_kapaninca_kesit_kapanir()
    {
        Kur("Ana");
        // Opening the info panel ends the measured plan. Closing it while view 0 shows the section
        // puts the walls back on layer 0 and hides Nesne_1.
        Oynat("frames 1", "call bas_btn_Olcu", "frames 1", "call bas_Bilgi", "frames 1");
        Assert.Equal("_rsm_btn_Olcu_p", Resim("_btn_Olcu"));
        Assert.DoesNotContain("NesneOlcu", Gorunenler());

        Oynat("frames 400", "call bas_btn_G 0", "frames 1");
        Assert.True(Duvarlar(8));
        Oynat("call bas_Bilgi", "frames 1");
        Assert.True(Duvarlar(0));
        Assert.DoesNotContain("Nesne_1", Gorunenler());
    }

    [Fact]
    public void Geri_dugmesi_ve_escape_ilk_sahneye_doner()
    {
        Kur("Ana");
        Oynat("frames 1", "call bas_btn_Geri");
        Assert.Equal("Sahne_1", Application.requestedLevel);
        // Kur runs again so that the escape check does not rest on the earlier button press.
        Kur("Ana");
        Oynat("frames 1", "key escape", "frames 1");
        Assert.Equal("Sahne_1", Application.requestedLevel);
    }

    [Fact]
    public void Menu_ingilizce_yazilar_ve_sahne_gecisleri()
    {
        Kur("Ana_Sahne2");
        Oynat("frames 1");
        Assert.Equal("Eng0", Resim("Yazi_0"));
        Assert.Equal("Eng2", Resim("Yazi_2"));
        string[] dugmeler = { "bas_Geri", "bas_Yardim", "bas_Vikipedi", "bas_Konum" };
        // The buttons lead to Sahne_1, 3, 4 and 5: i + 1, plus one more when i > 0, so i = 2 gives
        // Sahne_4.
        for (int i = 0; i < 4; i++)
        {
            Oynat("call " + dugmeler[i]);
            Assert.Equal("Sahne_" + (i + 1 + (i > 0 ? 1 : 0)), Application.requestedLevel);
        }
        // Escape still held from the help scene does not leave the menu; a new press does.
        Kur("Ana_Sahne3");
        Oynat("key escape", "frames 1");
        Kur("Ana_Sahne2");
        Oynat("frames 2");
        Assert.Null(Application.requestedLevel);
        // A key command with no name releases the held key.
        Oynat("key", "frames 1", "key escape", "frames 1");
        Assert.Equal("Sahne_1", Application.requestedLevel);
    }

    [Fact]
    public void Yardim_turkcede_kendi_yazilari_ve_geri()
    {
        Environment.SetEnvironmentVariable("LANG", "tr_TR.UTF-8");
        Kur("Ana_Sahne3");
        Oynat("frames 1", "call bas_Geri");
        // In Turkish the help scene keeps its Yazi_0 image instead of an Eng one, and both Geri
        // and escape lead to Sahne_2.
        Assert.Equal("Yazi_0", Resim("Yazi_0"));
        Assert.Equal("Sahne_2", Application.requestedLevel);
        Kur("Ana_Sahne3");
        Oynat("key escape", "frames 1");
        Assert.Equal("Sahne_2", Application.requestedLevel);
    }

    [Fact]
    public void Web_sayfasi_dile_gore_adresi_yukler_ve_gosterir()
    {
        // Both pages are built before Kur and passed in Turkish, English order. LANG picks which
        // one loads, shown with insets (90, 7, 5, 7) and no Error printed.
        string tr = Sayfa("tr"), en = Sayfa("en");
        Environment.SetEnvironmentVariable("LANG", "tr_TR.UTF-8");
        Kur("Ana_Sahne4", tr, en);
        Oynat("frames 1");
        UniWebView web = Bul<UniWebView>("WebView");
        Assert.Equal(tr, web.url);
        Assert.Equal("(90, 7, 5, 7)", web.insets.ToString());
        Assert.True(web.shown);
        Assert.DoesNotContain("Error", Cikti);

        Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
        Kur("Ana_Sahne4", tr, en);
        Oynat("frames 1", "call bas_Geri");
        Assert.Equal(en, Bul<UniWebView>("WebView").url);
        Assert.Equal("Sahne_2", Application.requestedLevel);
    }

    [Fact]
    public void Konum_sayfasi_tek_adresini_yukler()
    {
        string sayfa = Sayfa("konum");
        // The location scene takes a single address and shows it with the same insets. Escape
        // leads to Sahne_2.
        Kur("Ana_Sahne5", sayfa);
        Oynat("frames 1", "key escape", "frames 1");
        UniWebView web = Bul<UniWebView>("WebView");
        Assert.Equal(sayfa, web.url);
        Assert.Equal("(90, 7, 5, 7)", web.insets.ToString());
        Assert.True(web.shown);
        Assert.Equal("Sahne_2", Application.requestedLevel);
    }

    [Theory]
    [InlineData("Ana_Sahne4")]
    [InlineData("Ana_Sahne5")]
    [InlineData("webPerdesi")]
    public void Yuklenemeyen_sayfa_ve_sayfanin_mesaji_yazilir(string sahne)
    {
        foreach (string adres in new[] { "file:///yok/sayfa.html", "uniwebview://move?x=1" })
        {
            Kur(sahne, adres, adres);
            Oynat("frames 1");
            if (sahne == "webPerdesi")
                Oynat("call Olustur " + adres + " 0 0 0 0");
        }
        Assert.Contains("Error: Sayfa yüklenemedi: Could not find", Cikti);
        Assert.Contains("\nuniwebview://move?x=1\n", Cikti);
    }

    [Fact]
    public void Web_perdesi_adresi_kenarlarla_yukler_ve_yuklenince_gosterir()
    {
        string sayfa = Sayfa("perde");
        Kur("webPerdesi");
        Oynat("frames 1");
        // Olustur with no arguments loads the static _URL with insets (5, 129, 5, 5). With
        // arguments it takes the address and the four insets in the given order.
        webPerdesi._URL = sayfa;
        Oynat("call Olustur");
        UniWebView web = Bul<UniWebView>("WebView");
        Assert.Equal(sayfa, web.url);
        Assert.Equal("(5, 129, 5, 5)", web.insets.ToString());
        Assert.True(web.shown);

        string ikinci = Sayfa("ikinci");
        Kur("webPerdesi");
        Oynat("frames 1", "call Olustur " + ikinci + " 1 2 3 4");
        web = Bul<UniWebView>("WebView");
        Assert.Equal(ikinci, web.url);
        Assert.Equal("(1, 2, 3, 4)", web.insets.ToString());
        Assert.True(web.shown);
    }

    [Fact]
    public void Kup_yalniz_hedefe_carpinca_uyari_gosterir()
    {
        Kur("UniWebViewCube");
        // Sixty frames make one second. Hitting Duvar prints nothing, the first Target hit reports
        // 1 second and True, and the next, 30 frames later, reports 1.5 seconds and False.
        Oynat("frames 60", "collide Duvar");
        Assert.Equal("", Cikti);
        Oynat("collide Target", "frames 30", "collide Target");
        Assert.Equal("Alert: you hit the target in 1 seconds; first hit: True\n"
            + "Alert: you hit the target in 1.5 seconds; first hit: False\n", Cikti);
    }
}
