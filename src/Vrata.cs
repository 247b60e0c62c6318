/*
 * Level exit. While the head or legs stay in its trigger and the player is neither dead nor
 * rotating, it records the level result with Baza, disables the collider of the object named
 * Vrata, plays the end sound and shows the end menu.
 */
using System;
using UnityEngine;

[Serializable]
public class Vrata : MonoBehaviour
{
    private MeniKonec kMeniKonec;

    private GlobalneSpremenljivke kGlobalneSpremenljivke;

    private AudioKontroler kAudio;

    private Baza kBaza;

    public virtual void Start()
    {
        kBaza = (Baza)GameObject.Find("Baza").GetComponent("Baza");
        kMeniKonec = (MeniKonec)GameObject.Find("MeniKonec").GetComponent("MeniKonec");
        kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "Glava" || other.gameObject.name == "Noge")
        {
            if (!kGlobalneSpremenljivke.mrtev && !kGlobalneSpremenljivke.trenutnoSeVrti)
            {
                // Scene index minus 2 is the level number as TrenutniLevel counts it; the star
                // count comes from the globals.
                kBaza.SobaNareta(Application.loadedLevel - 2, kGlobalneSpremenljivke.pobraneZvezdice);
                // Disabling that collider ends its trigger callbacks, so this block does not
                // repeat on later stay steps.
                GameObject.Find("Vrata").collider.enabled = false;
                kAudio.Predvajaj(kAudio.KONEC_IGRE);
                kMeniKonec.PrikaziKonec();
            }
        }
    }
}
