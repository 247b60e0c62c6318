/*
 * Floor switch that, each time the object named GlavaOkvir or NogePodaljsek enters its trigger,
 * steps a four-state counter and restarts the animations of three door objects with the clip set
 * for that state. While pressed, it sets the shared naStikalu flag, moves its texture offset to
 * 0.5 and plays the switch sound once per press. Leaving resets the flag and the offset. The third
 * state also starts this object's own menjajSmer clip. The public menjajSmer method stops the
 * doors and plays a pause clip, and dejanskomenjajSmer replays the bursts with doors 1 and 3
 * swapped on every other call.
 */
using System;
using UnityEngine;

[Serializable]
public class StikaloElektrika : MonoBehaviour
{
    /// <summary>
    /// True from a qualifying enter until the next qualifying exit, so the switch sound plays only
    /// on the first enter and not on repeats while the switch is already pressed.
    /// </summary>
    public bool stanjeStikala;

    private GlobalneSpremenljivke kGlobalneSpremenljivke;

    private NogePodaljsek kNogePodaljsek;

    private AudioKontroler kAudio;

    public int stevecStiskov;

    /// <summary>
    /// Cycles 1, 2, 3, 0. Each press increments it and wraps it to 0 once it passes 3, so the first
    /// press lands on 1 and the fourth on 0.
    /// </summary>
    public int stevecPritiskov;

    /// <summary>
    /// Door order for the next dejanskomenjajSmer call. False plays Rafal3, Rafal2, Rafal1 on doors
    /// 1 to 3 and flips it to true; true restores Rafal1, Rafal2, Rafal3 and flips it back.
    /// </summary>
    private bool smer;

    public virtual void Update()
    {
    }

    public virtual void Start()
    {
        kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        kNogePodaljsek = (NogePodaljsek)GameObject.Find("NogePodaljsek").GetComponent("NogePodaljsek");
        kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "GlavaOkvir" || other.gameObject.name == "NogePodaljsek")
        {
            stevecPritiskov++;
            if (stevecPritiskov > 3)
            {
                stevecPritiskov = 0;
            }
            // All three doors and this object are stopped first, so no clip from the previous
            // state keeps running, including this object's own menjajSmer clip from state 3.
            GameObject.Find("ElektricnaVrata1").animation.Stop();
            GameObject.Find("ElektricnaVrata2").animation.Stop();
            GameObject.Find("ElektricnaVrata3").animation.Stop();
            animation.Stop();
            if (stevecPritiskov == 0)
            {
                GameObject.Find("ElektricnaVrata1").animation.Play("Elektrika1s");
                GameObject.Find("ElektricnaVrata2").animation.Play("Elektrika1s");
                GameObject.Find("ElektricnaVrata3").animation.Play("Elektrika1s");
            }
            else
            {
                if (stevecPritiskov == 1)
                {
                    GameObject.Find("ElektricnaVrata1").animation.Play("Rafal1");
                    GameObject.Find("ElektricnaVrata2").animation.Play("Rafal2");
                    GameObject.Find("ElektricnaVrata3").animation.Play("Rafal3");
                }
                else
                {
                    if (stevecPritiskov == 2)
                    {
                        GameObject.Find("ElektricnaVrata1").animation.Play("Elektrika1s");
                        GameObject.Find("ElektricnaVrata2").animation.Play("Elektrika1s2");
                        GameObject.Find("ElektricnaVrata3").animation.Play("Elektrika1s");
                    }
                    else
                    {
                        if (stevecPritiskov == 3)
                        {
                            GameObject.Find("ElektricnaVrata1").animation.Play("Rafal1");
                            GameObject.Find("ElektricnaVrata2").animation.Play("Rafal2");
                            GameObject.Find("ElektricnaVrata3").animation.Play("Rafal3");
                            // Only state 3 starts this object's menjajSmer clip; the stop above
                            // ends it again on the next press.
                            gameObject.animation.Play("menjajSmer");
                        }
                    }
                }
            }
            if (!stanjeStikala)
            {
                kAudio.Predvajaj(kAudio.STIKALO);
            }
            kGlobalneSpremenljivke.naStikalu = true;
            stanjeStikala = true;
            // Vector2 is a struct, so the offset is copied, edited and assigned back. x = 0.5 is
            // used while pressed and 0 after release.
            Vector2 odmik = renderer.material.mainTextureOffset;
            odmik.x = 0.5f;
            renderer.material.mainTextureOffset = odmik;
        }
    }

    public virtual void menjajSmer()
    {
        GameObject.Find("ElektricnaVrata1").animation.Stop();
        GameObject.Find("ElektricnaVrata2").animation.Stop();
        GameObject.Find("ElektricnaVrata3").animation.Stop();
        gameObject.animation.Play("maloPavze");
    }

    public virtual void dejanskomenjajSmer()
    {
        if (!smer)
        {
            smer = true;
            GameObject.Find("ElektricnaVrata1").animation.Play("Rafal3");
            GameObject.Find("ElektricnaVrata2").animation.Play("Rafal2");
            GameObject.Find("ElektricnaVrata3").animation.Play("Rafal1");
        }
        else
        {
            smer = false;
            GameObject.Find("ElektricnaVrata1").animation.Play("Rafal1");
            GameObject.Find("ElektricnaVrata2").animation.Play("Rafal2");
            GameObject.Find("ElektricnaVrata3").animation.Play("Rafal3");
        }
        gameObject.animation.Play("menjajSmer");
    }

    public virtual void OnTriggerStay(Collider other)
    {
    }

    public virtual void OnTriggerExit(Collider collision)
    {
        // Either listed body leaving clears the pressed state, even if the other is still inside.
        // stevecPritiskov is kept, so the next press continues the cycle where it stopped.
        if (collision.gameObject.name == "GlavaOkvir" || collision.gameObject.name == "NogePodaljsek")
        {
            stanjeStikala = false;
            kGlobalneSpremenljivke.naStikalu = false;
            Vector2 odmik = renderer.material.mainTextureOffset;
            odmik.x = 0;
            renderer.material.mainTextureOffset = odmik;
        }
    }
}
