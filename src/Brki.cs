/*
 * Forwards the two Glava state calls to the Glava component found at Start, and gates the
 * "BrkiRastejo" animation by comparing how many times stopRasti was called with how many stars
 * nadaljujRasti has counted.
 */
using System;
using UnityEngine;

[Serializable]
public class Brki : MonoBehaviour
{
	private Glava kGlava;

	public int pobraneZvezdice = 0;

	private int funkcijaKlicana = 0;

	public virtual void Start()
	{
		kGlava = (Glava)GameObject.Find("Glava").GetComponent("Glava");
		pobraneZvezdice = 0;
		funkcijaKlicana = 0;
	}

	public virtual void Update()
	{
	}

	public virtual void NastaviPrestrasen()
	{
		kGlava.NastaviPrestrasen();
	}

	public virtual void NastaviNormalno()
	{
		kGlava.NastaviNormalno();
	}

	public virtual void stopRasti()
	{
		funkcijaKlicana++;
		// The clip freezes only once calls outnumber stars: with pobraneZvezdice 1, the first call
		// makes the count 1 and growth continues, and the second makes it 2 and stops it.
		if (pobraneZvezdice < funkcijaKlicana)
		{
			animation["BrkiRastejo"].speed = 0f;
		}
	}

	public virtual void nadaljujRasti()
	{
		pobraneZvezdice++;
		animation["BrkiRastejo"].speed = 1f;
	}
}
