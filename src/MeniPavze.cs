using UnityEngine;

/// <summary>
/// Pause menu. Paused means GlobalneSpremenljivke.jePavza true and time scale 0. The frame
/// MeniPavzeOkvir and its buttons GumbContinueS, GumbRestartS and GumbMenuS stay active objects,
/// because GlobalneSpremenljivke finds them by name, so they are shown and hidden through their
/// renderers and colliders.
/// </summary>
public class MeniPavze : MonoBehaviour {

	GlobalneSpremenljivke kGlobalneSpremenljivke;
	GameObject[] kDeli;

	bool prikazana;
	bool ustaviCas;
	bool prejsnjaRotacija;

	void Start () {
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		kDeli = new GameObject[] {GameObject.Find("MeniPavzeOkvir"), GameObject.Find("GumbContinueS"), GameObject.Find("GumbRestartS"), GameObject.Find("GumbMenuS")};
		Prikazi(false);
	}

	// Time stops on the frame after the pause opens: GlobalneSpremenljivke.Update reads jePavza and
	// the time scale right after PrikaziPavzo, and the key that paused must not also leave or
	// resume.
	void Update () {
		if(ustaviCas)
		{
			Time.timeScale = 0;
			ustaviCas = false;
		}
	}

	/// <summary>
	/// Pauses only while GlobalnaTema allows it (dovoljenjePavze).
	/// </summary>
	public void PrikaziPavzo()
	{
		if(!kGlobalneSpremenljivke.dovoljenjePavze || prikazana)
			return;
		prikazana = true;
		PrepovejRotacijo();
		kGlobalneSpremenljivke.jePavza = true;
		ustaviCas = true;
		Prikazi(true);
	}

	public void SkrijPavzo()
	{
		if(prikazana)
		{
			prikazana = false;
			DovoliRotacijo();
		}
		Prikazi(false);
		ustaviCas = false;
		kGlobalneSpremenljivke.jePavza = false;
		Time.timeScale = 1;
	}

	public void PrepovejRotacijo()
	{
		prejsnjaRotacija = kGlobalneSpremenljivke.dovoljenjeRotacije;
		kGlobalneSpremenljivke.dovoljenjeRotacije = false;
	}

	public void DovoliRotacijo()
	{
		kGlobalneSpremenljivke.dovoljenjeRotacije = prejsnjaRotacija;
	}

	void Prikazi(bool vidno)
	{
		foreach(GameObject del in kDeli)
		{
			del.renderer.enabled = vidno;
			if(del.collider != null)
				del.collider.enabled = vidno;
		}
	}
}
