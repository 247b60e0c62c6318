/*
 * Collectible diamond for the current level. Start looks up the shared globals, audio and Baza,
 * moves SijDiamanta to local z 1, and deactivates the object when Baza.PostavimDiamant refuses
 * this level's slot. A touch by Glava or Klobuk while the player is alive collects it once: it
 * plays the pickup animation and sound, records it in Baza and copies Baza's diamond total into
 * the globals.
 */
using System;
using UnityEngine;

[Serializable]
public class Diamant : MonoBehaviour
{
	private AudioKontroler kAudio;

	private GlobalneSpremenljivke kGlobalneSpremenljivke;

	private Baza kBaza;

	private bool pobran;

	public virtual void Start()
	{
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
		kBaza = (Baza)GameObject.Find("Baza").GetComponent("Baza");
		Vector3 pos = GameObject.Find("SijDiamanta").transform.localPosition;
		pos.z = 1;
		GameObject.Find("SijDiamanta").transform.localPosition = pos;
		// The scene index is offset by 2, so scene 2 maps to diamond slot 0.
		if (!kBaza.PostavimDiamant(Application.loadedLevel - 2))
		{
			gameObject.SetActive(false);
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Glava" || other.gameObject.name == "Klobuk")
		{
			if (!kGlobalneSpremenljivke.mrtev && !pobran)
			{
				// The flag is set first, so a second trigger from Glava or Klobuk in the same
				// physics step cannot count the diamond twice.
				pobran = true;
				collider.enabled = false;
				animation.Play("pobranDiamant");
				kAudio.Predvajaj(kAudio.DIAMANT);
				kBaza.DiamantPobran(Application.loadedLevel - 2);
				kGlobalneSpremenljivke.steviloDiamantov = kBaza.DobiSteviloDiamantov();
			}
		}
	}

	public virtual void Unici()
	{
		GameObject.Find("SijDiamanta").renderer.enabled = false;
		GameObject.Find("SijDiamanta2").renderer.enabled = false;
	}
}
