// Stand-in for the UniWebView plug-in's web view (the plug-in is not on these machines): the
// members the scripts call. Load really fetches the page (http, https or file); nothing is drawn.
using System;
using System.IO;
using System.Net.Http;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    static readonly HttpClient istemci = new HttpClient();

    public string url;
    public UniWebViewEdgeInsets insets;
    public bool shown;

    public event Action<UniWebView, bool, string> OnLoadComplete;
    public event Action<UniWebView, UniWebViewMessage> OnReceivedMessage;
    public event Action<UniWebView, string> OnEvalJavaScriptFinished;

    // A uniwebview:// address is a message from the page, not a page to load.
    public void Load()
    {
        Console.WriteLine("UniWebView Load " + url + "; insets " + insets);
        if (url != null && url.StartsWith("uniwebview://"))
        {
            OnReceivedMessage?.Invoke(this, new UniWebViewMessage(url));
            return;
        }
        try
        {
            Uri adres = new Uri(url);
            if (adres.IsFile)
                File.ReadAllText(adres.LocalPath);
            else
                istemci.GetStringAsync(adres).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            OnLoadComplete?.Invoke(this, false, e.Message);
            return;
        }
        OnLoadComplete?.Invoke(this, true, null);
    }

    public void Show()
    {
        shown = true;
        Console.WriteLine("UniWebView Show " + url + "; insets " + insets);
    }
}

public class UniWebViewEdgeInsets
{
    public int top, left, bottom, right;

    public UniWebViewEdgeInsets(int top, int left, int bottom, int right)
    {
        this.top = top; this.left = left; this.bottom = bottom; this.right = right;
    }

    public override string ToString() => "(" + top + ", " + left + ", " + bottom + ", " + right + ")";
}

// A message from the page: uniwebview://PATH?ARGS
public class UniWebViewMessage
{
    public string rawMessage;
    public string path;

    public UniWebViewMessage(string raw)
    {
        rawMessage = raw;
        path = raw.Substring("uniwebview://".Length).Split('?')[0];
    }
}
