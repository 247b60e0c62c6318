/*
 * Turns the particle animator's force along one axis each frame according to the shared stanje
 * value: 200 in +y for 1, +x for 2, -y for 3 and -x for 4, with the other of x and y set to 0. Any
 * other stanje leaves the force as it is, and z is never changed.
 */
using System;
using UnityEngine;

[Serializable]
public class Ogenj : MonoBehaviour
{
    public ParticleAnimator particleAnimator;
    private GlobalneSpremenljivke _kGlobalneSpremenljivke;

    public virtual void Start ()
    {
        _kGlobalneSpremenljivke = (GlobalneSpremenljivke) GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        // Start replaces any particleAnimator set in the Inspector with the component found on
        // this object.
        particleAnimator = (ParticleAnimator) gameObject.GetComponent(typeof (ParticleAnimator));
    }

    public virtual void Update ()
    {
        if (_kGlobalneSpremenljivke.stanje == 1)
        {
            // Each case writes only when its own component differs from the target, so a force
            // that has already been turned is not rewritten every frame.
            if (particleAnimator.force.y != 200)
            {
                Vector3 force = particleAnimator.force;
                force.y = 200;
                particleAnimator.force = force;
                Vector3 force2 = particleAnimator.force;
                force2.x = 0;
                particleAnimator.force = force2;
            }
        }
        if (_kGlobalneSpremenljivke.stanje == 2 && particleAnimator.force.x != 200)
        {
            Vector3 force3 = particleAnimator.force;
            force3.y = 0;
            particleAnimator.force = force3;
            Vector3 force4 = particleAnimator.force;
            force4.x = 200;
            particleAnimator.force = force4;
        }
        if (_kGlobalneSpremenljivke.stanje == 3)
        {
            if (particleAnimator.force.y != -200)
            {
                Vector3 force5 = particleAnimator.force;
                force5.y = -200;
                particleAnimator.force = force5;
                Vector3 force6 = particleAnimator.force;
                force6.x = 0;
                particleAnimator.force = force6;
            }
        }
        if (_kGlobalneSpremenljivke.stanje != 4)
            return;
        if (particleAnimator.force.x == -200)
            return;
        Vector3 force7 = particleAnimator.force;
        force7.y = 0;
        particleAnimator.force = force7;
        Vector3 force8 = particleAnimator.force;
        force8.x = -200;
        particleAnimator.force = force8;
    }
}
