/*
 * Switch that reacts only to the object named NogePodaljsek. On each enter it plays the switch
 * sound if not already pressed, passes the fixed values 72 and 3 to Baza.SobaNareta, stops walking
 * through the globals, and reveals and animates two instruction objects. It counts enters minus
 * exits, so the pressed texture offset stays until every overlapping contact has left, and it
 * re-asserts the pressed state on every stay step.
 */
using System;
using UnityEngine;

[Serializable]
public class StikaloZadniLevel : MonoBehaviour
{
    public bool stanjeStikala;

    private GlobalneSpremenljivke kGlobalneSpremenljivke;

    private NogePodaljsek kNogePodaljsek;

    private AudioKontroler kAudio;

    private Baza kBaza;

    /// <summary>
    /// Overlap count. Exit decrements it and the visual resets only when it returns to 0; for
    /// example, two enters and one exit leave the switch shown as pressed.
    /// </summary>
    private int stevecStiskov;

    public virtual void Update()
    {
    }

    public virtual void Start()
    {
        kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        kNogePodaljsek = (NogePodaljsek)GameObject.Find("NogePodaljsek").GetComponent("NogePodaljsek");
        kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
        kBaza = (Baza)GameObject.Find("Baza").GetComponent("Baza");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "NogePodaljsek")
        {
            stevecStiskov++;
            if (other.gameObject.name == "NogePodaljsek")
            {
                kGlobalneSpremenljivke.naStikalu = true;
            }
            if (!stanjeStikala)
            {
                kAudio.Predvajaj(kAudio.STIKALO);
            }
            // Runs on every enter, not just the first, so repeated presses call SobaNareta again
            // with the same arguments. Vrata makes the same call when a level ends, with computed
            // values instead.
            kBaza.SobaNareta(72, 3);
            stanjeStikala = true;
            Vector2 odmik = renderer.material.mainTextureOffset;
            odmik.x = 0.5f;
            renderer.material.mainTextureOffset = odmik;
            // Clears dovoljenjeHoje in the shared globals; nothing in this class sets it back.
            kGlobalneSpremenljivke.dovoljenjeHoje = false;
            GameObject.Find("Navodilo1").renderer.enabled = true;
            GameObject.Find("Navodilo2").renderer.enabled = true;
            GameObject.Find("Navodilo1").animation.Play("koncnaAnimacija");
        }
    }

    public virtual void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "NogePodaljsek")
        {
            if (other.gameObject.name == "NogePodaljsek")
            {
                kGlobalneSpremenljivke.naStikalu = true;
            }
            stanjeStikala = true;
            Vector2 odmik = renderer.material.mainTextureOffset;
            odmik.x = 0.5f;
            renderer.material.mainTextureOffset = odmik;
        }
    }

    public virtual void OnTriggerExit(Collider collision)
    {
        if (collision.gameObject.name == "NogePodaljsek")
        {
            stevecStiskov--;
            if (collision.gameObject.name == "NogePodaljsek")
            {
                // naStikalu is cleared on any exit, while the pressed flag and the offset wait for
                // the count to reach 0.
                kGlobalneSpremenljivke.naStikalu = false;
            }
            if (stevecStiskov == 0)
            {
                stanjeStikala = false;
                Vector2 odmik = renderer.material.mainTextureOffset;
                odmik.x = 0;
                renderer.material.mainTextureOffset = odmik;
            }
        }
    }
}
