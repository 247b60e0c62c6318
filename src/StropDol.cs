/*
 * Once the assigned switch turns on, plays the StropJame animation and this object's own animation
 * a single time, then stops checking.
 */
using UnityEngine;

[System.Serializable]
public class StropDol : MonoBehaviour {
	
	GameObject kStropJame;
	public GameObject kStikalo;
	Stikalo kStikaloSkripta;
	private bool nehajPreverjat = false;
	
	public virtual void Start () {
	
		
		kStikaloSkripta = (Stikalo)(kStikalo.GetComponent("Stikalo"));
		kStropJame = GameObject.Find("StropJame");

	}
	
	public virtual void Update () {
		
		PreverjajStanjeStikala();
	}
	
	
	private void PreverjajStanjeStikala(){
		
		
		if(nehajPreverjat){
			return;
		}
		
		if(kStikaloSkripta.stanjeStikala){
			nehajPreverjat = true;
			kStropJame.animation.Play();
			animation.Play();
			
		}
		
	}
}
