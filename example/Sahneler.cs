// Builds each scene's objects and inspector values, with blank placeholder art (sprites with a name
// only), since Unity's scenes are not written here.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Sahneler
{
    /// <summary>
    /// The names Kur accepts, listed by Program in its usage text; they must match the cases of the
    /// switch below.
    /// </summary>
    public static readonly string[] Adlar =
        { "Ana", "Ana_Sahne2", "Ana_Sahne3", "Ana_Sahne4", "Ana_Sahne5", "webPerdesi", "UniWebViewCube" };

    // Returns the scene's script, or null for an unknown scene.
    public static MonoBehaviour Kur(string sahne, string[] adresler)
    {
        switch (sahne)
        {
            case "Ana": return AnaSahne();
            case "Ana_Sahne2": return Sayfa<Ana_Sahne2>();
            case "Ana_Sahne3": return Sayfa<Ana_Sahne3>();
            case "Ana_Sahne4":
                // The page gets a web view object tagged webKabe, built before the page script.
                Web("webKabe");
                Ana_Sahne4 sahne4 = Sayfa<Ana_Sahne4>();
                // Ana_Sahne4 takes every address given, Ana_Sahne5 only the first, or null when
                // none is given.
                sahne4.Adres = adresler;
                return sahne4;
            case "Ana_Sahne5":
                Web("webKabe");
                Ana_Sahne5 sahne5 = Sayfa<Ana_Sahne5>();
                sahne5.Adres = adresler.FirstOrDefault();
                return sahne5;
            case "webPerdesi":
                Web("webSmartCAB");
                return new GameObject("webPerdesi").AddComponent<webPerdesi>();
            case "UniWebViewCube":
                UniWebViewCube kup = new GameObject("Cube").AddComponent<UniWebViewCube>();
                kup.webViewDemo = new GameObject("WebViewDemo").AddComponent<UniWebDemo>();
                // A plain object found only by its name.
                new GameObject("Target");
                return kup;
        }
        return null;
    }

    static Ana AnaSahne()
    {
        GameObject hedef = new GameObject("Hedef");
        KameraTavaf kamera = new GameObject("Kamera").AddComponent<KameraTavaf>();
        kamera.Hedef = hedef;
        kamera.Uzaklik = 32;
        // The limits Ana.ayr_Kameralar sets for target 0.
        kamera.EF_EgimAcisi = 89;
        kamera.EA_EgimAcisi = -7;
        kamera.eF_Uzaklik = 555;
        kamera.eA_Uzaklik = 0.1f;
        kamera.EF_DonmeAcisi = 360;
        kamera.EA_DonmeAcisi = -360;
        kamera.XZK_faal = true;

        Ana ana = new GameObject("Ana").AddComponent<Ana>();
        ana.uz_0 = 10;
        ana.uz_1 = 100;
        // Five parts, Nesne_0 to Nesne_4, each tagged with its own name.
        ana.Nesneler = Enumerable.Range(0, 5).Select(i => Parca("Nesne_" + i)).ToArray();
        ana.NesneOlcu = Parca("NesneOlcu");
        foreach (string ad in new[] { "pnl_Alt", "pnl_Sag", "pnl_Sol", "btn_bilgi", "pnl_bilgi" })
        {
            // These Animators start with no parameters, so Goster prints empty braces for them
            // until SetBool is called.
            new GameObject(ad).AddComponent<Animator>();
        }
        GameObject icerik = new GameObject("img_bilgi_icerik");
        icerik.AddComponent<RectTransform>();
        icerik.AddComponent<Image>();
        new GameObject("txt_bilgi_baslik").AddComponent<Text>();
        // Eight plain objects, Duvar_1 to Duvar_8.
        for (int a = 1; a < 9; a++)
        {
            new GameObject("Duvar_" + a);
        }
        // Sprite and Button fields get five items per array here.
        Doldur(ana, 5);
        // Three targets, at (0, 0, 0), (6, 0, -4) and (-3, 1, 5).
        ana.KameraHedefler = new[] { Yer("KameraHedef_0", 0, 0, 0), Yer("KameraHedef_1", 6, 0, -4), Yer("KameraHedef_2", -3, 1, 5) };
        ana._KameraKesit = new GameObject("_KameraKesit").AddComponent<Camera>();
        return ana;
    }

    // A menu or page scene: its script and its texts, whose Turkish sprites are the defaults.
    static T Sayfa<T>() where T : MonoBehaviour, new()
    {
        // The script's object is named after its type, for example "Ana_Sahne2".
        T betik = new GameObject(typeof(T).Name).AddComponent<T>();
        GameObject[] yazilar = Enumerable.Range(0, 3).Select(i =>
        {
            GameObject yazi = new GameObject("Yazi_" + i);
            yazi.AddComponent<Image>().sprite = new Sprite { name = "Yazi_" + i };
            return yazi;
        }).ToArray();
        // Each type passed here needs a public field Yazilar that takes a GameObject array;
        // otherwise GetField gives null and SetValue throws.
        typeof(T).GetField("Yazilar").SetValue(betik, yazilar);
        Doldur(betik, 3);
        return betik;
    }

    // A scene part: tagged with its own name, with a renderer and a Nesne acting on that tag.
    static GameObject Parca(string ad)
    {
        GameObject parca = new GameObject(ad) { tag = ad };
        parca.AddComponent<Renderer>();
        // _Nesne points back at the part's own object.
        parca.AddComponent<Nesne>()._Nesne = parca;
        return parca;
    }

    static GameObject Yer(string ad, float x, float y, float z)
    {
        GameObject yer = new GameObject(ad);
        yer.transform.position = new Vector3(x, y, z);
        return yer;
    }

    static void Web(string etiket)
    {
        new GameObject("WebView") { tag = etiket }.AddComponent<UniWebView>();
    }

    // Fills the script's public sprite and button fields, arrays with n each, named after the field.
    static void Doldur(MonoBehaviour betik, int n)
    {
        // Public fields only; fields of other types are left as they are. With n = 3, a Button[]
        // field named btn gets buttons btn0, btn1 and btn2, each on its own new object.
        foreach (var alan in betik.GetType().GetFields())
        {
            if (alan.FieldType == typeof(Sprite))
                alan.SetValue(betik, new Sprite { name = alan.Name });
            else if (alan.FieldType == typeof(Sprite[]))
                alan.SetValue(betik, Enumerable.Range(0, n).Select(i => new Sprite { name = alan.Name + i }).ToArray());
            else if (alan.FieldType == typeof(Button))
                alan.SetValue(betik, Dugme(alan.Name));
            else if (alan.FieldType == typeof(Button[]))
                alan.SetValue(betik, Enumerable.Range(0, n).Select(i => Dugme(alan.Name + i)).ToArray());
        }
    }

    static Button Dugme(string ad)
    {
        GameObject dugme = new GameObject(ad);
        // The Image is added first, so Button.image finds it on the same object.
        dugme.AddComponent<Image>();
        return dugme.AddComponent<Button>();
    }
}
