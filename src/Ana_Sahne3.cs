/*
 * Shows a help screen whose image texts switch to the Eng sprites when the system language is not
 * Turkish; the back button and the escape key both return to Sahne_2. Yazilar and Eng are matched
 * by index, so Eng needs at least as many entries.
 */
using UnityEngine;

public class Ana_Sahne3 : MonoBehaviour {

    SystemLanguage Dil;
    bool Turkce;

    public GameObject[] Yazilar;
    public Sprite[] Eng;

    // Use this for initialization
    void Start () {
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
    }
	
	// Update is called once per frame
	void Update () {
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
}
