/*
 * Grants walking and rotation through shared flags on GlobalneSpremenljivke; DovoliHojo also plays
 * PticiIzhod on Ptici, stopping its other animations.
 */
using System;
using UnityEngine;

[Serializable]
public class ReadyBar : MonoBehaviour
{
    private GlobalneSpremenljivke _kGlobalneSpremenljivke;
    private GameObject _kGlava;
    private GameObject _kPtici;

    public virtual void Start ()
    {
        _kGlobalneSpremenljivke = (GlobalneSpremenljivke) GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        _kPtici = GameObject.Find("Ptici");
        _kGlava = GameObject.Find("Glava");
    }

    public virtual void Update ()
    {
    }

    public virtual void DovoliRotacijo ()
    {
        _kGlobalneSpremenljivke.dovoljenjeRotacije = true;
    }

    public virtual void DovoliHojo ()
    {
        _kGlobalneSpremenljivke.dovoljenjeHoje = true;
        _kPtici.animation.Play("PticiIzhod", PlayMode.StopAll);
    }

    public virtual void VmesniCheck ()
    {
        // The Glava velocity test and nogeNaDvigalu are checked separately, so when both hold,
        // NapolniB is restarted and DovoliHojo runs twice, replaying PticiIzhod. When neither
        // holds, nothing changes.
        if (Mathf.Abs(_kGlava.rigidbody.velocity.x) < 1.0 && Mathf.Abs(_kGlava.rigidbody.velocity.y) < 1.0)
        {
            animation.Stop();
            animation.Play("NapolniB");
            DovoliHojo();
            DovoliRotacijo();
        }
        if (!_kGlobalneSpremenljivke.nogeNaDvigalu)
            return;
        animation.Stop();
        animation.Play("NapolniB");
        DovoliHojo();
        DovoliRotacijo();
    }
}
