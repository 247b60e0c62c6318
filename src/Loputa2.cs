/*
 * Mirrors the linked switch with two clips: when stanjeStikala is true it plays "loputa2Odpri",
 * and when false again "loputa2Zapri". originalnoStanje records which clip ran last. izvajanje
 * blocks a new clip until KonecAnimacije runs, so a switch change during a clip is acted on in the
 * first frame after.
 */
using UnityEngine;

public class Loputa2 : MonoBehaviour {
	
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
			animation.Play("loputa2Odpri");
			originalnoStanje = false;
		}else if(kStikaloSkripta.stanjeStikala == false && originalnoStanje == false && !izvajanje){
			izvajanje=true;
			animation.Play("loputa2Zapri");
			originalnoStanje = true;
		}
		
	}
	
	public virtual void KonecAnimacije(){
		izvajanje=false;
	}
	
}
