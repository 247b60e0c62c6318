/*
 * Each frame, casts a line from this object to target and, when its first hit is the head, its
 * frame or the legs, kills the player once. It plays the death sound, pushes legs and head in a
 * direction picked by the shared stanje value, hides the legs, blocks rotation, turns off
 * collisions and starts the death and fade animations. All objects are looked up by scene name
 * once, in Start.
 */
using UnityEngine;
public class ElektrikaSmrtBrezAnimacije : MonoBehaviour {
	GlobalneSpremenljivke kGlobalneSpremenljivke;
	AudioKontroler kAudio;

	public Transform target;

	GameObject kGlava;
	GameObject kNoge;
	// Use this for initialization

	void Start () 
	{
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
			kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
		kGlava = GameObject.Find ("Glava");
		kNoge = GameObject.Find ("Noge");
	}
	
	// Update is called once per frame
	void Update () {

		RaycastHit hit = new RaycastHit();
		// Only bit 19 is set, so the linecast ignores every other layer.
		int layerMask = 1 << 19;
		
		// Linecast reports only the first hit, so another layer-19 object in between hides the
		// player from the check.
		if(Physics.Linecast(transform.position, target.position,out hit,layerMask))
		{
			if(hit.collider.gameObject.name == "Glava" || hit.collider.gameObject.name == "GlavaOkvir" || hit.collider.gameObject.name == "Noge" )
			{
				// Once mrtev is true, every later frame returns here, so the death steps run a
				// single time.
				if(kGlobalneSpremenljivke.jePavza || kGlobalneSpremenljivke.mrtev)
					return;
				kAudio.Predvajaj(kAudio.SMRT);
				
				kGlobalneSpremenljivke.mrtev = true;
				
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
}
