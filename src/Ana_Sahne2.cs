using UnityEngine;

/// <summary>
/// Menu scene: shows English sprites when the device language is not Turkish and switches to the
/// other scenes.
/// </summary>
public class Ana_Sahne2 : MonoBehaviour {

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

        // GetKeyDown, not GetKey: escape that left the help or web scene may still be held here.
        if (Input.GetKeyDown("escape"))
        {
            Application.LoadLevel("Sahne_1");
        }
    }

    void ayr_Dil()
    {
        // Turkish sprites are the scene defaults; Eng must have an entry for every element of
        // Yazilar.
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
        Application.LoadLevel("Sahne_1");
    }

    public void bas_Yardim()
    {
        Application.LoadLevel("Sahne_3");
    }

    public void bas_Vikipedi()
    {
        Application.LoadLevel("Sahne_4");
    }

    public void bas_Konum()
    {
        Application.LoadLevel("Sahne_5");
    }
}
