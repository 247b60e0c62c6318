/*
 * Exposes naslednjiLevel, which plays the naslednjiLevel animation on the GlobalnaTema object.
 */
using UnityEngine;

[System.Serializable]
public class koncnoNavodilo : MonoBehaviour {

	public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
		
	}
	
	public virtual void naslednjiLevel () {
		
		GameObject.Find("GlobalnaTema").animation.Play("naslednjiLevel");
		
	}
}
