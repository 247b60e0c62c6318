/*
 * Handles the left-move button in the same way as the right one, with every direction mirrored.
 * While held, it sets the head's velocity to 200 along the stanje axis with the opposite sign,
 * turns the head to smerLudeka 2 and sets smer to 1. It shares press flags with the right button
 * through GlobalneSpremenljivke, so a press is ignored while right is down and a release stops
 * motion only if right is up. While trenutnoSeVrti is set, a pending press is released once.
 */
using UnityEngine;

public class GumbLevo : MonoBehaviour {

	

	public int stanje = 1;
	
	private GlobalneSpremenljivke kGlobalneSpremenljivke;
	
	/// <summary>
	/// Raised by any touch in a holding phase; cleared by the first frame of trenutnoSeVrti, which
	/// forces a single release.
	/// </summary>
	private bool sprostiGumb = false;
	private Texture2D teksturaPress;
	private Texture2D teksturaRelease;
	NogePodaljsek kNogePodaljsek;
	GameObject kGlava;
	GameObject kNoge;
	

	
	/// <summary>
	/// Index of the touch that last pressed this button, -1 before the first press; checked against
	/// the current touch count before it is read.
	/// </summary>
	private int ID = -1;

	// Use this for initialization
	void Start () {
		kNoge = GameObject.Find("Noge");
		kGlava = GameObject.Find("Glava");
		
		teksturaPress = Resources.Load("puscica2") as Texture2D;
		teksturaRelease = Resources.Load("puscica") as Texture2D;
		
		// Found in Start, which still runs before this object's first Update that reads it; a
		// missing object throws here.
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		kNogePodaljsek = (NogePodaljsek)GameObject.Find("NogePodaljsek").GetComponent("NogePodaljsek");
	}
	
	// Update is called once per frame
	void Update () {
		if(kGlobalneSpremenljivke.trenutnoSeVrti == true){
			
			if(sprostiGumb== true){
				sprostiGumb = false;
				renderer.material.mainTexture = teksturaRelease;
				
				kGlobalneSpremenljivke.jeSprosceno=true;
				kGlobalneSpremenljivke.pritisnjenLevi=false;
				
				if(kGlobalneSpremenljivke.pritisnjenDesni == false){
					// Stops only when right is not held: stanje 1 or 3 clears x and other values
					// clear y, for both the legs and the head.
					if(kGlobalneSpremenljivke.stanje == 1 || kGlobalneSpremenljivke.stanje == 3){
						
						kNoge.rigidbody.velocity = new Vector3(0, kNoge.rigidbody.velocity.y, kNoge.rigidbody.velocity.z);
						kGlava.rigidbody.velocity = new Vector3(0, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
					
					} else {
						
						kNoge.rigidbody.velocity = new Vector3(kNoge.rigidbody.velocity.x, 0, kNoge.rigidbody.velocity.z);
						kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, 0, kGlava.rigidbody.velocity.z);
					}
				}
			}
			
		
		} else {
			
			
		
		//iOS
		//test 1: ali je kateri pritisnjen
			int steviloPressov = Input.touchCount;
			
			for(int i=0; i<steviloPressov; i++){

			
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				RaycastHit hit = new RaycastHit();
				
				
				// Holding phases are Began, Moved and Stationary; a Canceled touch matches neither
				// this branch nor the Ended branch below.
				if( Input.GetTouch(i).phase == TouchPhase.Moved || (Input.GetTouch(i).phase == TouchPhase.Began ||Input.GetTouch(i).phase == TouchPhase.Stationary )){
						if(sprostiGumb==false){
							sprostiGumb = true;
						}
					
					
					// A touch on this button is ignored while pritisnjenDesni is true, so right
					// keeps priority once it is down.
					if(collider.Raycast(ray, out hit, 100f) && !(kGlobalneSpremenljivke.pritisnjenDesni)){
						
						//test za animo nog ki se kličize
						if(!kGlobalneSpremenljivke.dovoljenjeHoje){
							// Leaves Update entirely, so later touches and the keyboard are not
							// read this frame.
							return;
						}
						
						
						// Walking left needs smerLudeka 2, colliding above 1 and naRocici false;
						// the head turn comes later, so walking starts a frame after turning.
						if(kGlobalneSpremenljivke.smerLudeka==2 && kNogePodaljsek.colliding>1 && !(kGlobalneSpremenljivke.naRocici)) {
							kNoge.animation.Play ("HojaLevo", PlayMode.StopAll);
						}
						
						
						ID = i;
						
						
						if(renderer.material.mainTexture != teksturaPress){
							renderer.material.mainTexture = teksturaPress;
						}
						
						
						// Mirror of the right button: stanje 1 gives -200 on x, 2 gives +200 on y,
						// 3 gives +200 on x and 4 gives -200 on y; for example, stanje 4 turns (3,
						// 50, 0) into (3, -200, 0).
						if(kGlobalneSpremenljivke.stanje == 1){
							kGlava.rigidbody.velocity = new Vector3(-200f, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
						}
						
						if (kGlobalneSpremenljivke.stanje == 2){
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, 200f, kGlava.rigidbody.velocity.z);
						}
						
						if(kGlobalneSpremenljivke.stanje == 3){
							kGlava.rigidbody.velocity = new Vector3(200f, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z); //sem mau z desnm nhrbtno obrnEN
						}
						
						if (kGlobalneSpremenljivke.stanje == 4){
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, -200f, kGlava.rigidbody.velocity.z);
						}
						
						gameObject.collider.material.staticFriction = 0;
						
						
						kGlobalneSpremenljivke.jeSprosceno=false;
						kGlobalneSpremenljivke.pritisnjenLevi=true;
						
						kGlobalneSpremenljivke.smer = 1;
					
					
						// Switches smerLudeka from 1 to 2 and plays the head clip once per turn;
						// the clip name is the same one the right button plays.
						if(kGlobalneSpremenljivke.smerLudeka == 1){
						if(Input.GetTouch(i).phase == TouchPhase.Began || kGlobalneSpremenljivke.pritisnjenDesni == false){
							kGlava.animation.Play("glavaLevo");
							kGlobalneSpremenljivke.smerLudeka = 2; 
						}
						}
					}
					// If the touch that pressed this button has moved off it, the press flags
					// clear but the velocity is kept.
					if((Input.touchCount-1)>=ID && ID > -1){
					if(!(collider.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(ID).position), out hit, 100f))){						
						if(renderer.material.mainTexture != teksturaRelease){
							renderer.material.mainTexture = teksturaRelease;
						}
						
						kGlobalneSpremenljivke.jeSprosceno=true;
						kGlobalneSpremenljivke.pritisnjenLevi=false;
					}
					}

				}
				
			
			
				// A separate if rather than else-if, but a touch has one phase, so only one of the
				// two branches runs; only an end over the button releases it.
				if( Input.GetTouch(i).phase == TouchPhase.Ended){
				if(collider.Raycast(ray, out hit, 100f)){
						
						if(renderer.material.mainTexture != teksturaRelease){
							renderer.material.mainTexture = teksturaRelease;
						}
						
						kGlobalneSpremenljivke.jeSprosceno=true;
						kGlobalneSpremenljivke.pritisnjenLevi=false;
						
						if(kGlobalneSpremenljivke.pritisnjenDesni == false){
							if(kGlobalneSpremenljivke.stanje == 1 || kGlobalneSpremenljivke.stanje == 3){
							
							kNoge.rigidbody.velocity = new Vector3(0, kNoge.rigidbody.velocity.y, kNoge.rigidbody.velocity.z);
							kGlava.rigidbody.velocity = new Vector3(0, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
						
							} else {
							
							kNoge.rigidbody.velocity = new Vector3(kNoge.rigidbody.velocity.x, 0, kNoge.rigidbody.velocity.z);
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, 0, kGlava.rigidbody.velocity.z);
							}
						}
						
				}
				
				
				}
			
			}

			//PC inout
			if(Input.GetKey("left")){
					//test za animo nog ki se kličize
						if(!kGlobalneSpremenljivke.dovoljenjeHoje){
							// Returning here also skips the GetKeyUp handling for this frame.
							return;
						}

				
						// In the keyboard path the walk check comes before the turn, so after
						// turning left the walk clip starts on the next held frame.
						if(kGlobalneSpremenljivke.smerLudeka==2 && kNogePodaljsek.colliding>1 && !(kGlobalneSpremenljivke.naRocici)) {
							kNoge.animation.Play ("HojaLevo", PlayMode.StopAll);
						}
				
						if(kGlobalneSpremenljivke.stanje == 1){
							kGlava.rigidbody.velocity = new Vector3(-200f, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
						}
						
						if (kGlobalneSpremenljivke.stanje == 2){
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, 200f, kGlava.rigidbody.velocity.z);
						}
						
						if(kGlobalneSpremenljivke.stanje == 3){
							kGlava.rigidbody.velocity = new Vector3(200f, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
						}
						
						if (kGlobalneSpremenljivke.stanje == 4){
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, -200f, kGlava.rigidbody.velocity.z);
						}
						
						gameObject.collider.material.staticFriction = 0;
						
						kGlobalneSpremenljivke.jeSprosceno=false;
						kGlobalneSpremenljivke.smer = 1;
						kGlobalneSpremenljivke.pritisnjenLevi=true;
						
						// Turns the head once when moving from facing right to facing left.
						if(kGlobalneSpremenljivke.smerLudeka == 1){
							kGlava.animation.Play("glavaLevo");
							kGlobalneSpremenljivke.smerLudeka = 2; 
						}
						
			}
			
			// GetKeyUp fires only in the frame the key is released.
			if(Input.GetKeyUp("left")){
					kGlobalneSpremenljivke.jeSprosceno=true;
					kGlobalneSpremenljivke.pritisnjenLevi=false;
			}
			// The stop is skipped while the right arrow is held, so the right key's velocity
			// stands.
			if(Input.GetKeyUp("left") && !(Input.GetKey("right"))){
					if(kGlobalneSpremenljivke.stanje == 1 || kGlobalneSpremenljivke.stanje == 3){
							
							kNoge.rigidbody.velocity = new Vector3(0, kNoge.rigidbody.velocity.y, kNoge.rigidbody.velocity.z);
							kGlava.rigidbody.velocity = new Vector3(0, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
							
					} else {
							
							kNoge.rigidbody.velocity = new Vector3(kNoge.rigidbody.velocity.x, 0, kNoge.rigidbody.velocity.z);
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, 0, kGlava.rigidbody.velocity.z);
					}
			}
		
		
		}
		
		
	}
}
