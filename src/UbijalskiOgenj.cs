/*
 * Fire hazard that tracks whether the object named Glava is inside its trigger. Each call to
 * PreveriSmrt moves a heat counter toward death or back. While hot, the head is tinted redder in
 * steps of 0.03. When the counter reaches 15, it plays the death sound, pushes head and legs along
 * the direction stored in the globals, disables their collisions and starts the death and fade
 * clips. Out of the fire, the counter cools and the tint reverses one step per call.
 */
using System;
using UnityEngine;

[Serializable]
public class UbijalskiOgenj : MonoBehaviour
{
    public bool vOgnju;

    /// <summary>
    /// Heat counter changed only by PreveriSmrt: up by one per call while vOgnju is set, otherwise
    /// down by one per call, never below 0.
    /// </summary>
    public int stevec;

    public bool jeMrtev;

    private GlobalneSpremenljivke kGlobalneSpremenljivke;

    private GameObject kGlava;

    private GameObject kNoge;

    private AudioKontroler kAudio;

    public virtual void Start()
    {
        kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
        kGlava = GameObject.Find("Glava");
        kNoge = GameObject.Find("Noge");
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Glava")
        {
            vOgnju = true;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "Glava")
        {
            vOgnju = false;
        }
    }

    public virtual void PreveriSmrt()
    {
        if (vOgnju)
        {
            stevec++;
            // Tint is applied for counts 1 to 14, so after 14 hot calls red has risen by 0.42 and
            // green and blue have each dropped by 0.42.
            if (stevec < 15)
            {
                // material.color returns a Color copy, so each channel is read, changed and
                // written back separately.
                Color barva = kGlava.renderer.material.color;
                barva.r = barva.r + 0.03f;
                kGlava.renderer.material.color = barva;
                barva = kGlava.renderer.material.color;
                barva.g = barva.g - 0.03f;
                kGlava.renderer.material.color = barva;
                barva = kGlava.renderer.material.color;
                barva.b = barva.b - 0.03f;
                kGlava.renderer.material.color = barva;
            }
            // The mrtev flag keeps the death from running twice. A pause returns after jeMrtev is
            // set but before mrtev, so the death is tried again on the next call.
            if (stevec >= 15 && !kGlobalneSpremenljivke.mrtev)
            {
                jeMrtev = true;
                if (kGlobalneSpremenljivke.jePavza)
                {
                    return;
                }
                kAudio.Predvajaj(kAudio.SMRT);
                kGlobalneSpremenljivke.mrtev = true;
                // stanje 1 to 4 picks a push of 5000 toward +y, +x, -y or -x. The head gets the
                // same push below, before stanje is overwritten with 5.
                if (kGlobalneSpremenljivke.stanje == 1)
                {
                    kNoge.rigidbody.AddForce(0, 5000, 0);
                }
                if (kGlobalneSpremenljivke.stanje == 2)
                {
                    kNoge.rigidbody.AddForce(5000, 0, 0);
                }
                if (kGlobalneSpremenljivke.stanje == 3)
                {
                    kNoge.rigidbody.AddForce(0, -5000, 0);
                }
                if (kGlobalneSpremenljivke.stanje == 4)
                {
                    kNoge.rigidbody.AddForce(-5000, 0, 0);
                }
                if (kGlobalneSpremenljivke.stanje == 1)
                {
                    kGlava.rigidbody.AddForce(0, 5000, 0);
                }
                if (kGlobalneSpremenljivke.stanje == 2)
                {
                    kGlava.rigidbody.AddForce(5000, 0, 0);
                }
                if (kGlobalneSpremenljivke.stanje == 3)
                {
                    kGlava.rigidbody.AddForce(0, -5000, 0);
                }
                if (kGlobalneSpremenljivke.stanje == 4)
                {
                    kGlava.rigidbody.AddForce(-5000, 0, 0);
                }
                kNoge.renderer.enabled = false;
                kGlobalneSpremenljivke.dovoljenjeRotacije = false;
                kGlobalneSpremenljivke.stanje = 5;
                kNoge.rigidbody.detectCollisions = false;
                kGlava.rigidbody.detectCollisions = false;
                GameObject.Find("IgralnaPovrsina").animation.Play("smrt");
                kGlava.animation.Play("glavaMrtev");
                GameObject.Find("Tema").animation.Play("konec");
                kNoge.collider.enabled = false;
                kGlava.collider.enabled = false;
                kGlobalneSpremenljivke.mrtev = true;
            }
        }
        else
        {
            // Cooling undoes one tint step per call, so after up to 14 hot calls the head is back
            // to its starting colour once the counter reaches 0.
            if (stevec > 0)
            {
                stevec--;
                Color barva = kGlava.renderer.material.color;
                barva.r = barva.r - 0.03f;
                kGlava.renderer.material.color = barva;
                barva = kGlava.renderer.material.color;
                barva.g = barva.g + 0.03f;
                kGlava.renderer.material.color = barva;
                barva = kGlava.renderer.material.color;
                barva.b = barva.b + 0.03f;
                kGlava.renderer.material.color = barva;
            }
        }
    }
}
