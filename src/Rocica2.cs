/*
 * Controls whether the parent rigidbody can move. It is freed while Glava or GlavaOkvir is inside
 * this trigger and pritisnjenDesni or pritisnjenLevi is set, and it is made kinematic otherwise or
 * when NogePodaljsek touches it. Update also plays the SLIDER sound while the parent moves faster
 * than 70 on x or y. jeGlava and jeNoge record which object last set the state.
 */
using System;
using UnityEngine;

[Serializable]
public class Rocica2 : MonoBehaviour
{
    private AudioKontroler _kAudio;
    private GlobalneSpremenljivke _kGlobalneSpremenljivke;
    public bool jeGlava;
    public bool jeNoge;

    public virtual void Start ()
    {
        _kGlobalneSpremenljivke = (GlobalneSpremenljivke) GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        _kAudio = (AudioKontroler) GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
    }

    public virtual void Update ()
    {
        if (Mathf.Abs(transform.parent.rigidbody.velocity.x) > 70.0 || Mathf.Abs(transform.parent.rigidbody.velocity.y) > 70.0)
            _kAudio.Predvajaj(_kAudio.SLIDER);
        else
            _kAudio.Ustavi(_kAudio.SLIDER);
        // With neither flag set, the parent turns kinematic and the sound stops, overriding the
        // play call just above in the same frame.
        if (_kGlobalneSpremenljivke.pritisnjenDesni || _kGlobalneSpremenljivke.pritisnjenLevi)
            return;
        transform.parent.rigidbody.isKinematic = true;
        _kAudio.Ustavi(_kAudio.SLIDER);
    }

    public virtual void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.name == "Glava" || other.gameObject.name == "GlavaOkvir")
        {
            if (_kGlobalneSpremenljivke.pritisnjenDesni || _kGlobalneSpremenljivke.pritisnjenLevi)
            {
                jeGlava = true;
                transform.parent.rigidbody.isKinematic = false;
            }
        }
        if (!(other.gameObject.name == "NogePodaljsek"))
            return;
        jeNoge = true;
        transform.parent.rigidbody.isKinematic = true;
    }

    public virtual void OnTriggerStay (Collider other)
    {
        // Repeats the enter logic each physics step, so a flag set after Glava entered still frees
        // the parent.
        if (other.gameObject.name == "Glava" || other.gameObject.name == "GlavaOkvir")
        {
            if (_kGlobalneSpremenljivke.pritisnjenDesni || _kGlobalneSpremenljivke.pritisnjenLevi)
            {
                jeGlava = true;
                transform.parent.rigidbody.isKinematic = false;
            }
        }
        if (!(other.gameObject.name == "NogePodaljsek"))
            return;
        jeNoge = true;
        transform.parent.rigidbody.isKinematic = true;
    }

    public virtual void OnTriggerExit (Collider other)
    {
        // Only GlavaOkvir clears jeGlava; Glava leaving changes nothing here.
        if (other.gameObject.name == "GlavaOkvir")
        {
            jeGlava = false;
            transform.parent.rigidbody.isKinematic = true;
        }
        if (!(other.gameObject.name == "NogePodaljsek"))
            return;
        jeNoge = false;
        transform.parent.rigidbody.isKinematic = true;
    }
}
