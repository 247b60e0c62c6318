using UnityEngine;
public class GorInDolSkriptaEna : MonoBehaviour {
public bool prvic; // da se vse zgodi le enkrat

	// Use this for initialization
	void Start () {
	
	prvic = true;
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Only the first call acts; this platform starts 7.5 seconds into its animation.
	/// </summary>
	public void nastaviHitrost()
	{
	if(prvic) // da se ne nastavlja vedno hitrost,
		// ampak le ko se igralec dotakne nanj
	{
		animation["GorInDolAnimacijaEna"].speed = 0.7f;
	
	// da se začnejo ob pravem času gibat:
	if(name == "mestoPodlaga1")
		animation["GorInDolAnimacijaEna"].time=7.5f;
	
	prvic = false;
	}
	}
}
