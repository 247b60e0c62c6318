using UnityEngine;

/// <summary>
/// End-of-level menu. Its buttons (GumbNextKS, GumbRestartKS, GumbMenu) are children of this
/// object, hidden through their renderers and colliders until the room is finished.
/// </summary>
public class MeniKonec : MonoBehaviour {

	GlobalneSpremenljivke kGlobalneSpremenljivke;

	void Start () {
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		Prikazi(false);
	}

	/// <summary>
	/// Shows the menu and stops the game; each button sets time back to 1 before it leaves.
	/// </summary>
	public void PrikaziKonec()
	{
		Prikazi(true);
		kGlobalneSpremenljivke.jeKonecIgre = true;
		kGlobalneSpremenljivke.jePavza = true;
		Time.timeScale = 0;
	}

	void Prikazi(bool vidno)
	{
		for(int i = 0; i < transform.childCount; i++)
		{
			GameObject gumb = transform.GetChild(i).gameObject;
			gumb.renderer.enabled = vidno;
			if(gumb.collider != null)
				gumb.collider.enabled = vidno;
		}
	}
}
