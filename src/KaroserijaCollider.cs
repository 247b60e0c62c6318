/*
 * Each frame, locks or frees the parent body's motion from shared flags, and records in poriva
 * whether the head is inside this trigger.
 */
using UnityEngine;

public class KaroserijaCollider : MonoBehaviour {
	
	GlobalneSpremenljivke kGlobalneSpremenljivke;
	void Update () {
	// With naRocici and naVozicku both true, the parent can move only along x; otherwise every
	// axis and rotation is frozen.
	if(kGlobalneSpremenljivke.naRocici && kGlobalneSpremenljivke.naVozicku)
		transform.parent.gameObject.rigidbody.constraints =  RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ ;
		else
		transform.parent.gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll ;

	}
	
	void Start ()
	{
	kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");

	}
	void OnTriggerEnter(Collider collision)
	{
			if(collision.gameObject.name =="Glava")
				kGlobalneSpremenljivke.poriva = true;
	}
		void OnTriggerExit(Collider collision)
	{
			if(collision.gameObject.name =="Glava")
				kGlobalneSpremenljivke.poriva = false;
	}
}
