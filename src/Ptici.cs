/*
 * Caches the objects named Ptic1, Ptic2 and Ptic3 in Start and, when Skrij is called, disables
 * their renderers; the objects themselves are not deactivated.
 */
using System;
using UnityEngine;

[Serializable]
public class Ptici : MonoBehaviour
{
    private GameObject _kPtic1;
    private GameObject _kPtic2;
    private GameObject _kPtic3;

    public virtual void Start ()
    {
        _kPtic1 = GameObject.Find("Ptic1");
        _kPtic2 = GameObject.Find("Ptic2");
        _kPtic3 = GameObject.Find("Ptic3");
    }

    public virtual void Update ()
    {
    }

    public virtual void Skrij ()
    {
        _kPtic1.renderer.enabled = false;
        _kPtic2.renderer.enabled = false;
        _kPtic3.renderer.enabled = false;
    }
}
