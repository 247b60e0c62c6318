/*
 * Sets the background's alpha at scene start; on quit or pause it turns off ads and writes 0 to
 * the PrihajamIzMenija preference.
 */
using UnityEngine;
public class Inicializacija : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		Color barva =
		UnityEngine.GameObject.Find("Ozadje").renderer.material.color;
		barva.a = 255;
		UnityEngine.GameObject.Find("Ozadje").renderer.material.color = barva;
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
			}
	
	
	void OnApplicationQuit()
	{
		AdvertisementHandler.DisableAds();
		PlayerPrefs.SetInt("PrihajamIzMenija",0);
	}
	void OnApplicationPause()
	{
		AdvertisementHandler.DisableAds();
		PlayerPrefs.SetInt("PrihajamIzMenija",0);
	}
}
