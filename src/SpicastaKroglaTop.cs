/*
 * Keeps a ball inert, with its collider off and kinematic, until VklopiCollider turns physics on.
 * KonecAnimacije sets the public NALODANA flag that VlkiTop polls, and DajMaso sets the mass to 1.
 */
using UnityEngine;

public class SpicastaKroglaTop : MonoBehaviour {
	
	public bool NALODANA;
	
	private SphereCollider col;
	
	// Use this for initialization
	public virtual void Start () {
		col = (SphereCollider) GetComponent(typeof(SphereCollider));
		col.enabled = false;
		rigidbody.isKinematic = true;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public virtual void VklopiCollider(){
		col.enabled = true;
		rigidbody.isKinematic=false;
	}
	
	public virtual void KonecAnimacije(){
		NALODANA = true;
	}
	
	public virtual void DajMaso(){
		rigidbody.mass = 1;	
	}
	
}
