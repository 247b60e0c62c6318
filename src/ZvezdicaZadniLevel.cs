/*
 * Star for a level where a Brki component, not the globals, holds the star count. A pickup happens
 * on enter or stay, gated by the pobrana flag and the globals' alive and dovoljenjeSmrti checks.
 * It disables the collider, plays the pickup clip, calls nadaljujRasti and plays the pickup sound.
 * Only the enter path then reads the count from Brki and adds a milestone sound at certain values.
 */
using System;
using UnityEngine;

[Serializable]
public class ZvezdicaZadniLevel : MonoBehaviour
{
    private AudioKontroler kAudio;

    private GlobalneSpremenljivke kGlobalneSpremenljivke;

    private Brki kBrki;

    private bool pobrana;

    public virtual void Start()
    {
        kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        kBrki = (Brki)GameObject.Find("Brki").GetComponent("Brki");
        kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Glava" || other.gameObject.name == "Klobuk")
        {
            if (!pobrana && !kGlobalneSpremenljivke.mrtev && kGlobalneSpremenljivke.dovoljenjeSmrti)
            {
                // pobrana is set first, so OnTriggerStay, which checks the same flag, does not
                // take this star again.
                pobrana = true;
                collider.enabled = false;
                animation.Play("pobranBonus");
                kBrki.nadaljujRasti();
                kAudio.Predvajaj(kAudio.POBRANA_ZVEZDICA);
                // The count is read after nadaljujRasti, so it is whatever value Brki holds once
                // that call has run.
                int stanje = kBrki.pobraneZvezdice;
                // Counts 2 and 10 play NAVDUSEN, 5 and 15 KONEC_IGRE, and 7 and 13 ZASUK_EKRANA;
                // any other count adds no sound.
                if (stanje == 2)
                {
                    kAudio.Predvajaj(kAudio.NAVDUSEN);
                }
                else
                {
                    if (stanje == 5)
                    {
                        kAudio.Predvajaj(kAudio.KONEC_IGRE);
                    }
                    else
                    {
                        if (stanje == 7)
                        {
                            kAudio.Predvajaj(kAudio.ZASUK_EKRANA);
                        }
                        else
                        {
                            if (stanje == 10)
                            {
                                kAudio.Predvajaj(kAudio.NAVDUSEN);
                            }
                            else
                            {
                                if (stanje == 13)
                                {
                                    kAudio.Predvajaj(kAudio.ZASUK_EKRANA);
                                }
                                else
                                {
                                    if (stanje == 15)
                                    {
                                        kAudio.Predvajaj(kAudio.KONEC_IGRE);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same pickup as OnTriggerEnter but without the milestone sounds. The pobrana flag keeps the
    /// head and the hat from both counting one star in the same physics step.
    /// </summary>
    public virtual void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "Glava" || other.gameObject.name == "Klobuk")
        {
            if (!pobrana && !kGlobalneSpremenljivke.mrtev && kGlobalneSpremenljivke.dovoljenjeSmrti)
            {
                pobrana = true;
                // This path runs only when the enter callback has not already taken the star, and
                // in that case no milestone sound plays.
                collider.enabled = false;
                animation.Play("pobranBonus");
                kBrki.nadaljujRasti();
                kAudio.Predvajaj(kAudio.POBRANA_ZVEZDICA);
            }
        }
    }

    public virtual void Unici()
    {
    }
}
