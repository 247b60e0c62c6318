/*
 * While NogePodaljsek stays inside this trigger and pritisnjenGor is false, holds the Noge and
 * Glava bodies on one axis. In states 1 and 3 it clears their vertical velocity; in states 2 and 4
 * it clears their horizontal velocity. In other states, or while pritisnjenGor is true, their
 * velocity is left alone.
 */
using UnityEngine;

[System.Serializable]
public class vstaviLudekaStikalo : MonoBehaviour {
	
	GlobalneSpremenljivke kGlobalneSpremenljivke;
	NogePodaljsek kNogePodaljsek;
	GameObject kGlava;
	GameObject kNoge;
	
	public virtual void Start () {
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)(GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke"));
		kNogePodaljsek = (NogePodaljsek)(GameObject.Find("NogePodaljsek").GetComponent("NogePodaljsek"));
		kGlava = GameObject.Find("Glava");
		kNoge = GameObject.Find("Noge");
	}
	
	public virtual void Update () {
	
		
	}
	
	public virtual void OnTriggerStay(Collider other) {

		if(other.gameObject.name == "NogePodaljsek"){
			
			if( (kGlobalneSpremenljivke.stanje == 1)  ||(kGlobalneSpremenljivke.stanje == 3) ){
				if(kGlobalneSpremenljivke.pritisnjenGor == false){
					
					kNoge.rigidbody.velocity = new Vector3(kNoge.rigidbody.velocity.x,0,kNoge.rigidbody.velocity.z);
					kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x,0,kGlava.rigidbody.velocity.z);
					// States 1 and 3 end here, so the horizontal check below runs only when
					// pritisnjenGor is true, and then it changes nothing.
					return;
				}
				
			}
		
		
			if( (kGlobalneSpremenljivke.stanje == 2)  ||(kGlobalneSpremenljivke.stanje == 4) ){
			
				if(kGlobalneSpremenljivke.pritisnjenGor == false){
				kNoge.rigidbody.velocity = new Vector3(0,kNoge.rigidbody.velocity.y,kNoge.rigidbody.velocity.z);
				kGlava.rigidbody.velocity = new Vector3(0,kGlava.rigidbody.velocity.y,kGlava.rigidbody.velocity.z);
				
				}
				
			}
		
		}
	}
}
