/*
 * Cannon that adds its own AudioSource at start, loaded with the gun clip, and attaches a Cev
 * component to its child named Cev. PrikaziMetek plays that sound unless the globals report sound
 * blocked or an old device.
 */
using System;
using UnityEngine;

[Serializable]
public class Top : MonoBehaviour
{
    private AudioSource zvokGuna;

    private Baza kBaza;

    private GlobalneSpremenljivke kGlobalneSpremenljivke;

    public virtual void Start()
    {
        kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        kBaza = (Baza)GameObject.Find("Baza").GetComponent("Baza");
        zvokGuna = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        zvokGuna.clip = Resources.Load("gun") as AudioClip;
        zvokGuna.volume = 1;
        // Doppler level 0 keeps the pitch from shifting with movement; panLevel 0.9 blends the
        // sound mostly toward 3D positioning.
        zvokGuna.dopplerLevel = 0;
        zvokGuna.panLevel = 0.9f;
        transform.FindChild("Cev").gameObject.AddComponent("Cev");
    }

    public virtual void Update()
    {
    }

    public virtual void PrikaziMetek()
    {
        if (!kGlobalneSpremenljivke.zvokBlokiran && !kGlobalneSpremenljivke.staraNaprava)
        {
            zvokGuna.Play();
        }
    }
}
