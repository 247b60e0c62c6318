/*
 * Runs the chapter menu for the three buttons Chapter1–Chapter3. A touch that begins on an
 * unlocked button marks it pressed, plays the button sound and dims it to alpha 0.8. Once no
 * fingers remain on the screen, each pressed button is restored and reported to Baza as the chosen
 * chapter, and the Tema fade-out plays.
 */
using UnityEngine;

[System.Serializable]
public class VsiChapteri : MonoBehaviour {
	
	private GameObject[] poljeGumbov=new GameObject[3];
	private Baza kBaza;
	private bool[] poljeOdklenjenih = new bool[3];	
	private Texture2D teksturaLocked;
	private AudioKontroler kAudio;
	private bool[] upDown = new bool[3];
	public virtual void Start () {
		PlayerPrefs.SetInt("PrihajamIzMenija", 0);
		teksturaLocked = Resources.Load("podlage/slike/locked") as Texture2D;
		kBaza = (Baza)(GameObject.Find("Baza").GetComponent("Baza"));
		kAudio = (AudioKontroler)(GameObject.Find("AudioKontroler").GetComponent("AudioKontroler"));
		
		for(var i = 0; i < poljeGumbov.Length; i++){

			poljeGumbov[i] = GameObject.Find("Chapter"+(i+1));
			poljeOdklenjenih[i] = true;
			upDown[i]=false;
		}
		
		nastaviSvetove();
		
		
		

	}
	
	public virtual void Update () {
		
		
		var stTouchov = Input.touchCount;
		var ray = new Ray();
		var hit = new RaycastHit();
		
		for(var i=0; i<poljeGumbov.Length; i++){
			
			for(var j=0; j<stTouchov; j++){
				
				ray = Camera.main.ScreenPointToRay( Input.GetTouch(j).position);
				
				// The ray reaches at most 100 units, and locked chapters ignore touches.
				if( (Input.GetTouch(j).phase == TouchPhase.Began) && jeOdklenjen(i+1) && poljeGumbov[i].collider.Raycast(ray, out hit, 100.0f)  ){
					upDown[i]=true;
					kAudio.Predvajaj(kAudio.GUMB);
					
					Color teksture = poljeGumbov[i].renderer.material.color;
					teksture.a = 0.8f;
					poljeGumbov[i].renderer.material.color = teksture;
					
				}
				
				
				
			}
			
			
		}
		
		for(var i=0; i<poljeGumbov.Length; i++){
			
			
			// Input.touchCount is 0 only after every finger is lifted. If several buttons were
			// pressed, each is reported in turn and the highest index is set last.
			if( Input.touchCount==0 && upDown[i]  ){
				
				upDown[i] = false;
				Color teksture = poljeGumbov[i].renderer.material.color;
				teksture.a = 1;
				poljeGumbov[i].renderer.material.color = teksture;
				kBaza.NastaviIzbranChapter(i+1);
				
				GameObject.Find("Tema").animation.Play("fadeoutTema");
			}
		}
	}
	
	
	//************************************************************************************************************
	
	private void nastaviSvetove(){		
		// Starts at index 1, so Chapter1 is never locked. Chapter n is checked with
		// DobiStanjeSveta(n).
		for( var i = 1; i < poljeGumbov.Length; i++ ){
			if( !kBaza.DobiStanjeSveta(i+1) ){
				poljeGumbov[i].renderer.material.mainTexture = teksturaLocked;
				poljeOdklenjenih[i] = false;
			}
		}
	}
	
	
	/// <summary>
	/// stevilkaSveta is 1-based: 1–3 maps to indexes 0–2.
	/// </summary>
	public virtual bool jeOdklenjen(int stevilkaSveta){
		return poljeOdklenjenih[stevilkaSveta-1];
	}
	
	
}
