using UnityEngine;
public class EnBlokSkripta : MonoBehaviour {

public bool prvic; // da se vse zgodi le enkrat

	// Use this for initialization
	void Start () {
	
	prvic = true;
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Only the first call acts, so later touches do not restart the platform.
	/// </summary>
	public void nastaviHitrost()
	{
	if(prvic) // da se ne nastavlja vedno hitrost,
		// ampak le ko se igralec dotakne nanj
	{
		animation["GorInDolAnimacija"].speed = 0.7f;
	
	// da se začnejo ob pravem času gibat:
	if(name == "mestoPodlaga4")
		animation["GorInDolAnimacija"].time=0.0f;
	if(name == "mestoPodlaga2")
		animation["GorInDolAnimacija"].time=6.0f;
	if(name == "mestoPodlaga5")
		animation["GorInDolAnimacija"].time=6.0f;
	if(name == "mestoPodlaga3")
		animation["GorInDolAnimacija"].time=3.0f;
	
	
	prvic = false;
	}
	}
}
