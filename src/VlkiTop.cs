/*
 * When the linked switch turns on, plays the animation on the "SpicastaKroglaTop" object and
 * latches nehajPreverjat. Once that ball reports NALODANA, plays its own default animation a
 * single time, guarded by izstreljena. DodajMaso forwards to the ball's DajMaso.
 */
using UnityEngine;

public class VlkiTop : MonoBehaviour {
	
	public GameObject kStikalo;
	private Stikalo kStikaloSkripta;
	
	bool nehajPreverjat;
	bool originalnoStanje;
	
	bool izvajanje;
	
	private SpicastaKroglaTop kKrogla;
	
	private GameObject kKroglaTop;
	
	private bool izstreljena;
	// Use this for initialization
	
	public virtual void Awake(){
		originalnoStanje = true;
		
		// kStikalo must be set in the Inspector before Awake, and both finds use the name
		// "SpicastaKroglaTop".
		kStikaloSkripta = (Stikalo) kStikalo.GetComponent("Stikalo");
		kKrogla = (SpicastaKroglaTop) GameObject.Find("SpicastaKroglaTop").GetComponent("SpicastaKroglaTop");
		kKroglaTop = GameObject.Find("SpicastaKroglaTop");
	}
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		PreverjajStanjeStikala();
		
	}
	
	private void PreverjajStanjeStikala(){
		// This check runs before the switch check, so the launch plays in the first frame after
		// the ball sets NALODANA.
		if(nehajPreverjat && kKrogla.NALODANA && !izstreljena){
			animation.Play();
			izstreljena = true;
		}
		
		if(kStikaloSkripta.stanjeStikala && originalnoStanje == true && !izvajanje){
			nehajPreverjat = true;
			izvajanje=true;
			kKroglaTop.animation.Play();
			originalnoStanje = false;
		}
		
	}
	public virtual void KonecAnimacije(){
		izvajanje=false;
	}
	
	public virtual void DodajMaso(){
		kKrogla.DajMaso();
	}
}
