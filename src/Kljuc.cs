/*
 * A pickup: when the head or Klobuk enters it while the player is alive, it plays its pickup
 * animation and sounds and opens the door object named Duri. Unici hides the two glow objects.
 */
using UnityEngine;

public class Kljuc : MonoBehaviour {

	AudioKontroler kAudio;
	
	GlobalneSpremenljivke kGlobalneSpremenljivke;
	Baza kBaza;

	// Use this for initialization
	void Start () {
	
	kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");

	Vector3 pozicija = GameObject.Find("SijDiamanta").transform.localPosition;
	pozicija.z = 1;
	GameObject.Find("SijDiamanta").transform.localPosition = pozicija;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter(Collider other) {
    if (other.gameObject.name == "Glava" || other.gameObject.name == "Klobuk")
		if(!kGlobalneSpremenljivke.mrtev)
		{
    	 	// The collider is turned off first, so the pickup fires only once.
    	 	collider.enabled = false;
    		animation.Play("pobranDiamant");
    		kAudio.Predvajaj(kAudio.KLJUC);
    		
    		kAudio.Predvajaj(kAudio.VRATA_ON);
			GameObject.Find("Duri").animation.Play("odpriDuri");
		}
    }
	public void Unici()
	{
		GameObject.Find("SijDiamanta").renderer.enabled = false;
		GameObject.Find("SijDiamanta2").renderer.enabled = false;
	}
}
