/*
 * Keeps this object 33 units above Noge at the same x, and counts how many colliders touch it at
 * the moment.
 */
using UnityEngine;

[System.Serializable]
public class IgralecSpodaj : MonoBehaviour {
	public int steviloKolizij;
	public GameObject kNoge;
	// Use this for initialization
	public void Start () {
		kNoge =  GameObject.Find("Noge");
	}
	
	// Update is called once per frame
	public void Update () {
		Vector3 pozicija = transform.position;
		pozicija.y = kNoge.transform.position.y + 33;
		transform.position = pozicija;
		pozicija = transform.position;
		pozicija.x = kNoge.transform.position.x;
		transform.position = pozicija;
	}

	public void OnCollisionEnter(Collision collision) {
		// Each enter adds one and each exit takes one away, so zero means nothing is touching.
		steviloKolizij ++;
	}
	public void OnCollisionExit(Collision collision) {
		steviloKolizij --;
	}
}
