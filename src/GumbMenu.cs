/*
 * Leaves the current scene: a touch over this collider in Began, Moved or Stationary phase hides
 * ads, sets Time.timeScale back to 1 and plays the izhodIzScene clip on GlobalnaTema. Holding the
 * c key does the same, without hiding ads.
 */
using UnityEngine;

public class GumbMenu : MonoBehaviour {

	public int stanje = 1;
	
	
	private GlobalneSpremenljivke kGlobalneSpremenljivke;
	
	GameObject kGlobalnaTema;
	
	MeniPavze kMeniPavze;
	
	// Use this for initialization
	void Start () {
		kGlobalnaTema = GameObject.Find("GlobalnaTema");
	}
	
	void Awake(){
		
	}
	
	// Update is called once per frame
	void Update () {
		//ios
		
	int steviloPressov = Input.touchCount;
			for(int i=0; i<steviloPressov; i++){
			
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit = new RaycastHit();
				
				
				if( Input.GetTouch(i).phase == TouchPhase.Began || Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary ){
					
					if(collider.Raycast(ray, out hit, 100f)){
						
						// Runs on every frame a touch stays on the button, not just on the first
						// contact.
						AdvertisementHandler.HideAds();
						Time.timeScale = 1; //unpause game
						kGlobalnaTema.animation.Play("izhodIzScene");
						
					}
				}
			
			
			}
		
		
		//PC inout
		if(Input.GetKey ("c")){
			// The time scale is reset first, because a scale of zero would keep the clip from
			// advancing.
			Time.timeScale = 1; //unpause game
			kGlobalnaTema.animation.Play("izhodIzScene");
		}
		
		
	}
}
