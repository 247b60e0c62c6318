/*
 * Polls the linked Stikalo each frame and plays the default animation once, on the first frame
 * stanjeStikala is true. nehajPreverjat then stops all further checks, so the switch turning off
 * does nothing; KonecAnimacije only clears izvajanje.
 */
using UnityEngine;

public class DeckLevoZgoraj : MonoBehaviour {
	
	public GameObject kStikalo;
	private Stikalo kStikaloSkripta;
	
	bool nehajPreverjat;
	bool originalnoStanje;
	
	bool izvajanje;
	
	// Use this for initialization
	public virtual void Start () {
		originalnoStanje = true;
		kStikaloSkripta = (Stikalo) kStikalo.GetComponent("Stikalo");
	}
	
	// Update is called once per frame
	public virtual void Update () {
		PreverjajStanjeStikala();
		
	}
	
	private void PreverjajStanjeStikala(){
		if(nehajPreverjat)
			return;
		
		if(kStikaloSkripta.stanjeStikala && originalnoStanje == true && !izvajanje){
			nehajPreverjat=true;
			izvajanje=true;
			animation.Play();
			originalnoStanje = false;
		}
		
	}
	public virtual void KonecAnimacije(){
		izvajanje=false;
	}
}
