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
        particleAnimator = (ParticleAnimator) gameObject.GetComponent(typeof (ParticleAnimator));
    }

    /// <summary>
    /// Points the particle force along the gravity state: 1 → (0, 200), 2 → (200, 0), 3 → (0,
    /// -200), 4 → (-200, 0). Other states leave it as is.
    /// </summary>
    public virtual void Update ()
    {
        if (_kGlobalneSpremenljivke.stanje == 1)
        {
            // Each guard skips rewriting when the force already matches. force is a struct, so the
            // copy must be assigned back.
            if (particleAnimator.force.y != 200)
            {
                int y = 200;
                Vector3 force = particleAnimator.force;
                float y2 = y;
                force.y = y2;
                Vector3 vector= particleAnimator.force = force;
                int x = 0;
                Vector3 force2 = particleAnimator.force;
                float x2 = x;
                force2.x = x2;
                Vector3 vector2 = particleAnimator.force = force2;
            }
        }
        // Only x is compared here, so a force of (200, y) is not rewritten.
        if (_kGlobalneSpremenljivke.stanje == 2 && particleAnimator.force.x != 200)
        {
            int y3 = 0;
            Vector3 force3 = particleAnimator.force;
            float y4 = y3;
            force3.y = y4;
            Vector3 vector3 = particleAnimator.force = force3;
            int x3 = 200;
            Vector3 force4 = particleAnimator.force;
            float x4 = x3;
            force4.x = x4;
            Vector3 vector4 = particleAnimator.force = force4;
        }
        if (_kGlobalneSpremenljivke.stanje == 3)
        {
            if (particleAnimator.force.y != -200)
            {
                int y5 = -200;
                Vector3 force5 = particleAnimator.force;
                float y6 = y5;
                force5.y = y6;
                Vector3 vector5 = particleAnimator.force = force5;
                int x5 = 0;
                Vector3 force6 = particleAnimator.force;
                float x6 = x5;
                force6.x = x6;
                Vector3 vector6 = particleAnimator.force = force6;
            }
        }
        // Every state other than 4 ends here. State 4 writes y before x, and both are written.
        if (_kGlobalneSpremenljivke.stanje != 4)
            return;
        if (particleAnimator.force.x == -200)
            return;
        int y7 = 0;
        Vector3 force7 = particleAnimator.force;
        float y8 = y7;
        force7.y = y8;
        Vector3 vector7 = particleAnimator.force = force7;
        int x7 = -200;
        Vector3 force8 = particleAnimator.force;
        float x8 = x7;
        force8.x = x8;
        Vector3 vector8 = particleAnimator.force = force8;
    }
}
