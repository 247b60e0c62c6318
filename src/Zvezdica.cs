/*
 * Star pickup. While the head or hat stays in its trigger, and the globals report the player alive
 * with dovoljenjeSmrti set, it disables its collider, plays the pickup clip and sound, raises the
 * shared star count and advances the Brki object's animation.
 */
using System;
using UnityEngine;

[Serializable]
public class Zvezdica : MonoBehaviour
{
    private AudioKontroler kAudio;

    private GlobalneSpremenljivke kGlobalneSpremenljivke;

    private bool pobrana;

    private GameObject kBrki;

    public virtual void Start()
    {
        kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
        kBrki = GameObject.Find("Brki");
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay(Collider other)
    {
        // Once the star is taken, pobrana stops any later stay step from counting it again.
        if (pobrana)
        {
            return;
        }
        if (other.gameObject.name == "Glava" || other.gameObject.name == "Klobuk")
        {
            if (!kGlobalneSpremenljivke.mrtev && kGlobalneSpremenljivke.dovoljenjeSmrti)
            {
                collider.enabled = false;
                animation.Play("pobranBonus");
                kGlobalneSpremenljivke.pobraneZvezdice = kGlobalneSpremenljivke.pobraneZvezdice + 1;
                kAudio.Predvajaj(kAudio.POBRANA_ZVEZDICA);
                // Counts 1, 2 and 3 each play their own Brki clip; higher counts play none.
                if (kGlobalneSpremenljivke.pobraneZvezdice == 1)
                {
                    kBrki.animation.Play("brki12");
                }
                if (kGlobalneSpremenljivke.pobraneZvezdice == 2)
                {
                    kBrki.animation.Play("brki23");
                }
                if (kGlobalneSpremenljivke.pobraneZvezdice == 3)
                {
                    kBrki.animation.Play("brki34");
                }
                pobrana = true;
            }
        }
    }

    public virtual void Unici()
    {
    }
}
