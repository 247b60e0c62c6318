/*
 * Calls SkrijPavzo on the MeniPavze object while any touch that is beginning, moving or stationary
 * hits this collider, or while the O key is held.
 */
using UnityEngine;

public class GumbContinue : MonoBehaviour {
	
	public int stanje = 1;
	
	//Objekti
	GlobalneSpremenljivke kGlobalneSpremenljivke;
	MeniPavze kMeniPavze;
	
	// Use this for initialization
	public virtual void Start () {
		kGlobalneSpremenljivke = (GlobalneSpremenljivke) GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		kMeniPavze = (MeniPavze) GameObject.Find("MeniPavze").GetComponent("MeniPavze");
	}
	
	/// <summary>
	/// Awake and Start both look up GlobalneSpremenljivke, but kMeniPavze is found only in Start,
	/// so it is null before the first Update.
	/// </summary>
	public virtual void Awake(){
		kGlobalneSpremenljivke = (GlobalneSpremenljivke) GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// Each ray comes from its own touch's position, so SkrijPavzo can run once per touching
		// finger and on every frame the touch is held.
		for (var i = 0; i < Input.touchCount; ++i) {

		    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
		    RaycastHit hit= new RaycastHit();
			if(Input.GetTouch(i).phase ==  TouchPhase.Began || Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary){
				if (collider.Raycast (ray, out hit, 100.0f))
					kMeniPavze.SkrijPavzo();
			}
		}
		
		if(Input.GetKey(KeyCode.O))
			kMeniPavze.SkrijPavzo();
	}
}
