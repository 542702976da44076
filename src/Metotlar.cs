/*
 * Static helpers for the camera: a direction test on two vectors, a band index from two distance
 * thresholds, and a minimum tilt per band.
 */
using UnityEngine;

public class Metotlar : MonoBehaviour {

	public static int sor_Yonleri(Vector3 Vektor_0, Vector3 Vektor_1)
	{
		int yon = 0;
		// |a+b| minus |a-b| has the sign of the dot product, so the result is 1 for an acute
		// angle, 0 for obtuse and -1 for a zero dot product, e.g. a zero vector.
		Vector3 sonucvektor = Vektor_0 + Vektor_1;
		Vector3 farkvektor = Vektor_0 - Vektor_1;
		float sonucdeger = Vector3.Distance(sonucvektor, new Vector3(0,0,0));
		float farkdeger = Vector3.Distance(farkvektor, new Vector3(0,0,0));

		if(sonucdeger < farkdeger)
		{
			yon = 0;
		}
		else if(sonucdeger == farkdeger)
		{
			yon = -1;
		}
		else
		{
			yon = 1;
		}

		return yon;
	}

	public static int bul_TavafAlani(float _Uzaklik, float _uz_0, float _uz_1)
	{
		// Thresholds are strict: a distance equal to _uz_0 falls in band 1.
		if(_Uzaklik < _uz_0)
		{
			return 0;
		}
		else if(_Uzaklik < _uz_1)
		{
			return 1;
		}
		else
		{
			return 2;
		}
	}

	public static float bul_eA_EgimAcisi(int alan)
	{
		switch (alan) {
		case 0:
			return -89f;
		case 1:
			return -7f;
		case 2:
			return 1f;
		case 3:
			return 0f;
		default:
			return 0f;
		}
	}

}
