/*
 * Works like a plain line-of-contact hazard, but a switch can disarm it for good. Each frame it
 * first reads the Stikalo script on the assigned kStikalo object. While the switch has not been
 * on, a layer-19 linecast to target whose first hit is the head, its frame or the legs kills the
 * player. The kill plays the death sound, pushes head and legs in the stanje direction, hides the
 * legs, turns off their collisions and plays the death and fade animations.
 */
using UnityEngine;

public class ElektrikaSmrtBrezAnimacijeStikalo : MonoBehaviour {
	
	GlobalneSpremenljivke kGlobalneSpremenljivke;
	AudioKontroler kAudio;
	public GameObject kStikalo;
	Stikalo kStikaloSkripta;

	GameObject kGlava;
	GameObject kNoge;

	public Transform target;
	public bool stikaloPritisnjeno;
	// Use this for initialization

	void Start () 
	{
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
			kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
		kStikaloSkripta = (Stikalo)kStikalo.GetComponent("Stikalo");

		kGlava = GameObject.Find ("Glava");
		kNoge = GameObject.Find ("Noge");
	}
	
	// Update is called once per frame
	void Update () {
	// Runs before the linecast, so a switch turned on this frame already disarms the hazard.
	PreverjajStanjeStikala();
		RaycastHit hit = new RaycastHit();
		int layerMask = 1 << 19;
		
		if(Physics.Linecast(transform.position, target.position,out hit,layerMask))
		{

			// Returns before the name check, so nothing happens while the latch is set.
			if(stikaloPritisnjeno)
				return;
			if(hit.collider.gameObject.name == "Glava" || hit.collider.gameObject.name == "GlavaOkvir" || hit.collider.gameObject.name == "Noge" )
			{
				if(kGlobalneSpremenljivke.jePavza || kGlobalneSpremenljivke.mrtev)
					return;
				kAudio.Predvajaj(kAudio.SMRT);
				
				kGlobalneSpremenljivke.mrtev = true;
				
				// Example: stanje 2 pushes both bodies by +5000 on x. Any value outside 1 to 4
				// adds no force.
				if(kGlobalneSpremenljivke.stanje == 1)
					kNoge.rigidbody.AddForce(0,5000,0);
				if(kGlobalneSpremenljivke.stanje == 2)
					kNoge.rigidbody.AddForce(5000,0,0);
				if(kGlobalneSpremenljivke.stanje == 3)
					kNoge.rigidbody.AddForce(0,-5000,0);
				if(kGlobalneSpremenljivke.stanje == 4)
					kNoge.rigidbody.AddForce(-5000,0,0);
				
				if(kGlobalneSpremenljivke.stanje == 1)
					kGlava.rigidbody.AddForce(0,5000,0);
				if(kGlobalneSpremenljivke.stanje == 2)
					kGlava.rigidbody.AddForce(5000,0,0);
				if(kGlobalneSpremenljivke.stanje == 3)
					kGlava.rigidbody.AddForce(0,-5000,0);
				if(kGlobalneSpremenljivke.stanje == 4)
					kGlava.rigidbody.AddForce(-5000,0,0);
			
			
			
			kNoge.renderer.enabled = false;
			kGlobalneSpremenljivke.dovoljenjeRotacije = false;
			// Setting stanje to 5 keeps these force branches from matching again.
			kGlobalneSpremenljivke.stanje = 5;
			
			kNoge.rigidbody.detectCollisions = false;
			kGlava.rigidbody.detectCollisions = false;
			
			GameObject.Find("IgralnaPovrsina").animation.Play("smrt");
			kGlava.animation.Play("glavaMrtev");
				GameObject.Find("Tema").animation.Play("konec");
			kNoge.collider.enabled = false;
			kGlava.collider.enabled = false;
			
			kGlobalneSpremenljivke.mrtev = true;
			}
		}
	}
	/// <summary>
	/// Latches only one way: nothing in this class sets stikaloPritisnjeno back to false, so
	/// turning the switch off later does not re-arm the hazard.
	/// </summary>
	void PreverjajStanjeStikala()
	{
		if(kStikaloSkripta.stanjeStikala)
			stikaloPritisnjeno = true;
			
	
	}
}
