/*
 * Speeds the PraviUvod animation to 1.5 and forwards ZapriOci, OdpriOci, Bedi and Veseli to the
 * velikiCharlie1 component on the object named velikiCharlie; vPrviLevel loads the scene at build
 * index 3.
 */
using System;
using UnityEngine;

[Serializable]
public class Scena : MonoBehaviour
{
    private velikiCharlie1 kVelikiCharlie;

    public virtual void Start ()
    {
        animation["PraviUvod"].speed = 1.5f;
        kVelikiCharlie = (velikiCharlie1) GameObject.Find("velikiCharlie").GetComponent("velikiCharlie1");
    }

    public virtual void Update ()
    {
    }

    public virtual void ZapriOci ()
    {
        kVelikiCharlie.zapriOci();
    }

    public virtual void OdpriOci ()
    {
        kVelikiCharlie.odpriOci();
    }

    public virtual void Bedi ()
    {
        kVelikiCharlie.prestrasen();
    }

    public virtual void Veseli ()
    {
        kVelikiCharlie.vesel();
    }

    public virtual void vPrviLevel ()
    {
        Application.LoadLevel(3);
    }
}
