/*
 * Once the shared stanje leaves 1, hides the instruction hint a single time: it stops the
 * NavodiloFlare and Prst animations, fades out Navodilo1 and disables the PrstFlare and Prst
 * renderers. _zeZarotirano then stays true, so these GameObject.Find lookups run only once.
 */
using System;
using UnityEngine;

[Serializable]
public class Prst : MonoBehaviour
{
    private AudioKontroler _kAudio;
    private GlobalneSpremenljivke _kGlobalneSpremenljivke;
    private bool _zeZarotirano;

    public virtual void Start ()
    {
        _kGlobalneSpremenljivke = (GlobalneSpremenljivke) GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        _kAudio = (AudioKontroler) GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
    }

    public virtual void Update ()
    {
        if (_kGlobalneSpremenljivke.stanje == 1 || _zeZarotirano)
            return;
        GameObject.Find("NavodiloFlare").animation.Stop();
        GameObject.Find("Navodilo1").animation.Play("NavodiloFadeOut");
        GameObject.Find("Prst").animation.Stop();
        GameObject.Find("PrstFlare").renderer.enabled = false;
        GameObject.Find("Prst").renderer.enabled = false;
        _zeZarotirano = true;
    }
}
