/*
 * Shows the total star count from Baza in this TextMesh and moves the text left as the count grows
 * past one, then two digits. This keeps the left-aligned number in place. A negative count leaves
 * the position unchanged.
 */
using UnityEngine;

[System.Serializable]
public class TotalStars : MonoBehaviour {
	
	private Baza kBaza;
	
	public virtual void Start () {
	
		kBaza = (Baza)(GameObject.Find("Baza").GetComponent("Baza"));//poiscemo stevilo zvezdic
		int zvezdice = kBaza.DobiSkupnoSteviloZvezdic();
		
		GetComponent<TextMesh>().text = ""+zvezdice;
		
		
		//PREMIKANJE, zato ker so stevilke levo poravnane
		
		if(zvezdice < 10 && zvezdice > -1){
		transform.position = new Vector3(249.6f, transform.position.y, transform.position.z);
		
		}
		if(zvezdice < 100 && zvezdice > 9){
		transform.position = new Vector3(241.9f, transform.position.y, transform.position.z);
		
		}
		if(zvezdice > 99){
		transform.position = new Vector3(235.6f, transform.position.y, transform.position.z);
		
		}

	}
	
	public virtual void Update () {
	
		
	}
}
