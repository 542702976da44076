/*
 * Shows, hides and fades every object carrying the same tag as _Nesne, not only _Nesne itself.
 * oynat_AlfaGecis sets a target alpha and speed; Yenile, called each frame from outside, steps
 * Alfa_Suan toward it, writes it into all materials, and on ending at zero or below disables the
 * renderers. Baslat resets to fully opaque with a slow speed.
 */
using UnityEngine;

public class Nesne : MonoBehaviour {

	public GameObject _Nesne;
	public bool Gorunurluk = true;
	//Alfa Geçiş Ayarları
	private bool Oynat_AlfaGecisi;
	private bool artan_AlfaGecis = true;
	private float Alfa_Bitis;
	public float Alfa_Suan = 1f;
	public float hiz_AlfaGecisi = 1f;

	public void Baslat()
	{
		Oynat_AlfaGecisi = false;
		artan_AlfaGecis = true;
		Alfa_Suan = 1f;
		// At 0.1 per second a fade from 1 to 0 takes 10 seconds.
		hiz_AlfaGecisi = 0.1f;
	}
	public void Yenile () {
		if(Oynat_AlfaGecisi)
		{
			if(artan_AlfaGecis)
			{
				Alfa_Suan += hiz_AlfaGecisi * Time.deltaTime;
				// Overshoot is snapped to the target and the transition stops in the same frame.
				if(Alfa_Suan > Alfa_Bitis)
				{
					Alfa_Suan = Alfa_Bitis;
					Oynat_AlfaGecisi = false;
				}
			}
			else {
				Alfa_Suan -= hiz_AlfaGecisi * Time.deltaTime;
				if(Alfa_Suan < Alfa_Bitis)
				{
					Alfa_Suan = Alfa_Bitis;
					Oynat_AlfaGecisi = false;
				}
			}
			ayr_Alfa(Alfa_Suan);
			if(!Oynat_AlfaGecisi)
			{
				// Hiding happens only once the fade ends; during the fade ayr_Alfa keeps the
				// renderers enabled.
				if(Alfa_Suan<=0)
				{
					Gizle();
				}
				else
				{
					Gorunurluk = true;
				}
			}
		}
	}

	public void Gizle()
	{
		GameObject[] dizinesne = GameObject.FindGameObjectsWithTag(_Nesne.tag);
		for (int i = 0; i < dizinesne.Length; i++)
		{
			if(dizinesne[i].GetComponent<Renderer>() != null)
			{
				dizinesne[i].GetComponent<Renderer>().enabled = false;
			}
		}
		Gorunurluk = false;
	}

	public void Goster()
	{
		GameObject[] dizinesne = GameObject.FindGameObjectsWithTag(_Nesne.tag);
		for (int i = 0; i < dizinesne.Length; i++)
		{
			if(dizinesne[i].GetComponent<Renderer>() != null)
			{
				dizinesne[i].GetComponent<Renderer>().enabled = true;
			}
		}
		Gorunurluk = true;
	}

	public void ayr_Alfa(float a)
	{
		Alfa_Suan = a;
		GameObject[] dizinesne = GameObject.FindGameObjectsWithTag(_Nesne.tag);
		for (int i = 0; i < dizinesne.Length; i++)
		{
			if(dizinesne[i].GetComponent<Renderer>() != null)
			{
				// Renderers are enabled whenever an alpha is set, so ayr_Alfa also shows objects
				// that Gizle hid.
				dizinesne[i].GetComponent<Renderer>().enabled = true;
			}
			else
			{
				continue;
			}

			// Renderer.materials gives this renderer's own material instances, so the alpha change
			// does not touch shared material assets.
			Material[] A= dizinesne[i].GetComponent<Renderer>().materials;
			for (int k = 0; k < A.Length; k++)
			{
				Color _Renk = dizinesne[i].GetComponent<Renderer>().materials[k].color;
				_Renk.a = Alfa_Suan;
				dizinesne[i].GetComponent<Renderer>().materials[k].color = _Renk;
			}
		}
	}

	//Alfa Geçiş Kodları
	public void oynat_AlfaGecis(float _Alfa_Bitis, float hiz)
	{
		Alfa_Bitis = _Alfa_Bitis;
		hiz_AlfaGecisi = hiz;
		// When already at the target the decreasing branch runs; the first Yenile subtracts, snaps
		// back and stops.
		if(Alfa_Suan < Alfa_Bitis)
		{
			artan_AlfaGecis = true;
		}
		else
		{
			artan_AlfaGecis = false;
		}
		Oynat_AlfaGecisi =true;
	}


}
