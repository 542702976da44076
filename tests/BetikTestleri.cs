/*
 * Checks the camera, fade and helper code by loading a scene with Kur, feeding frames, touches and
 * calls through Oynat, and then reading fields through Kam and Bul. The pure helper tests call
 * static methods directly and load no scene.
 */
using UnityEngine;
using System.Linq;
using Xunit;

// KameraTavaf's own calls, Nesne's fade and the helpers, and the rules of KameraTavaf, Nesne,
// Metotlar and Ardiye.
public class BetikTestleri : SahneTesti
{
    [Fact]
    public void Kamera_degerleri_saklanir_geri_yuklenir_ve_kendiligindan_egilir()
    {
        Kur("Ana");
        // sor_KameraDegerleri takes a snapshot before the drag tilts the camera, and
        // gir_KameraDegerleri later restores it, giving tilt 0 and distance 32.
        Oynat("frames 1", "call Kamera.sor_KameraDegerleri", "touch 500 500 0 -30", "frames 5");
        Assert.NotEqual(0f, Kam.EgimAcisi);
        Oynat("call Kamera.gir_KameraDegerleri");
        Assert.Equal(0f, Kam.EgimAcisi);
        Assert.Equal(32f, Kam.Uzaklik);

        // The bare touch lifts the finger left over from the drag. After 20 frames of oynat_Egim
        // the tilt is part way to 30, and after 40 it sits on 30 with sor_OtoHareket false.
        Oynat("touch", "call Kamera.oynat_Egim 30 60", "frames 20");
        Assert.True(Kam.EgimAcisi > 15 && Kam.EgimAcisi < 30);
        Oynat("frames 20");
        Assert.Equal(30f, Kam.EgimAcisi);
        Assert.False(Kam.sor_OtoHareket);
    }

    [Fact]
    public void Nesne_etiketindeki_her_seyi_soldurur_ve_sifirda_gizler()
    {
        Kur("Ana");
        Oynat("frames 1");
        GameObject ikinci = new GameObject("ikinci") { tag = "Nesne_0" };
        ikinci.AddComponent<Renderer>();

        // Two objects now share the Nesne_0 tag. One Yenile leaves the second one at a third of
        // full alpha and still shown, and the next Yenile reaches zero and disables both
        // renderers.
        Oynat("call Nesne_0.oynat_AlfaGecis 0 40", "call Nesne_0.Yenile");
        Assert.Equal(1 / 3f, ikinci.GetComponent<Renderer>().materials[0].color.a, 3);
        Assert.True(ikinci.GetComponent<Renderer>().enabled);
        Oynat("call Nesne_0.Yenile");
        Assert.False(Bul<Renderer>("Nesne_0").enabled);
        Assert.False(ikinci.GetComponent<Renderer>().enabled);
        Assert.False(Bul<Nesne>("Nesne_0").Gorunurluk);

        // ayr_Alfa sets the alpha at once and turns the renderer back on, while Gizle and Goster
        // only switch it off and on.
        Oynat("call Nesne_0.ayr_Alfa 0.25");
        Assert.True(ikinci.GetComponent<Renderer>().enabled);
        Assert.Equal(0.25f, ikinci.GetComponent<Renderer>().materials[0].color.a);
        Oynat("call Nesne_0.Gizle");
        Assert.False(ikinci.GetComponent<Renderer>().enabled);
        Oynat("call Nesne_0.Goster");
        Assert.True(ikinci.GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void Yardimcilar_ekrana_ve_alana_gore_hesaplar()
    {
        Kur("Ana");
        Oynat("screen 1000 2000");
        // On a 1000 by 2000 screen, true divides by the width (250 / 1000) and false by the height
        // (500 / 2000), so both give 0.25.
        Assert.Equal(0.25f, Ardiye.hsp_Piksel_EkranOran(true, 250));
        Assert.Equal(0.25f, Ardiye.hsp_Piksel_EkranOran(false, 500));
        Assert.Equal(2000, UniWebViewHelper.screenHeight);
        Assert.Equal(1000, UniWebViewHelper.screenWidth);
        // Indices 0, 1 and 2 give -89, -7 and 1, and 3 and 9 both give 0.
        Assert.Equal(new[] { -89f, -7f, 1f, 0f, 0f }, new[] { 0, 1, 2, 3, 9 }.Select(Metotlar.bul_eA_EgimAcisi));
    }

    [Fact]
    public void Yonler_ayni_ters_ve_dik()
    {
        // The second vectors differ only in the sign of x: positive gives 1, negative gives 0 and
        // zero gives -1.
        Assert.Equal(1, Metotlar.sor_Yonleri(new Vector3(1, 0, 0), new Vector3(1, 1, 0)));
        Assert.Equal(0, Metotlar.sor_Yonleri(new Vector3(1, 0, 0), new Vector3(-1, 1, 0)));
        Assert.Equal(-1, Metotlar.sor_Yonleri(new Vector3(1, 0, 0), new Vector3(0, 1, 0)));
    }

    [Fact]
    public void Tavaf_alani_sinirda_ust_banda_gecer()
    {
        // A value equal to a bound falls in the band above it, so 10 gives 1 and 100 gives 2.
        Assert.Equal(0, Metotlar.bul_TavafAlani(9.99f, 10, 100));
        Assert.Equal(1, Metotlar.bul_TavafAlani(10, 10, 100));
        Assert.Equal(1, Metotlar.bul_TavafAlani(99.99f, 10, 100));
        Assert.Equal(2, Metotlar.bul_TavafAlani(100, 10, 100));
    }

    [Fact]
    public void Kalan_bolunenin_isaretini_tasir()
    {
        // Like C#'s % operator, the result keeps the sign of the dividend: 370 gives 10 and -370
        // gives -10.
        Assert.Equal(10f, Ardiye.hsp_Kalan(370, 360));
        Assert.Equal(-10f, Ardiye.hsp_Kalan(-370, 360));
    }

    [Fact]
    public void Bilgi_basligi_iki_dilde_ve_disindaki_secimde_kabe()
    {
        Assert.Equal("Kabe'nin İçi", Ardiye.yaz_BilgiBaslik(0, true));
        Assert.Equal("Inside of Kaaba", Ardiye.yaz_BilgiBaslik(0, false));
        Assert.Equal("Hacerü-l'esved", Ardiye.yaz_BilgiBaslik(4, true));
        Assert.Equal("Hacerul-Aswad", Ardiye.yaz_BilgiBaslik(4, false));
        // Indices without a title of their own, such as 7 and -1, fall back to the Kaaba title.
        Assert.Equal("Kabe", Ardiye.yaz_BilgiBaslik(7, true));
        Assert.Equal("Kaaba", Ardiye.yaz_BilgiBaslik(-1, false));
    }

    [Fact]
    public void Halay_yorumundaki_ornegi_verir()
    {
        Kur("Ana");
        Oynat("screen 600 1000");
        float satir = 0;
        // On a 600 by 1000 screen the call writes 0.1 into the ref row and returns 0.35.
        Assert.Equal(0.35f, Ardiye.hsp_Halay(ref satir, 1, 3, 100), 4);
        Assert.Equal(0.1f, satir, 4);
    }

    [Fact]
    public void Kamera_sinirlarda_durur_ve_donme_360_ta_sarar()
    {
        Kur("Ana");
        // Large drags stop the tilt at 89 going up and at -7 going down, where -7 is the starting
        // zone's lowest tilt.
        Oynat("frames 1", "touch 500 500 0 -200");
        Kam.Yenile();
        Assert.Equal(89f, Kam.EgimAcisi);
        Oynat("touch 500 500 0 200");
        Kam.Yenile();
        Assert.Equal(-7f, Kam.EgimAcisi);

        // Turning 20 from 350 wraps the angle to 10. Lowering EF_DonmeAcisi to 5 then pulls the
        // angle down to 5 on the next Yenile.
        Kam.DonmeAcisi = 350;
        Oynat("touch 500 500 20 0");
        Kam.Yenile();
        Assert.Equal(10f, Kam.DonmeAcisi, 3);
        Kam.EF_DonmeAcisi = 5;
        Kam.Yenile();
        Assert.Equal(5f, Kam.DonmeAcisi);
    }

    [Fact]
    public void Kendiliginden_donme_yalniz_parmak_dondurmezken()
    {
        Kur("Ana");
        Oynat("frames 1");
        float once = Kam.DonmeAcisi;
        // Each Yenile with no turning finger subtracts 7/60 of a degree.
        Kam.Yenile();
        Assert.Equal(once - 7f / 60, Kam.DonmeAcisi, 4);

        // A horizontal drag of 6 adds exactly 6, and no automatic step is taken in that frame.
        Oynat("touch 500 500 6 0");
        once = Kam.DonmeAcisi;
        Kam.Yenile();
        Assert.Equal(once + 6, Kam.DonmeAcisi, 4);

        // With the second flag false, the finger that is still held no longer turns the camera, so
        // the automatic step comes back.
        Kam.ayr_Izinler(true, false, true, true, true);
        once = Kam.DonmeAcisi;
        Kam.Yenile();
        Assert.Equal(once - 7f / 60, Kam.DonmeAcisi, 4);
    }

    [Fact]
    public void Iki_parmak_acilinca_yaklasir_kapaninca_uzaklasir_birlikte_kayinca_kaydirir()
    {
        Kur("Ana");
        // Fingers at x 400 and 600 moving apart bring the camera inside 32, and fingers at 300 and
        // 700 moving together push it back out.
        Oynat("frames 1", "touch 400 900 -20 0 600 900 20 0");
        Kam.Yenile();
        Assert.True(Kam.Uzaklik < 32);
        Oynat("touch 300 900 20 0 700 900 -20 0");
        float once = Kam.Uzaklik;
        Kam.Yenile();
        Assert.True(Kam.Uzaklik > once);

        // Pan: the pivot moves and the distance stays; it stops when the fingers lift.
        Kam.ayr_Izinler(true, true, true, true, true);
        Oynat("touch 300 900 10 0 700 900 10 0");
        once = Kam.Uzaklik;
        Kam.Yenile();
        Assert.Equal(once, Kam.Uzaklik);
        Vector3 kayik = Kam.KamHedef;
        Assert.True(Vector3.Distance(kayik, new Vector3(0, 0, 0)) > 1);
        Oynat("touch");
        Kam.Yenile();
        Assert.Equal(kayik, Kam.KamHedef);

        // A pan step that would leave eF_XZK_U around the origin is refused whole.
        Kam.eF_XZK_U = 2;
        Oynat("touch 300 900 10 0 700 900 10 0");
        Kam.Yenile();
        Assert.Equal(kayik, Kam.KamHedef);
    }
}
