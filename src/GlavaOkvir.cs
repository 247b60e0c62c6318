/*
 * Stops the player's drift after a rotation when the head frame leaves one of the listed surfaces.
 * A shared flag opens a short window that Update counts in frames. OnCollisionExit zeroes the
 * velocities of head, frame and legs if that window is open while rotation is not allowed.
 */
using UnityEngine;

public class GlavaOkvir : MonoBehaviour {

	public int colliding;
	
	GlobalneSpremenljivke kGlobalneSpremenljivke;
	
	GameObject kNoge;
	GameObject kGlava;
	GameObject kGlavaOkvir;
		
	int stevec;
	
	// Use this for initialization
	void Start () {
	
	kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
	
	kNoge = GameObject.Find("Noge");
	kGlava = GameObject.Find("Glava");
	kGlavaOkvir = GameObject.Find("GlavaOkvir");
	}
	
	// Update is called once per frame
	void Update () {
		if(kGlobalneSpremenljivke.dovoliUstavlanjePoRotaciji)
		{
			stevec++;
			// The window lasts 36 updates: when stevec reaches 36 it passes 35, the flag is
			// cleared and the counter resets.
			if(stevec > 35)
			{
				kGlobalneSpremenljivke.dovoliUstavlanjePoRotaciji = false;
				stevec = 0;
			}
		}
	}
	void OnTriggerEnter(Collider collision)
	{	
	}
	void OnTriggerStay(Collider collision)
	{	
	}
	void OnCollisionExit(Collision collision)
	{
		if(	
		collision.gameObject.name == "Opeka" ||
		collision.gameObject.name == "Stok1" ||
		collision.gameObject.name == "Stok2" ||
		collision.gameObject.name == "Stok3" ||
		collision.gameObject.name == "Deska" ||
		collision.gameObject.name == "Duri" ||
		collision.gameObject.name == "Led" ||
		collision.gameObject.name == "Skatla" ||
		collision.gameObject.name == "Dvigalo"
		)
		
		if(!kGlobalneSpremenljivke.dovoljenjeRotacije && kGlobalneSpremenljivke.dovoliUstavlanjePoRotaciji)
		{
			// Leaving Skatla stops the bodies only while stevec is still below 27, i.e. early in
			// the window.
			if(collision.gameObject.name != "Skatla")
			{	
								kGlava.rigidbody.velocity = new Vector3(0,0,0);
				kGlavaOkvir.rigidbody.velocity = new Vector3(0,0,0);
				kNoge.rigidbody.velocity = new Vector3(0,0,0);
					
			}else
			if(stevec<27)
			{
				kGlava.rigidbody.velocity = new Vector3(0,0,0);
				kGlavaOkvir.rigidbody.velocity = new Vector3(0,0,0);
				kNoge.rigidbody.velocity = new Vector3(0,0,0);
			}
		}
	}
}
