/*
 * Acts as a back button. A touch that begins on this collider plays the GUMB sound and sets alpha
 * to 0.8; once no touches remain, alpha goes back to 1, the "PrihajamIzMenija" pref is set to 1,
 * and "fadeoutBack" plays on the "Tema" object. Pressing Escape does the same without a touch.
 */
using UnityEngine;

public class Back : MonoBehaviour {
	
	private AudioKontroler kAudio;
	private bool upDown;
	private GameObject kTema;
	
	// Use this for initialization
	public virtual void Start () {
		kTema = GameObject.Find("Tema");
		kAudio = (AudioKontroler) GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		
		if(Input.touchCount > 0)
			if(Input.GetTouch(0).phase == TouchPhase.Began && collider.Raycast(ray, out hit, 100.0f)){
				upDown = true;
				kAudio.Predvajaj(kAudio.GUMB);
				Color pritisnjen = renderer.material.color;
				pritisnjen.a = 0.8f;
				renderer.material.color = pritisnjen;
			}
		
		// Lifting the finger anywhere triggers this once upDown is set; clearing upDown keeps it
		// from repeating on later frames.
		if(Input.touchCount == 0 && upDown){
			upDown = false;
			Color spuscen = renderer.material.color;
			spuscen.a = 1.0f;
			renderer.material.color = spuscen;
			PlayerPrefs.SetInt("PrihajamIzMenija", 1);
			kTema.animation.Play("fadeoutBack");
		}
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			PlayerPrefs.SetInt("PrihajamIzMenija", 1);
			kTema.animation.Play("fadeoutBack");
		}
	}
}
