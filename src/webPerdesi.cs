/*
 * Opens a web page in the UniWebView found by tag, with URL and edge insets kept in static fields
 * shared by all instances. Start sets the defaults, and the two-argument Olustur overwrites them
 * before loading. The page is shown only when loading succeeds; received messages and script
 * results are logged.
 */
using UnityEngine;

public class webPerdesi : MonoBehaviour
{
    private UniWebView _webView;
    private bool Olustu = false;
    public static int kon_Yukari;
    public static int kon_Sol;
    public static int kon_Asagi;
    public static int kon_sag;
    public static string _URL = string.Empty;

    void Start()
    {
        _URL = "http://www.google.com";
        kon_Yukari = 5;
        // Left inset is 12% of screen width, e.g. 129 px on a 1080-wide screen.
        kon_Sol = (int)(Screen.width * 0.12f);
        kon_Asagi = 5;
        kon_sag = 5;
    }

    void Update()
    {
    }

    public void Olustur()
    {
        // Needs an object tagged webSmartCAB carrying a UniWebView; the three handlers are
        // attached on every call.
        _webView = GameObject.FindWithTag("webSmartCAB").gameObject.GetComponent<UniWebView>();

        _webView.OnLoadComplete += OnLoadComplete_SmartCAB;
        _webView.OnReceivedMessage += OnReceivedMessage_SmartCAB;
        _webView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished_SmartCAB;

        _webView.url = _URL;
        _webView.insets = new UniWebViewEdgeInsets(kon_Yukari,kon_Sol,kon_Asagi,kon_sag);

        _webView.Load();
    }
    /// <summary>
    /// The given insets stay in the statics, so later calls to the plain Olustur reuse them.
    /// </summary>
    public void Olustur(string url, UniWebViewEdgeInsets ebad)
    {
        _URL = url;
        kon_Yukari = ebad.top;
        kon_Sol = ebad.left;
        kon_Asagi = ebad.bottom;
        kon_sag = ebad.right;
        Olustur();
    }

    void OnLoadComplete_SmartCAB(UniWebView webView, bool success, string errorMessage)
    {
        if (success)
        {
            // The view stays hidden when loading fails; only the error is logged.
            webView.Show();
        }
        else
        {
            Debug.LogError("Sayfa yüklenemedi: " + errorMessage);
        }
    }

    void OnReceivedMessage_SmartCAB(UniWebView webView, UniWebViewMessage message)
    {
        Debug.Log(message.rawMessage);
        if (string.Equals(message.path, "move"))
        {
        }
    }

    void OnEvalJavaScriptFinished_SmartCAB(UniWebView webView, string result)
    {
        Debug.Log("js result: " + result);
    }
}
