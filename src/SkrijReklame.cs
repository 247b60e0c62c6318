/*
 * Hides ads through AdvertisementHandler as soon as this object starts.
 */
using UnityEngine;

[System.Serializable]
public class SkrijReklame : MonoBehaviour {

	public virtual void Start () {
		AdvertisementHandler.HideAds();
	}
	
	public virtual void Update () {
	
	}
}
