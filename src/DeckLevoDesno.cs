/*
 * Waits for the linked Stikalo's stanjeStikala to become true, then plays the default animation on
 * DeckLevo and on this object. After that, nehajPreverjat ends all checks, so switching back off
 * has no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class DeckLevoDesno : MonoBehaviour
{
	private GameObject kDeckLevo;

	public GameObject kStikalo;

	private Stikalo kStikaloSkripta;

	private bool nehajPreverjat;

	public virtual void Start()
	{
		kStikaloSkripta = (Stikalo)kStikalo.GetComponent("Stikalo");
		kDeckLevo = GameObject.Find("DeckLevo");
	}

	public virtual void Update()
	{
		PreverjajStanjeStikala();
	}

	private void PreverjajStanjeStikala()
	{
		if (nehajPreverjat)
		{
			return;
		}
		if (kStikaloSkripta.stanjeStikala)
		{
			nehajPreverjat = true;
			kDeckLevo.animation.Play();
			animation.Play();
		}
	}
}
