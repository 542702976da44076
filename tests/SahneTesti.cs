using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs a scene of the start program and reads its objects and what it printed.
public abstract class SahneTesti : IDisposable
{
    readonly StringWriter cikti = new StringWriter();
    readonly TextWriter eskiCikti = Console.Out;
    Motor motor;

    protected SahneTesti()
    {
        Console.SetOut(cikti);
        Environment.SetEnvironmentVariable("LANG", "C.UTF-8");
        Input.heldKey = Input.heldBefore = null;
    }

    public void Dispose() => Console.SetOut(eskiCikti);

    protected string Cikti => cikti.ToString();

    protected void Kur(string sahne, params string[] adresler) => motor = Motor.Kur(sahne, adresler);

    protected void Oynat(params string[] komutlar)
    {
        foreach (string komut in komutlar)
            motor.Calistir(komut);
    }

    protected static T Bul<T>(string ad) => GameObject.Find(ad).GetComponent<T>();

    protected static KameraTavaf Kam => Bul<KameraTavaf>("Kamera");

    protected static string Resim(string ad) => Bul<Image>(ad).sprite.name;

    // The names of the scene's parts whose renderer is on.
    protected static string Gorunenler() => string.Join(" ", GameObject.All
        .Where(o => o.GetComponent<Nesne>() != null && o.GetComponent<Renderer>().enabled).Select(o => o.name));

    protected static string Sayfa(string icerik)
    {
        string yol = Path.GetTempFileName();
        File.WriteAllText(yol, icerik);
        return new Uri(yol).AbsoluteUri;
    }
}
