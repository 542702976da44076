/*
 * Static helpers that turn pixel sizes into fractions of the screen, take a float remainder for
 * wrapping the camera angles, and pick a Turkish or English heading by index.
 */
using UnityEngine;

public class Ardiye : MonoBehaviour {

	public static float hsp_Halay(ref float YukseklikSatir, float YukseklikSatirOrani, int sayEleman, float YukseklikEleman)
	{
		float sonuc = (sayEleman*YukseklikEleman)*YukseklikSatirOrani;
		sonuc = (Screen.height+sonuc)*0.5f;
		// The block of sayEleman items is centred vertically and the result is the screen fraction
		// left above it; e.g. height 1000, 4 items of 50, ratio 1 give 200, then 600, then 1-0.6 =
		// 0.4, while the ref output becomes one row's fraction, 1-(950/1000) = 0.05.
		sonuc = 1 - sonuc/Screen.height;

		//Yükseklink satır ise default alanı döndürür.
		YukseklikSatir = 1-(((Screen.height-(YukseklikEleman * YukseklikSatirOrani))/Screen.height));

		return sonuc;
	}

	public static float hsp_Piksel_EkranOran(bool EnBoy, float Piksel)
	{
		float sonuc = 0f;
		// True divides by width, false by height; 540 px on a 1080-wide screen gives 0.5.
		if(EnBoy)
		{
			sonuc = Piksel / Screen.width;
		}
		else
		{
			sonuc = Piksel / Screen.height;
		}
		return sonuc;
	}

	public static float hsp_Kalan(float sayi, float butunu)
	{
		// C# % keeps the sign of sayi, so 370 % 360 is 10 and -370 % 360 is -10.
		float sonuc = sayi % butunu;
		return sonuc;
	}

	public static string yaz_BilgiBaslik(int Secim, bool Turkce)
	{
		string yazi = "";
		switch (Secim) {
		case 0:
			if(Turkce)
				yazi = "Kabe'nin İçi";
			else
				yazi = "Inside of Kaaba";
			break;
		case 1:
			if(Turkce)
				yazi = "Kabe";
			else
				yazi = "Kaaba";
			break;
		case 2:
			if(Turkce)
				yazi = "Mescid-i Haram";
			else
				yazi = "Mescid-i Haram";
			break;
		case 3:
			if(Turkce)
				yazi = "Makam-ı İbrahim";
			else
				yazi = "Makam-ı İbrahim";
			break;
		case 4:
			if(Turkce)
				yazi = "Hacerü-l'esved";
			else
				yazi = "Hacerul-Aswad";
			break;
		default:
			if(Turkce)
				yazi = "Kabe";
			else
				yazi = "Kaaba";
			break;
		}

		//	0--> "Kabe'nin İçi"
		//	1--> "Kabe"
		//	2--> "Mescid-i Haram"
		//	3--> "Makam-ı İbrahim"
		//	4--> "Hacerü-l'esved"
		return yazi;
	}


}
