/*
 * Holds no state; Start, Update and Stanje1 have empty bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class Sneg : MonoBehaviour
{
    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
    }

    public virtual void Stanje1 ()
    {
    }
}
