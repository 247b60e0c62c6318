/*
 * Handles the right-move button from touches and from the right arrow key. While the button is
 * held, it sets the head body's velocity to 200 along the axis and sign chosen by the shared
 * stanje value, turns the head and starts the walk clip when allowed. Press flags live on the
 * shared GlobalneSpremenljivke component, so the left button sees them: a press is ignored while
 * left is already down, and a release stops motion only when left is not down. While
 * trenutnoSeVrti is set, input is not read and a pending press is released once.
 */
using UnityEngine;

public class GumbDesno : MonoBehaviour {

	public int stanje = 1;
	
	private GlobalneSpremenljivke kGlobalneSpremenljivke;
	
	/// <summary>
	/// Set by any touch in a holding phase, even one off this button; the first frame with
	/// trenutnoSeVrti set clears it and releases the button once.
	/// </summary>
	private bool sprostiGumb = false;
	private Texture2D teksturaPress;
	private Texture2D teksturaRelease;
	NogePodaljsek kNogePodaljsek;
	
	/// <summary>
	/// Touch index from the last press of this button, -1 before any press; it is kept after
	/// release and bounds-checked against Input.touchCount before use.
	/// </summary>
	private int ID = -1;
	
	GameObject kGlava;
	GameObject kNoge;

	// Use this for initialization
	void Start () {
		kNoge = GameObject.Find("Noge");
		kGlava = GameObject.Find("Glava");
		
		teksturaPress = Resources.Load("puscica2") as Texture2D;
		teksturaRelease = Resources.Load("puscica") as Texture2D;
		
		// GameObject.Find returns null for a missing object, so the GetComponent call on it throws
		// here in Start.
		kNogePodaljsek = (NogePodaljsek)GameObject.Find("NogePodaljsek").GetComponent("NogePodaljsek");;
	}
	
	void Awake(){
		// Done in Awake so the shared state is set before this object's Start and Update read it.
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
	}
	
	// Update is called once per frame
	void Update () {
		if(kGlobalneSpremenljivke.trenutnoSeVrti == true){
			
			if(sprostiGumb== true){
				sprostiGumb = false;
				renderer.material.mainTexture = teksturaRelease;
			
				kGlobalneSpremenljivke.jeSprosceno=true;
				kGlobalneSpremenljivke.pritisnjenDesni=false;
			
				if(kGlobalneSpremenljivke.pritisnjenLevi == false){
					// Axis rule used by every stop: stanje 1 or 3 clears x, any other value clears
					// y; for example, stanje 2 with head velocity (5, 30, 0) becomes (5, 0, 0).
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
				
				
				// Began, Moved and Stationary all count as holding; Ended is handled below, and
				// Canceled is not handled.
				if( Input.GetTouch(i).phase == TouchPhase.Moved || (Input.GetTouch(i).phase == TouchPhase.Began ||Input.GetTouch(i).phase == TouchPhase.Stationary )){
							if(sprostiGumb==false){
								sprostiGumb=true;
							}
							
							
					// The hit needs pritisnjenLevi to be false, so while the left button is down a
					// touch on this button does not start right movement.
					if(collider.Raycast(ray, out hit, 100f) && !(kGlobalneSpremenljivke.pritisnjenLevi)){
						//test za animo nog ki se kličize
						if(!kGlobalneSpremenljivke.dovoljenjeHoje){
							// This return leaves Update at once and skips the remaining touches
							// and the keyboard checks for this frame.
							return;
						}
						
						// The walk clip needs colliding above 1 and naRocici false; because this
						// check runs before the head turn below, the first touch after facing left
						// starts walking one frame later.
						if(kGlobalneSpremenljivke.smerLudeka==1 && kNogePodaljsek.colliding>1 && !(kGlobalneSpremenljivke.naRocici)) {
							kNoge.animation.Play ("HojaDesno", PlayMode.StopAll);
						}
					
					
					
					
						// Recorded so the check further down can tell when this finger slides off
						// the button.
						ID = i;
					
					
						if(renderer.material.mainTexture != teksturaPress){
							renderer.material.mainTexture = teksturaPress;
						}
						
						// Only the head's velocity is set; the two untouched axes keep their
						// values, so stanje 3 turns (10, 4, 0) into (-200, 4, 0), and any stanje
						// outside 1 to 4 leaves it as it is.
						if(kGlobalneSpremenljivke.stanje == 1){
							kGlava.rigidbody.velocity = new Vector3(200f, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
						}
						
						if (kGlobalneSpremenljivke.stanje == 2){
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, -200f, kGlava.rigidbody.velocity.z);
						}
						
						if(kGlobalneSpremenljivke.stanje == 3){
							kGlava.rigidbody.velocity = new Vector3(-200f, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
						}
						
						if (kGlobalneSpremenljivke.stanje == 4){
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, 200f, kGlava.rigidbody.velocity.z);
						}
					
						// Zero static friction on this button's own collider material, set again
						// on every held frame.
						gameObject.collider.material.staticFriction = 0;
						
						
						// Turns the head and sets smerLudeka to 1, so the turn plays once for each
						// change of direction.
						if(kGlobalneSpremenljivke.smerLudeka == 2){
						if(Input.GetTouch(i).phase == TouchPhase.Began || kGlobalneSpremenljivke.pritisnjenLevi == false){
							kGlava.animation.Play("glavaLevo");
							kGlobalneSpremenljivke.smerLudeka = 1; 
						}
						}
					
						
						kGlobalneSpremenljivke.jeSprosceno=false;
						kGlobalneSpremenljivke.pritisnjenDesni=true;
						kGlobalneSpremenljivke.smer = 0; //desno
					}
					// Runs for every held touch, not only the one that hit; if the recorded touch
					// is now off the button, it shows as released but velocity is kept.
					if((Input.touchCount-1)>=ID && ID > -1){
					if(!(collider.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(ID).position), out hit, 100f))){
						
						if(renderer.material.mainTexture != teksturaRelease){
							renderer.material.mainTexture = teksturaRelease;
						}
						
						kGlobalneSpremenljivke.jeSprosceno=true;
						kGlobalneSpremenljivke.pritisnjenDesni=false;
					}
					}
				}else if( Input.GetTouch(i).phase == TouchPhase.Ended){
				// Only an ended touch that is over the button releases it; lifting a finger
				// elsewhere changes nothing here.
				if(collider.Raycast(ray, out hit, 100f)){
						
						if(renderer.material.mainTexture != teksturaRelease){
							renderer.material.mainTexture = teksturaRelease;
						}
						
						kGlobalneSpremenljivke.jeSprosceno=true;
						kGlobalneSpremenljivke.pritisnjenDesni=false;
						
						if(kGlobalneSpremenljivke.pritisnjenLevi == false){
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
			
			//PC
			if(Input.GetKey("right")){
					//test za animo nog ki se kličize
						if(!kGlobalneSpremenljivke.dovoljenjeHoje){
							// Returning here also skips the GetKeyUp checks below for this frame.
							return;
						}
				
					// Unlike the touch path, the key press is not blocked by pritisnjenLevi.
					kGlobalneSpremenljivke.pritisnjenDesni = true;
				
					if(kGlobalneSpremenljivke.stanje == 1){
							kGlava.rigidbody.velocity = new Vector3(200f, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
					}
						
						if (kGlobalneSpremenljivke.stanje == 2){
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, -200f, kGlava.rigidbody.velocity.z);
						}
						
						if(kGlobalneSpremenljivke.stanje == 3){
							kGlava.rigidbody.velocity = new Vector3(-200f, kGlava.rigidbody.velocity.y, kGlava.rigidbody.velocity.z);
						}
						
						if (kGlobalneSpremenljivke.stanje == 4){
							kGlava.rigidbody.velocity = new Vector3(kGlava.rigidbody.velocity.x, 200f, kGlava.rigidbody.velocity.z);
						}
						
						gameObject.collider.material.staticFriction = 0;
						
						kGlobalneSpremenljivke.jeSprosceno=false;
						
						kGlobalneSpremenljivke.smer = 0;
						
						// Here the turn comes before the walk check, so with the key a direction
						// change and the walk clip start in the same frame.
						if(kGlobalneSpremenljivke.smerLudeka == 2){
							kGlava.animation.Play("glavaLevo");
							kGlobalneSpremenljivke.smerLudeka = 1; 
						}
						
						if(kGlobalneSpremenljivke.smerLudeka==1 && kNogePodaljsek.colliding>1 && !(kGlobalneSpremenljivke.naRocici)) {
							kNoge.animation.Play ("HojaDesno", PlayMode.StopAll);
						}
						
						
			}
			
			// GetKeyUp is true only in the frame the key comes up, so each release clears the
			// flags once.
			if(Input.GetKeyUp("right")){
					kGlobalneSpremenljivke.jeSprosceno=true;
					kGlobalneSpremenljivke.pritisnjenDesni=false;
			}
			// Stopping checks the left key itself, not the shared pritisnjenLevi flag.
			if(Input.GetKeyUp("right") && !(Input.GetKey("left"))){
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
