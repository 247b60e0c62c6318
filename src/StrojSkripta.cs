/*
 * Starts and stops the machine's StrojRudnikAnimacja each time the Stikalo1 switch turns on, and
 * passes door open and close requests on to the VrataStroja script on Duri.
 */
using UnityEngine;

[System.Serializable]
public class StrojSkripta : MonoBehaviour {
	
	GameObject kStroj;
	public GameObject kStikalo;
	public GameObject kDuri;
	public VrataStroja kDuriSkripta;
	Stikalo kStikaloSkripta;
	
	private bool animacijaIgra = true;
	private bool prejsna;
	
	public virtual void Start () {
	
		kDuri = GameObject.Find("Duri");
		kStikalo = GameObject.Find("Stikalo1");
		kStikaloSkripta = (Stikalo)(kStikalo.GetComponent("Stikalo"));
		kDuriSkripta = (VrataStroja)(kDuri.GetComponent("VrataStroja"));
		kStroj = GameObject.Find("Stroj");
		prejsna = false;
	}
	
	public virtual void Update () {
		
		PreverjajStanjeStikala();
	}
	
	
	private void PreverjajStanjeStikala(){
		
		
		// prejsna holds the switch state from the last frame, so only the off-to-on change toggles
		// the animation. A switch held on for many frames toggles it once, and it can toggle again
		// only after the switch reads off.
		if(kStikaloSkripta.stanjeStikala && prejsna == false){
			prejsna = true;
			if(animacijaIgra){
				animacijaIgra = false;
				animation["StrojRudnikAnimacja"].speed = 0;
				
			}else{
				animacijaIgra = true;
				animation["StrojRudnikAnimacja"].speed = 1;
				
			}
		
		}else if(!kStikaloSkripta.stanjeStikala){
			
			prejsna = false;
		}
		
	}
	
	
	public virtual void odpriVrata(){
		kDuriSkripta.odpriVrata();
	}
	public virtual void zapriVrata(){
		kDuriSkripta.zapriVrata();
	}
}
