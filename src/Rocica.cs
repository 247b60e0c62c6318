/*
 * Keeps the shared naRocici flag true while an object named Glava is inside this trigger; Glava's
 * exit clears it, and other objects are ignored. The GlobalneSpremenljivke reference is looked up
 * by name in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class Rocica : MonoBehaviour
{
    private GlobalneSpremenljivke _kGlobalneSpremenljivke;

    public virtual void Update ()
    {
    }

    public virtual void Start ()
    {
        _kGlobalneSpremenljivke = (GlobalneSpremenljivke) GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
    }

    public virtual void OnTriggerEnter (Collider collision)
    {
        if (collision.gameObject.name == "Glava")
            _kGlobalneSpremenljivke.naRocici = true;
    }

    public virtual void OnTriggerExit (Collider collision)
    {
        if (collision.gameObject.name == "Glava")
            _kGlobalneSpremenljivke.naRocici = false;
    }
}
