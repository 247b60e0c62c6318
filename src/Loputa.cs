/*
 * Opens and closes a flap to follow a linked switch's stanjeStikala, which it polls every frame.
 * originalnoStanje records which way the flap last moved. izvajanje blocks a new animation until
 * KonecAnimacije is called.
 */
using UnityEngine;
using System;

[Serializable]
public class Loputa : MonoBehaviour
{
    public GameObject kStikalo;

    private Stikalo kStikaloSkripta;

    private bool nehajPreverjat;

    private bool originalnoStanje = true;

    private bool izvajanje;

    public virtual void Awake()
    {
        // kStikalo must be assigned and carry a Stikalo component.
        kStikaloSkripta = (Stikalo)kStikalo.GetComponent("Stikalo");
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        this.PreverjajStanjeStikala();
    }

    private void PreverjajStanjeStikala()
    {
        // If the switch flips while izvajanje is set, nothing plays, and the change is picked up
        // on a frame after KonecAnimacije.
        if (kStikaloSkripta.stanjeStikala == true && originalnoStanje == true && izvajanje == false)
        {
            izvajanje = true;
            animation.Play("LoputaBat");
            originalnoStanje = false;
            return;
        }
        if (kStikaloSkripta.stanjeStikala == false && originalnoStanje == false && izvajanje == false)
        {
            izvajanje = true;
            animation.Play("LoputaBatNazaj");
            originalnoStanje = true;
        }
    }

    public virtual void KonecAnimacije()
    {
        izvajanje = false;
    }
}
