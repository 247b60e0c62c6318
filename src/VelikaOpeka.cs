/*
 * Mirrors the linked switch: stanjeStikala true plays "velikaOpeka" and false plays
 * "velikaOpekaNazaj". originalnoStanje tracks which clip ran last. izvajanje blocks a new clip
 * until KonecAnimacije clears it, so a switch change during a clip is acted on in the next free
 * frame.
 */
using UnityEngine;

public class VelikaOpeka : MonoBehaviour {
	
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
		if(kStikaloSkripta.stanjeStikala && originalnoStanje == true && !izvajanje){
			izvajanje=true;
			animation.Play("velikaOpeka");
			originalnoStanje = false;
		}else if(kStikaloSkripta.stanjeStikala == false && originalnoStanje == false && !izvajanje){
			izvajanje=true;
			animation.Play("velikaOpekaNazaj");
			originalnoStanje = true;
		}
		
	}
	
	public virtual void KonecAnimacije(){
		izvajanje=false;
	}
	
}
