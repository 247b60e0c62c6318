/*
 * Manages the state around a rotation: PrepovejRotacijo marks rotation as in progress and freezes
 * the actors, and DovoliRotacijo marks it finished and restores them. Both methods share flags on
 * the GlobalneSpremenljivke component and choose the gravity direction from its stanje value (1 to
 * 4). DovoliRotacijo also starts a short frame count that Update uses to turn dovoljenjeSmrti back
 * on a few frames later. The objects are looked up by name in Start, so Start must run before
 * either method is called.
 */
using UnityEngine;
 [System.Serializable]
public class DovoljenjeRotacije : MonoBehaviour {
	private GlobalneSpremenljivke kGlobalneSpremenljivke;
	private NogePodaljsek kNogePodaljsek;
	
	/// <summary>
	/// Each matching body in DovoliRotacijo reassigns this before using it, so the starting value
	/// is never applied.
	/// </summary>
	private int sila = 2000;
	
	/// <summary>
	/// Together with stevec, this delays re-enabling dovoljenjeSmrti by a few frames after
	/// DovoliRotacijo.
	/// </summary>
	private bool naslednjiFrame;
	private int stevec;
	
	private GameObject kGlava;
	private GameObject kNoge;
	GameObject kPtic1;
	GameObject kPtic2;
	GameObject kPtic3;
	GameObject kPtici;
	
	public ParticleAnimator particleAnimator;
	
	public virtual void  Start (){
		kNoge = GameObject.Find("Noge");
		kGlava = GameObject.Find("Glava");
		kPtic1= GameObject.Find("Ptic1");
		kPtic2 = GameObject.Find("Ptic2");
		kPtic3 = GameObject.Find("Ptic3");
		kPtici = GameObject.Find("Ptici");
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		kNogePodaljsek = (NogePodaljsek)GameObject.Find("NogePodaljsek").GetComponent("NogePodaljsek");
		
		// The particle system is optional; without it particleAnimator stays null, and each later
		// use checks for that.
		if(GameObject.Find("ParticleSystem1")!=null)
		particleAnimator = (ParticleAnimator)GameObject.Find("ParticleSystem1").GetComponent(typeof(ParticleAnimator));
	}
	
	public virtual void  Update (){
		// With stevec starting at 0, the fourth Update after the flag is set reaches 4 > 3. That
		// sets dovoljenjeSmrti and resets the counter.
		if(naslednjiFrame){
			stevec++;
			if(stevec > 3){
				kGlobalneSpremenljivke.dovoljenjeSmrti = true;
				naslednjiFrame = false;
				stevec = 0;
			}
		}
	}
	public virtual void  DovoliRotacijo (){
		kPtic1.renderer.enabled = true;
		kPtic2.renderer.enabled = true;
		kPtic3.renderer.enabled = true;
		kPtici.animation.Play("PticiOkolGlave");
		kGlobalneSpremenljivke.dovoljenjeHoje = false;
		
		 
		// stevec is not reset here, so a repeated call while the count is running keeps the
		// existing count.
		if(naslednjiFrame==false)
			naslednjiFrame = true;
		
		// The head is moved before its velocities are cleared below.
		pravilnoZamakni();
		
		kNoge.rigidbody.velocity = new Vector3(0, 0, 0);
		kNoge.rigidbody.angularVelocity = new Vector3(0, 0, 0);
		kGlava.rigidbody.velocity = new Vector3(0, 0, 0);
		kGlava.rigidbody.angularVelocity = new Vector3(0, 0, 0);
		
		foreach(GameObject ua in GameObject.FindGameObjectsWithTag("Player")){
			
			if(ua.name == "Skatla" || ua.name == "SpicastaKrogla"){
				// Random.Range with int bounds excludes the maximum, so this gives -2000, -1000, 0
				// or 1000. A zero becomes 300 so every box still gets a spin.
				sila = Random.Range(-2, 2)*1000;
				if(sila == 0) 
				    sila = 300;
				if(ua.rigidbody != null){
					ua.rigidbody.useGravity = true;
					// The spiked ball gets a quarter of the impulse, for example -2000 becomes
					// -500 and 300 becomes 75.
					if(ua.name == "SpicastaKrogla") 
					    sila = (sila / 4);
					ua.rigidbody.AddTorque(0, 0, sila, ForceMode.Impulse);
					ua.rigidbody.velocity = new Vector3(0, 0, 0);
					// Clears the x, y and z components of the body's rotation one at a time,
					// writing back after each one and leaving only w.
					Quaternion rotacijaZ = ua.rigidbody.rotation;
					rotacijaZ.z = 0;
					ua.rigidbody.rotation = rotacijaZ;
					Quaternion rotacijaX = ua.rigidbody.rotation;
					rotacijaX.x = 0;
					ua.rigidbody.rotation = rotacijaX;
					Quaternion rotacijaY = ua.rigidbody.rotation;
					rotacijaY.y = 0;
					ua.rigidbody.rotation = rotacijaY;
				}
			}
		}
		
		
		// Gravity points down for stanje 1, toward -x for 2, up for 3 and toward +x for 4. The
		// particle force follows the same direction at 25 instead of 400.
		if(kGlobalneSpremenljivke.stanje == 1){
			Physics.gravity = new Vector3(0,-400, 0);
			if(particleAnimator != null)
			particleAnimator.force = new Vector3(0,-25,0);
		}
		if(kGlobalneSpremenljivke.stanje == 2){
			Physics.gravity = new Vector3(-400,0,0);
			if(particleAnimator != null)
			particleAnimator.force = new Vector3(-25,0,0);
		}
		if(kGlobalneSpremenljivke.stanje == 3){
			Physics.gravity = new Vector3(0, 400, 0);
			if(particleAnimator != null)
			particleAnimator.force = new Vector3(0,25,0);
		}
		if(kGlobalneSpremenljivke.stanje == 4){
			Physics.gravity = new Vector3(400,0,0);
			if(particleAnimator != null)
			particleAnimator.force = new Vector3(25,0,0);
		}
		
		kNoge.collider.enabled = true;
		kGlava.collider.enabled = true;
		
		// Restores the full collider sizes that PrepovejRotacijo shrinks.
		BoxCollider kKvadratGlava = kGlava.GetComponent(typeof(BoxCollider)) as BoxCollider;
		kKvadratGlava.size = new Vector3(1, 1, 3);
		
		BoxCollider kKvadratNoge = kNoge.GetComponent(typeof(BoxCollider)) as BoxCollider;
		kKvadratNoge.size = new Vector3(1.01f, 1, 3);
		
		
		kGlobalneSpremenljivke.trenutnoSeVrti = false;
		kGlobalneSpremenljivke.dovoliRotacijoJoza = true;
	}
	
	
	public virtual void  PrepovejRotacijo (){
		kGlobalneSpremenljivke.dovoliUstavlanjePoRotaciji = true;
		// Stays false until the fourth Update after DovoliRotacijo.
		kGlobalneSpremenljivke.dovoljenjeSmrti = false;
		kGlobalneSpremenljivke.trenutnoSeVrti = true;
		kGlobalneSpremenljivke.dovoljenjeRotacije = false;
		
		kNoge.rigidbody.velocity = new Vector3(0, 0, 0);
		kNoge.rigidbody.angularVelocity = new Vector3(0, 0, 0);
		kGlava.rigidbody.velocity = new Vector3(0, 0, 0);
		kGlava.rigidbody.angularVelocity = new Vector3(0, 0, 0);
		
		if(kGlobalneSpremenljivke.stanje == 1)
			Physics.gravity = new Vector3(0,-400, 0);
		if(kGlobalneSpremenljivke.stanje == 2)
			Physics.gravity = new Vector3(-400,0,0);
		if(kGlobalneSpremenljivke.stanje == 3)
			Physics.gravity = new Vector3(0, 400, 0);
		if(kGlobalneSpremenljivke.stanje == 4)
			Physics.gravity = new Vector3(400,0,0);
		
		// The head box shrinks to 0.2 and the legs box to zero in x and y, keeping depth 3, until
		// DovoliRotacijo restores them.
		BoxCollider kKvadratGlava = kGlava.GetComponent(typeof(BoxCollider)) as BoxCollider;
			kKvadratGlava.size = new Vector3(0.2f, 0.2f, 3);
		
		BoxCollider kKvadratNoge = kNoge.GetComponent(typeof(BoxCollider)) as BoxCollider;
			kKvadratNoge.size = new Vector3(0, 0, 3);
		
		foreach(GameObject ua in GameObject.FindGameObjectsWithTag("Player")){
			
			if(ua.name == "Skatla" || ua.name == "SpicastaKrogla"){
				if(ua.rigidbody != null){
					// These bodies stop falling until DovoliRotacijo turns gravity back on.
					ua.rigidbody.useGravity = false;
					ua.rigidbody.velocity = new Vector3(0, 0, 0);
				}
			}
		}
	}
	
	// popravi pozicijo, da je glava ravno v tistem kraju, kjer mora biti 
	public virtual void  pravilnoZamakni (){
		// The head moves 5 units against the gravity that stanje selects. For stanje 1, gravity is
		// -y, so y rises by 5.
		if(kGlobalneSpremenljivke.stanje == 1){
			
				Vector3 k = kGlava.transform.position;
				k.y = k.y+5;
				kGlava.transform.position = k;
			
		}
		if(kGlobalneSpremenljivke.stanje == 2){
			
				Vector3 k = kGlava.transform.position;
				k.x = k.x+5;
				kGlava.transform.position = k;
			
		}
		if(kGlobalneSpremenljivke.stanje == 3){
			
				Vector3 k = kGlava.transform.position;
				k.y = k.y-5;
				kGlava.transform.position = k;
			
		}
		if(kGlobalneSpremenljivke.stanje == 4){
			
				Vector3 k = kGlava.transform.position;
				k.x = k.x-5;
				kGlava.transform.position = k;
			
		}
	}
}
