using UnityEngine;

public class NavodiloDiamant : MonoBehaviour {
	
	private Baza kBaza;
	
	// Use this for initialization
	public virtual void Start () {
		// Room number is the loaded scene index minus 2, so scene 12 asks about room 10. Hidden
		// when that room has no diamond or it was already collected.
		kBaza = (Baza) GameObject.Find("Baza").GetComponent("Baza");
		if( kBaza.PostavimDiamant(Application.loadedLevel-2) == false ){
			this.gameObject.renderer.enabled = false;
			this.transform.FindChild("NavodiloFlare").renderer.enabled = false;
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
}
