/*
 * Looks up the shared globals object and caches this object's ParticleAnimator at start; no other
 * behaviour runs, since Update is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class TaborniOgenj : MonoBehaviour
{
    public ParticleAnimator particleAnimator;

    private GlobalneSpremenljivke kGlobalneSpremenljivke;

    public virtual void Start()
    {
        kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        particleAnimator = (ParticleAnimator)gameObject.GetComponent(typeof(ParticleAnimator));
    }

    public virtual void Update()
    {
    }
}
