// Plays the engine's part for one scene: frames that call Start and Update, touches, keys, button
// presses, collisions, and a print of the scene's state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class Motor
{
    /// <summary>
    /// Public and non-public instance members, so Mesaj also reaches private Start, Update and
    /// OnCollisionEnter methods on a behaviour.
    /// </summary>
    const BindingFlags Hepsi = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// The scene's script from Sahneler.Kur; a call name with no dot goes to it.
    /// </summary>
    MonoBehaviour betik;
    /// <summary>
    /// Set by the first Kare, so Start is sent in one frame only.
    /// </summary>
    bool basladi;
    /// <summary>
    /// What the last non-void call returned, null included; Oku passes it to parameters that take
    /// no words from the line.
    /// </summary>
    object sonDeger;

    // Clears the previous scene and the engine's state but the keys held, as a level load does, then
    // builds the named one (null if unknown).
    public static Motor Kur(string sahne, params string[] adresler)
    {
        GameObject.ClearScene();
        Input.touches = new Touch[0];
        Time.time = 0;
        // Every frame advances by this fixed step, so "frames 60" moves Time.time from 0 to about
        // 1.
        Time.deltaTime = 1f / 60;
        Screen.width = 1080;
        Screen.height = 1920;
        // Cleared so that Goster prints a level line only for a LoadLevel made in this scene.
        Application.requestedLevel = null;
        MonoBehaviour betik = Sahneler.Kur(sahne, adresler);
        // An unknown scene gives null here, and Program then prints its usage.
        return betik == null ? null : new Motor { betik = betik };
    }

    /// <summary>
    /// Runs one command line: the first word picks the command and the rest are its arguments.
    /// Missing or malformed arguments throw, and Program reports that and reads the next line.
    /// </summary>
    public void Calistir(string satir)
    {
        // Empty entries are dropped, so repeated spaces make no empty arguments; blank lines and
        // lines starting with # do nothing.
        string[] s = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (s.Length == 0 || s[0].StartsWith("#"))
            return;
        switch (s[0])
        {
            case "screen":
                Screen.width = int.Parse(s[1]);
                Screen.height = int.Parse(s[2]);
                break;
            case "frames":
                // "frames N" runs N frames; zero or a negative N runs none.
                for (int i = int.Parse(s[1]); i > 0; i--)
                    Kare();
                break;
            case "touch":
                // Words after "touch" are read in fours as x y dx dy, one finger each; leftovers
                // are ignored, and a bare "touch" lifts all fingers. "touch 100 200 5 0" puts one
                // finger at (100, 200) moving 5 right each frame.
                Input.touches = Enumerable.Range(0, (s.Length - 1) / 4).Select(i => new Touch
                {
                    position = new Vector2(Sayi(s[4 * i + 1]), Sayi(s[4 * i + 2])),
                    deltaPosition = new Vector2(Sayi(s[4 * i + 3]), Sayi(s[4 * i + 4]))
                }).ToArray();
                break;
            case "key":
                // "key" with no name releases the held key.
                Input.heldKey = s.Length > 1 ? s[1] : null;
                break;
            case "call":
                Cagir(s[1], s.Skip(2).ToArray());
                break;
            case "collide":
                // A name with no object creates one, which then stays in the scene and shows in
                // later prints. The collision goes to every behaviour in the scene, not only those
                // on one object.
                Collision carpisma = new Collision(GameObject.Find(s[1]) ?? new GameObject(s[1]));
                foreach (MonoBehaviour d in Davranislar())
                    Mesaj(d, "OnCollisionEnter", carpisma);
                break;
            case "show":
                Console.Write(Goster());
                break;
            default:
                throw new ArgumentException("unknown command " + s[0]);
        }
    }

    // One frame of 1/60 s: Start on every behaviour the first time, then Update; fingers move on.
    void Kare()
    {
        // The list is taken once per frame: behaviours added during a frame get Update from the
        // next frame, and those added after the first frame never get Start.
        List<MonoBehaviour> davranislar = Davranislar();
        if (!basladi)
        {
            basladi = true;
            // All Start calls come before any Update in the first frame.
            davranislar.ForEach(d => Mesaj(d, "Start"));
        }
        davranislar.ForEach(d => Mesaj(d, "Update"));
        // Fingers move after Update, so Update sees the position as set; (100, 200) with delta (5,
        // 0) reads (105, 200) in the next frame.
        for (int i = 0; i < Input.touches.Length; i++)
            Input.touches[i].position += Input.touches[i].deltaPosition;
        // Recorded after Update, so GetKeyDown is true only in the first frame after a "key"
        // command.
        Input.heldBefore = Input.heldKey;
        // Advanced at the end, so Update in the first frame sees Time.time 0.
        Time.time += Time.deltaTime;
    }

    /// <summary>
    /// Objects in scene order, and each object's behaviours in the order they were added.
    /// </summary>
    static List<MonoBehaviour> Davranislar() =>
        GameObject.All.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList();

    /// <summary>
    /// A behaviour without the method is skipped; an exception thrown inside comes wrapped by
    /// Invoke, which is why Program prints the inner exception.
    /// </summary>
    static void Mesaj(MonoBehaviour d, string ad, params object[] arg) =>
        d.GetType().GetMethod(ad, Hepsi)?.Invoke(d, arg);

    // A public method of the scene's script or of a behaviour on the named object; a parameter of
    // another type than those read from the line takes the value the last call returned.
    void Cagir(string ad, string[] arg)
    {
        // "Obj.Method" looks on the behaviours of the object named Obj; a name with no dot looks
        // only on betik.
        string[] parca = ad.Split('.');
        IEnumerable<MonoBehaviour> davranislar = parca.Length == 1 ? new[] { betik }
            : (GameObject.Find(parca[0]) ?? throw new ArgumentException("no object " + parca[0])).GetComponents<MonoBehaviour>();
        foreach (MonoBehaviour d in davranislar)
        {
            // A method matches by name and by how many words its parameters take (see Boy): one
            // taking UniWebViewEdgeInsets and bool needs 5 words. The first matching overload on
            // the first behaviour that has one is used.
            MethodInfo yontem = d.GetType().GetMethods().FirstOrDefault(m =>
                m.Name == parca[^1] && m.GetParameters().Sum(p => Boy(p.ParameterType)) == arg.Length);
            if (yontem == null)
                continue;
            int i = 0;
            // i is shared by ref, so the parameters take their words from the line in order.
            object[] degerler = yontem.GetParameters().Select(p => Oku(p.ParameterType, arg, ref i)).ToArray();
            object sonuc = yontem.Invoke(d, degerler);
            if (yontem.ReturnType != typeof(void))
            {
                sonDeger = sonuc;
                // Values, strings and null print as Deger does; any other object prints as its
                // type name with its public fields.
                Console.WriteLine(sonuc is ValueType || sonuc is string || sonuc == null ? Deger(sonuc)
                    : sonuc.GetType().Name + " {" + Alanlar(sonuc) + "}");
            }
            return;
        }
        throw new ArgumentException("no method " + ad + " taking " + arg.Length + " arguments");
    }

    /// <summary>
    /// How many words a parameter takes from the line: 4 for insets, 1 for int, float, bool or
    /// string, 0 for any other type.
    /// </summary>
    static int Boy(Type t) =>
        t == typeof(UniWebViewEdgeInsets) ? 4 : t == typeof(int) || t == typeof(float) || t == typeof(bool) || t == typeof(string) ? 1 : 0;

    object Oku(Type t, string[] arg, ref int i)
    {
        if (t == typeof(UniWebViewEdgeInsets))
        {
            i += 4;
            return new UniWebViewEdgeInsets(int.Parse(arg[i - 4]), int.Parse(arg[i - 3]), int.Parse(arg[i - 2]), int.Parse(arg[i - 1]));
        }
        // Parsed with the invariant culture, so "1.5" reads as a float and "true" as a bool
        // whatever LANG is.
        return Boy(t) == 1 ? Convert.ChangeType(arg[i++], t, CultureInfo.InvariantCulture) : sonDeger;
    }

    /// <summary>
    /// Invariant culture, so the decimal point is always "." whatever LANG is.
    /// </summary>
    static float Sayi(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    // Each object on one line: its state, then its behaviours' public fields; last the level asked for.
    public static string Goster()
    {
        StringBuilder sb = new StringBuilder();
        foreach (GameObject o in GameObject.All)
        {
            List<string> p = new List<string> { o.name };
            // The tag is printed only when set and the layer only when nonzero, which keeps plain
            // objects short.
            if (o.tag != null)
                p.Add("tag=" + o.tag);
            if (o.layer != 0)
                p.Add("layer=" + o.layer);
            Renderer r = o.GetComponent<Renderer>();
            if (r != null)
                p.Add("renderer " + (r.enabled ? "on" : "off") + " a=" + Deger(r.materials[0].color.a));
            Image im = o.GetComponent<Image>();
            if (im != null)
                p.Add("sprite=" + Deger(im.sprite));
            Text t = o.GetComponent<Text>();
            if (t != null)
                p.Add("text=\"" + t.text + "\"");
            Animator an = o.GetComponent<Animator>();
            if (an != null)
                p.Add("animator {" + string.Join(" ", an.parameters.Select(kv => kv.Key + "=" + kv.Value)) + "}");
            Camera k = o.GetComponent<Camera>();
            if (k != null)
                p.Add("clip=" + Deger(k.nearClipPlane) + ".." + Deger(k.farClipPlane));
            // Position is printed for every object, after its components and before its
            // behaviours.
            p.Add("pos=" + o.transform.position);
            foreach (MonoBehaviour d in o.GetComponents<MonoBehaviour>())
                p.Add(d.GetType().Name + " {" + Alanlar(d) + "}");
            sb.AppendLine(string.Join(" ", p));
        }
        if (Application.requestedLevel != null)
            sb.AppendLine("level " + Application.requestedLevel);
        return sb.ToString();
    }

    static string Alanlar(object o) => string.Join(" ",
        o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Where(f => f.DeclaringType != typeof(Component))
            .Select(f => f.Name + "=" + Deger(f.GetValue(o))));

    static string Deger(object v)
    {
        switch (v)
        {
            case null: return "-";
            // Up to three decimals with trailing zeros dropped: 0.1f prints 0.1 and 1/3f prints
            // 0.333. Arrays print their items the same way, e.g. [a0, a1].
            case float f: return f.ToString("0.###", CultureInfo.InvariantCulture);
            case GameObject g: return g.name;
            case Component c: return c.gameObject.name;
            case Sprite s: return s.name;
            case string s: return s;
            case Array a: return "[" + string.Join(", ", a.Cast<object>().Select(Deger)) + "]";
            default: return v.ToString();
        }
    }
}
