/*
 * Handles this object's trigger contacts. It counts the overlapping triggers, updates shared flags
 * on GlobalneSpremenljivke according to the other object's name, and halts the Noge, Glava and
 * NogePodaljsek rigidbodies. References to those objects are looked up by name once in Start.
 * Update wakes this object's rigidbody every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class NogePodaljsek : MonoBehaviour
{
    /// <summary>
    /// Goes up on each trigger enter and down on each exit; collidingStari holds the value from
    /// before the last change.
    /// </summary>
    public int colliding;
    public int collidingStari;
    private GlobalneSpremenljivke _kGlobalneSpremenljivke;
    private Skatla _kSkatla;
    private GameObject _kNoge;
    private GameObject _kNogePodaljsek;
    private GameObject _kGlava;
    private GameObject _kGlavaOkvir;

    public virtual void Start ()
    {
        _kGlobalneSpremenljivke = (GlobalneSpremenljivke) GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
        _kNoge = GameObject.Find("Noge");
        _kNogePodaljsek = GameObject.Find("NogePodaljsek");
        _kGlava = GameObject.Find("Glava");
        _kGlavaOkvir = GameObject.Find("GlavaOkvir");
    }

    public virtual void Update ()
    {
        gameObject.rigidbody.WakeUp();
    }

    public virtual void OnTriggerEnter (Collider collision)
    {
        collidingStari = colliding;
        colliding++;
        if (collision.gameObject.name == "Dvigalo")
            _kGlobalneSpremenljivke.nogeNaDvigalu = true;
        // With naStikalu set, every name skips this block and falls to the SkatlaCollider and
        // Dvigalo checks, so nothing is halted.
        if (collision.gameObject.name != "Skatla" && (collision.gameObject.name != "SkatlaCollider" &&
            (collision.gameObject.name != "Noge" && !_kGlobalneSpremenljivke.naStikalu)))
        {
            if (collision.gameObject.name == "TOgenj" || collision.gameObject.name == "Stikalo1" ||
                (collision.gameObject.name == "Stikalo2" || collision.gameObject.name == "Stikalo3"))
            {
            }
            else
            {
                // Zeroes the linear and angular velocity of all three bodies, so touching anything
                // except the excluded box, switch and fire names stops all three at once.
                _kNoge.rigidbody.velocity = new Vector3(0, 0, 0);
                _kNoge.rigidbody.angularVelocity = new Vector3(0, 0, 0);
                _kGlava.rigidbody.velocity = new Vector3(0, 0, 0);
                _kGlava.rigidbody.angularVelocity = new Vector3(0, 0, 0);
                _kNogePodaljsek.rigidbody.velocity = new Vector3(0, 0, 0);
                _kNogePodaljsek.rigidbody.angularVelocity = new Vector3(0, 0, 0);
                Vector3 velocity = _kNoge.rigidbody.velocity;
                velocity.x = 0;
                _kNoge.rigidbody.velocity = velocity;
                Vector3 velocity3 = _kGlava.rigidbody.velocity;
                velocity3.x = 0;
                _kGlava.rigidbody.velocity = velocity3;
                Vector3 velocity5 = _kNoge.rigidbody.velocity;
                velocity5.y = 0;
                _kNoge.rigidbody.velocity = velocity5;
                Vector3 velocity7 = _kGlava.rigidbody.velocity;
                velocity7.y = 0;
                _kGlava.rigidbody.velocity = velocity7;
                // Any name but Glava clears naDvigalu, Dvigalo included; the check after this
                // block sets it again.
                if (collision.gameObject.name != "Glava")
                    _kGlobalneSpremenljivke.naDvigalu = false;
                if (collision.gameObject.name == "karoserija")
                    _kGlobalneSpremenljivke.naVozicku = true;
            }
        }
        else if (collision.gameObject.name == "SkatlaCollider")
        {
            // Touching SkatlaCollider sets naDvigalu only while its Skatla component reports
            // jeNaDvigalu; otherwise naDvigalu is left as it was.
            _kSkatla = (Skatla) collision.gameObject.GetComponent("Skatla");
            if (_kSkatla.jeNaDvigalu)
                _kGlobalneSpremenljivke.naDvigalu = true;
        }
        else if (collision.gameObject.name == "Dvigalo")
            _kGlobalneSpremenljivke.naDvigalu = true;
        // Runs after both branches, so entering Dvigalo always ends with naDvigalu true, even when
        // the halting block above has just cleared it.
        if (collision.gameObject.name == "Dvigalo")
            _kGlobalneSpremenljivke.naDvigalu = true;
    }

    public virtual void OnTriggerStay (Collider collision)
    {
    }

    public virtual void OnTriggerExit (Collider collision)
    {
        collidingStari = colliding;
        colliding--;
        if (collision.gameObject.name == "karoserija")
            _kGlobalneSpremenljivke.naVozicku = false;
        if ((collision.gameObject.name == "Opeka" || (collision.gameObject.name == "Stok1" ||
            (collision.gameObject.name == "Stok2" || (collision.gameObject.name == "Stok3" ||
              (collision.gameObject.name == "Deska" || (collision.gameObject.name == "Duri" ||
                (collision.gameObject.name == "Led" || collision.gameObject.name == "Skatla"))))))))
        {
            // Leaving one of these named objects while rotation is not allowed zeroes the linear
            // velocity of Glava, GlavaOkvir and Noge; angular velocity and NogePodaljsek are left
            // as they are.
            if (!_kGlobalneSpremenljivke.dovoljenjeRotacije)
            {
                _kGlava.rigidbody.velocity = new Vector3(0, 0, 0);
                _kGlavaOkvir.rigidbody.velocity = new Vector3(0, 0, 0);
                _kNoge.rigidbody.velocity = new Vector3(0, 0, 0);
            }
        }
        if (collision.gameObject.name == "Dvigalo")
            _kGlobalneSpremenljivke.nogeNaDvigalu = false;
    }
}
