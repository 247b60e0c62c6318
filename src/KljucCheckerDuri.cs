using UnityEngine;
public class KljucCheckerDuri : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Calling this has no effect.
	/// </summary>
	public void PreverjajStanjeStikala()
	{
	
	}
}
