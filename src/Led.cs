/*
 * Breaks an ice block after it has been exposed to fire. Any collider named "Ogenj" or
 * "UbijalskiOgenj" that enters the trigger plays the "ZlomLedu" animation and sets jeOgenj, and
 * leaving clears it again. Zlomi, called from elsewhere, fades the parent's material a step at a
 * time while fire is present. After three such steps it breaks the block: it hides the parent and
 * drops four loose pieces.
 */
using System;
using UnityEngine;

[Serializable]
public class Led : MonoBehaviour
{
    /// <summary>
    /// Set between enter and exit of a fire-named collider; Zlomi only fades and counts while this
    /// is true.
    /// </summary>
    public bool jeOgenj;

    /// <summary>
    /// Number of fade steps done so far.
    /// </summary>
    public int stevec;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Ogenj" || other.gameObject.name == "UbijalskiOgenj")
        {
            animation.Play("ZlomLedu");
            jeOgenj = true;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "Ogenj" || other.gameObject.name == "UbijalskiOgenj")
        {
            jeOgenj = false;
            animation.Stop("ZlomLedu");
        }
    }

    public virtual void Zlomi()
    {
        // Checked before fading, so breaking takes one call after the third fade. With alpha
        // starting at 1.0, three calls with fire give 0.7, 0.4 and 0.1, with stevec at 3. The
        // fourth call breaks the block even if the fire has left.
        if (stevec > 2)
        {
            collider.enabled = false;
            transform.parent.gameObject.layer = LayerMask.NameToLayer("Neodvisen");
            transform.Find("Koscek1").collider.enabled = false;
            transform.Find("Koscek2").collider.enabled = false;
            transform.Find("Koscek3").collider.enabled = false;
            transform.Find("Koscek4").collider.enabled = false;
            // Vector3 is a struct, so each piece's position is copied, its z set to 9.5 and then
            // written back.
            Vector3 position = transform.Find("Koscek1").transform.position;
            position.z = 9.5f;
            transform.Find("Koscek1").transform.position = position;
            Vector3 position2 = transform.Find("Koscek2").transform.position;
            position2.z = 9.5f;
            transform.Find("Koscek2").transform.position = position2;
            Vector3 position3 = transform.Find("Koscek3").transform.position;
            position3.z = 9.5f;
            transform.Find("Koscek3").transform.position = position3;
            Vector3 position4 = transform.Find("Koscek4").transform.position;
            position4.z = 9.5f;
            transform.Find("Koscek4").transform.position = position4;
            transform.parent.renderer.enabled = false;
            transform.Find("Koscek1").rigidbody.useGravity = true;
            // Torques of different sign and size make the pieces spin apart in different ways.
            transform.Find("Koscek1").rigidbody.AddTorque(new Vector3(0, 0, 100));
            transform.Find("Koscek2").rigidbody.useGravity = true;
            transform.Find("Koscek2").rigidbody.AddTorque(new Vector3(0, 0, -60));
            transform.Find("Koscek3").rigidbody.useGravity = true;
            transform.Find("Koscek3").rigidbody.AddTorque(new Vector3(0, 0, -70));
            transform.Find("Koscek4").rigidbody.useGravity = true;
            transform.Find("Koscek4").rigidbody.AddTorque(new Vector3(0, 0, 80));
            // The pieces are detached so they fall on their own and are not hidden or moved with
            // the parent.
            transform.Find("Koscek1").parent = null;
            transform.Find("Koscek2").parent = null;
            transform.Find("Koscek3").parent = null;
            transform.Find("Koscek4").parent = null;
            animation.Stop();
            return;
        }
        if (jeOgenj == true)
        {
            Color color = transform.parent.renderer.material.color;
            color.a = color.a - 0.3f;
            transform.parent.renderer.material.color = color;
            stevec++;
        }
    }
}
