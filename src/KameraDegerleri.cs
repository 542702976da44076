using UnityEngine;

/// <summary>
/// The camera's values that KameraTavaf.sor_KameraDegerleri saves and gir_KameraDegerleri restores.
/// </summary>
public class KameraDegerleri {

	public float EgimAcisi;
	public float DonmeAcisi;
	public float Uzaklik;
	public Vector3 XZKKonum;
	public bool OtoDon_Y;
}
