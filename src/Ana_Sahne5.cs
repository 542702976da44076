/*
 * Shows a single web page in the scene. Start swaps the image texts to the Eng sprites when the
 * language is not Turkish, finds the UniWebView on the object tagged webKabe, hooks its events and
 * loads Adres with fixed insets. The address is the same for every language; back and escape
 * return to Sahne_2.
 */
using UnityEngine;

public class Ana_Sahne5 : MonoBehaviour {

    SystemLanguage Dil;
    bool Turkce;
    public GameObject[] Yazilar;
    public Sprite[] Eng;

    UniWebView _webView;
    public string Adres;

    // Use this for initialization
    void Start()
    {
        Dil = Application.systemLanguage;
        if (Dil == SystemLanguage.Turkish)
        {
            Turkce = true;
        }
        else
        {
            Turkce = false;
        }

        ayr_Dil();



        _webView = GameObject.FindWithTag("webKabe").gameObject.GetComponent<UniWebView>();
        _webView.OnLoadComplete += OnLoadComplete_NorraRen;
        _webView.OnReceivedMessage += OnReceivedMessage_NorraRen;
        _webView.OnEvalJavaScriptFinished += OnEvalJavaScriptFinished_NorraRen;
        _webView.url = Adres;
        // These are the same insets that Ana_Sahne4 uses.
        _webView.insets = new UniWebViewEdgeInsets(90, 7, 5, 7);

        _webView.Load();
        _webView.Show();

    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKey("escape"))
        {
            Application.LoadLevel("Sahne_2");
        }
    }

    void ayr_Dil()
    {
        if (!Turkce)
        {
            for (int a = 0; a < Yazilar.Length; a++)
            {
                Yazilar[a].GetComponent<UnityEngine.UI.Image>().sprite = Eng[a];
            }
        }
    }

    public void bas_Geri()
    {
        Application.LoadLevel("Sahne_2");
    }

    /// <summary>
    /// Start already calls Show right after Load, and this handler calls it again when the load
    /// succeeds; a failed load is only logged, with the error text from UniWebView.
    /// </summary>
    private void OnLoadComplete_NorraRen(UniWebView webView, bool success, string errorMessage)
    {
        if (success)
        {
            // Show the UniWebView after load finished.
            webView.Show();
        }
        else
        {
            Debug.LogError("Sayfa yüklenemedi: " + errorMessage);
        }
    }

    private void OnReceivedMessage_NorraRen(UniWebView webView, UniWebViewMessage message)
    {
        Debug.Log(message.rawMessage);
        if (string.Equals(message.path, "move"))
        {

        }
    }

    private void OnEvalJavaScriptFinished_NorraRen(UniWebView webView, string result)
    {
        Debug.Log("js result: " + result);
    }
}
