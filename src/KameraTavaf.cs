/*
 * Orbits the camera around Hedef from touch input, keeping tilt, spin, distance and a horizontal
 * pan offset as state. Yenile, called from outside each frame, runs an optional scripted tilt,
 * turns the touches into per-frame steps, adds and clamps those steps, then rebuilds position and
 * aim from the totals. One finger tilts and spins; two fingers pan when they move the same way and
 * pan is allowed, and change the distance by pinching otherwise. When auto spin is on and touch
 * gave no spin step, a slow turn about Y is applied. The totals can be saved and restored as
 * KameraDegerleri.
 */
using UnityEngine;

public class KameraTavaf : MonoBehaviour {
	//Kamera Tavaf Scribtii

	private float k_EgimAcisi = -60;
	private float k_DonmeAcisi = 60;
	private float oto_DonmeAcisi = -7;
	private float k_Uzaklik = 7;
	private float k_XZK = -8;
	public GameObject Hedef;
	public Vector3 KamKonum;
	public Vector3 KamHedef;
	public float EgimAcisi;
	public float AdimEgimAcisi;
	public float EF_EgimAcisi; //En Fazla
	public float EA_EgimAcisi; //En Az
	public float DonmeAcisi;
	public float AdimDonmeAcisi;
	public float EF_DonmeAcisi;
	public float EA_DonmeAcisi;
	private bool OtoDon_Y;
	public float Uzaklik;
	public float AdimUzaklik;
	public float eF_Uzaklik;
	public float eA_Uzaklik;
	public bool XZK_faal;
	private bool XZK_hesaplandi;
	private Vector3 XZKKonum;
	private Vector2 AdimXZKKonum;
	public float eF_XZK_U; //En fazla Uzak.

	//Tavaf Kabe Ekranları
	private bool izin_Egim = true;
	private bool izin_Donme = true;
	private bool izin_OtoDon_Y = true;
	private bool izin_Uzaklik = true;
	private bool izin_XZK = true;
	//Tavaf_F Otomatik Hareket
	private bool OtoHareket;
	private float otohiz_Egim;
	private float oto_Egim;
	private int otoegim_artan;
	private float otohiz_Donme;
	private float otohiz_Uzaklik;

	void Start () {
		if(transform != null)
		{
			KamKonum = transform.position;
		}
		if(Hedef != null)
		{
			KamHedef = Hedef.transform.position;
		}
		AdimEgimAcisi = 0;
		AdimDonmeAcisi = 0;
		AdimUzaklik = 0f;
		eF_XZK_U = 40f;
		AdimXZKKonum = new Vector3(0f,0f,0f);
	}

	public void Yenile()
	{
		if(Hedef != null)
		{
			// The scripted tilt runs before the touch steps, so a touch tilt in the same frame is
			// added on top of it.
			if(OtoHareket)
				hsp_OtoHareket();

			hsp_Adimlar();
			kntrl_Degerler();
			hsp_KameraKonum();
		}
	}

	void hsp_Adimlar()
	{
		//Açı Adım DeğerleriTemizle
		AdimEgimAcisi = 0;
		AdimDonmeAcisi = 0;
		AdimUzaklik = 0f;
		// Steps are cleared first so a frame without touches leaves the totals unchanged.
		XZK_hesaplandi = false;

		// Any exception while reading touches is swallowed, leaving the cleared zero steps; touch
		// 0 is read before touchCount is checked.
		try
		{
			Touch dokunma = Input.GetTouch(0);
			if(Input.touchCount > 1)
			{
				//Uzaklık
				Touch dokunma1 = Input.GetTouch(1);
				if(XZK_faal)
					hsp_AdimXZK(dokunma,dokunma1);
				
				// Pan wins over pinch: distance changes only when hsp_AdimXZK did not detect a
				// same-direction move.
				if(!XZK_hesaplandi)
					hsp_AdimUzaklik(dokunma,dokunma1);
			}
			else
			{
				//Dönme ve Eğim
				if(izin_Egim)
					AdimEgimAcisi = dokunma.deltaPosition.y *k_EgimAcisi * Time.deltaTime;
				if(izin_Donme)
					AdimDonmeAcisi = dokunma.deltaPosition.x * k_DonmeAcisi  * Time.deltaTime;
			}
		}
		catch
		{
		}

		// Auto spin fills in only when touch gave no spin step, so a drag overrides it for that
		// frame.
		if(OtoDon_Y && AdimDonmeAcisi==0 && izin_OtoDon_Y)
		{
			AdimDonmeAcisi = oto_DonmeAcisi * Time.deltaTime;
		}
	}

	void kntrl_Degerler()
	{
		//Eğim
		if(AdimEgimAcisi !=0)
		{
			EgimAcisi = EgimAcisi + AdimEgimAcisi;
			// Wrap then clamp: 350 + 20 = 370 becomes 10 before the EA/EF limits are applied;
			// totals changed by hsp_OtoHareket or gir_KameraDegerleri are not wrapped or clamped
			// unless a touch step also arrives that frame.
			EgimAcisi = Ardiye.hsp_Kalan(EgimAcisi,360);
			if(EgimAcisi > EF_EgimAcisi)
			{
				EgimAcisi = EF_EgimAcisi;
			}
			if(EgimAcisi < EA_EgimAcisi)
			{
				EgimAcisi = EA_EgimAcisi;
			}
		}
		//Dönme
		if(AdimDonmeAcisi != 0)
		{
			DonmeAcisi = DonmeAcisi + AdimDonmeAcisi;
			DonmeAcisi = Ardiye.hsp_Kalan(DonmeAcisi,360);
			if(DonmeAcisi > EF_DonmeAcisi)
			{
				DonmeAcisi = EF_DonmeAcisi;
			}
			if(DonmeAcisi < EA_DonmeAcisi)
			{
				DonmeAcisi = EA_DonmeAcisi;
			}
		}
		//Uzaklık
		if(AdimUzaklik != 0)
		{
			Uzaklik = Uzaklik + AdimUzaklik;
			if(Uzaklik > eF_Uzaklik)
			{
				Uzaklik = eF_Uzaklik;
			}
			if(Uzaklik < eA_Uzaklik)
			{
				Uzaklik = eA_Uzaklik;
			}
		}
	}

	void hsp_KameraKonum()
	{
		// A unit vector on +Z is tilted about -X, spun about Y, then scaled; e.g. tilt 30 and
		// distance 10 give (0, 5, 8.66) before the spin, placing the camera 5 units above the
		// target.
		Vector3 hamKonum = new Vector3(0f, 0f, 1f);
		hsp_Egim(ref hamKonum);
		hsp_Donme(ref hamKonum);
		hsp_Uzaklik(ref hamKonum);
		KamHedef = Hedef.transform.position + XZKKonum;
		KamKonum = KamHedef + hamKonum;
		transform.position = KamKonum;
		transform.LookAt(KamHedef);
		// Pan directions come from transform.forward and right, so the camera is placed and aimed
		// first, then placed again with the new offset.
		if(XZK_hesaplandi)
		{
			hsp_XZK();
			KamHedef = Hedef.transform.position + XZKKonum;
			KamKonum = KamHedef + hamKonum;
			transform.position = KamKonum;
			transform.LookAt(KamHedef);
		}
	}

	void hsp_Egim(ref Vector3 V)
	{
		V = Quaternion.AngleAxis(EgimAcisi, new Vector3(-1,0,0)) * V;
	}

	void hsp_Donme(ref Vector3 V)
	{
		V = Quaternion.AngleAxis(DonmeAcisi, new Vector3(0,1,0)) * V;
	}

	void hsp_Uzaklik(ref Vector3 V)
	{
		V = V * Uzaklik;
	}

	void hsp_XZK()
	{
		//İleri geri
		Vector3 _FB = transform.forward;
		// Y is dropped and the vector renormalised so panning stays on the horizontal plane
		// whatever the tilt.
		_FB.y = 0f;
		_FB = Vector3.Normalize(_FB);
		_FB = AdimXZKKonum.y * Time.deltaTime  * k_XZK* _FB;
		//Sağ sol
		Vector3 _SS = transform.right;
		_SS.y = 0f;
		_SS = Vector3.Normalize(_SS);
		_SS = AdimXZKKonum.x * Time.deltaTime  * k_XZK * _SS;

		//Sınır Kontrolleri
		Vector3 _SK = XZKKonum + _FB + _SS; //Sınır Kontrol

		// A step that would take the offset farther than eF_XZK_U (40 from Start) from the origin
		// is dropped whole, not shortened.
		if(Vector3.Distance(_SK,new Vector3(0,0,0)) > eF_XZK_U)
		{
			return;
		}

		XZKKonum = _FB + XZKKonum + _SS;
	}

	void hsp_AdimXZK(Touch _dokunus_0, Touch _dokunus_1)
	{
		XZK_hesaplandi = false;
		if(!izin_XZK)
			return;
		
		// sor_Yonleri returns 1 when the two finger deltas point broadly the same way.
		if(Metotlar.sor_Yonleri(new Vector3(_dokunus_0.deltaPosition.x,_dokunus_0.deltaPosition.y,0f),new Vector3(_dokunus_1.deltaPosition.x,_dokunus_1.deltaPosition.y,0f))==1 )
		{
			XZK_hesaplandi = true;
			AdimXZKKonum = (_dokunus_0.deltaPosition + _dokunus_1.deltaPosition)*0.5f;
		}
	}

	void hsp_AdimUzaklik(Touch _dokunus_0, Touch _dokunus_1)
	{
		if(!izin_Uzaklik)
			return;

		Vector2 _Konum_0 = _dokunus_0.position - _dokunus_1.position;
		Vector2 _Konum_1 = (_dokunus_0.position+_dokunus_0.deltaPosition) - (_dokunus_1.position+_dokunus_1.deltaPosition);
		// Finger spread now minus spread after adding each delta; fingers 100 apart each moving 10
		// px outward give 100 - 120 = -20, so spreading shortens the distance.
		AdimUzaklik =  Vector2.Distance(_Konum_0,new Vector2(0,0)) - Vector2.Distance(_Konum_1,new Vector2(0,0)) ;
		// Pinch speed scales with distance: at Uzaklik 10 the factor is 2.3, so far views zoom
		// faster.
		k_Uzaklik = Uzaklik * 0.18f + 0.5f;
		AdimUzaklik = AdimUzaklik*k_Uzaklik*Time.deltaTime;
	}

	//Ayarlar
	public void ayr_Izinler(bool _Egim, bool _Donme, bool _OtoDon_Y, bool _Uzaklik, bool _XZK)
	{
		izin_Egim = _Egim;
		izin_Donme = _Donme;
		izin_Uzaklik = _Uzaklik;
		izin_XZK = _XZK;
		izin_OtoDon_Y = _OtoDon_Y;
	}

	public KameraDegerleri sor_KameraDegerleri()
	{
		KameraDegerleri KamDeg = new KameraDegerleri {EgimAcisi = this.EgimAcisi,
			DonmeAcisi = this.DonmeAcisi,
			Uzaklik = this.Uzaklik,
			XZKKonum = this.XZKKonum,
			OtoDon_Y = this.OtoDon_Y};

		return KamDeg;
	}

	public void gir_KameraDegerleri(KameraDegerleri KamDeg)
	{
		// Restored values are written without clamping and take effect at the next Yenile.
		EgimAcisi = KamDeg.EgimAcisi;
		DonmeAcisi= KamDeg.DonmeAcisi;
		Uzaklik = KamDeg.Uzaklik;
		XZKKonum = KamDeg.XZKKonum;
		OtoDon_Y = KamDeg.OtoDon_Y;
	}
	//Otomatik Hareket
	public void oynat_Egim(float _oto_Egim, float hiz)
	{
		oto_Egim = _oto_Egim;
		otohiz_Egim = hiz;
		// Direction is fixed here; if already at the target, the next hsp_OtoHareket clears
		// OtoHareket at once.
		if(EgimAcisi < oto_Egim)
		{
			otoegim_artan = 1;
		}
		else if(EgimAcisi == oto_Egim)
		{
			otoegim_artan = 0;
		}
		else
		{
			otoegim_artan = -1;
		}
		OtoHareket = true;
	}

	void hsp_OtoHareket()
	{
		if(otoegim_artan != 0)
		{
			if(otoegim_artan == 1)
			{
				// Moves hiz degrees per second toward oto_Egim and snaps to it on overshoot,
				// ending the scripted move.
				EgimAcisi += otohiz_Egim * Time.deltaTime;
				if(EgimAcisi > oto_Egim)
				{
					EgimAcisi = oto_Egim;
					otoegim_artan = 0;
				}
			}
			else 
			{
				EgimAcisi -= otohiz_Egim * Time.deltaTime;
				if(EgimAcisi < oto_Egim)
				{
					EgimAcisi = oto_Egim;
					otoegim_artan = 0;
				}
			}
		}
		if(otoegim_artan==0)
		{
			OtoHareket = false;
		}
	}

	public bool sor_OtoHareket
	{
		get
		{
			return OtoHareket;
		}
		set
		{
			OtoHareket = value;
		}
	}
	public bool sor_OtoDon_Y
	{
		get
		{
			return OtoDon_Y;
		}
		set
		{
			OtoDon_Y = value;
		}
	}



}
