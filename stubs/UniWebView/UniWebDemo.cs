// Stand-in for the UniWebView plug-in's demo script (the plug-in is not on these machines): the
// one member UniWebViewCube calls. The alert is printed, not drawn.
using System;
using System.Globalization;
using UnityEngine;

public class UniWebDemo : MonoBehaviour
{
    public void ShowAlertInWebview(float time, bool first)
    {
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
            "Alert: you hit the target in {0:0.##} seconds; first hit: {1}", time, first));
    }
}
