using UnityEngine;

public class Klobuk : MonoBehaviour {
	GameObject kOgenj;
	GameObject kGlava;
	
	// Use this for initialization
	void Start () {
	
	kOgenj = GameObject.Find("Ogenj");
		kGlava = GameObject.Find("Glava");
	}
	
	// Update is called once per frame
	void Update () {
	}
		void OnTriggerEnter(Collider other) {

	// A box hitting the hat makes the head angry and stops the box, if the box has a rigidbody.
	if(other.gameObject.name == "Skatla")
	{
	kGlava.animation.Play("glavaJezen");
	
	if(other.gameObject.rigidbody != null)
	other.gameObject.rigidbody.velocity = new Vector3(0,0,0);
	}
		// Touching TOgenj shows and arms the Ogenj object.
		if(other.gameObject.name == "TOgenj") { // to je v levelu 3 in 5, kjer mora biti ogenj
			kOgenj.renderer.enabled = true;
			kOgenj.collider.enabled = true;
			kOgenj.SetActive(true);
		}
	}
	void OnTriggerExit(Collider other) {
	}
}
