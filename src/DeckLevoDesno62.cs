/*
 * Mirrors the linked Stikalo each frame: when it is on and odprto is false, "bat62" is played, and
 * when it is off and odprto is true, "bat62nazaj" is played. odprto changes only through
 * nastaviOdprto and nastaviZaprto, so Play is requested every frame until one of them runs.
 */
using System;
using UnityEngine;

[Serializable]
public class DeckLevoDesno62 : MonoBehaviour
{
	private GameObject kDeckLevo;

	public GameObject kStikalo;

	private Stikalo kStikaloSkripta;

	private bool nehajPreverjat;

	private bool odprto;

	public virtual void Start()
	{
		kStikaloSkripta = (Stikalo)kStikalo.GetComponent("Stikalo");
	}

	public virtual void Update()
	{
		PreverjajStanjeStikala();
	}

	private void PreverjajStanjeStikala()
	{
		if (kStikaloSkripta.stanjeStikala)
		{
			if (!odprto)
			{
				animation.Play("bat62");
			}
		}
		else if (odprto)
		{
			animation.Play("bat62nazaj");
		}
	}

	public virtual void nastaviOdprto()
	{
		odprto = true;
	}

	public virtual void nastaviZaprto()
	{
		odprto = false;
	}
}
