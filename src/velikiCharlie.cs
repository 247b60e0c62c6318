/*
 * Large character image that loads three face textures at start and swaps its material texture to
 * one of them on request. Outside scene 75, it plays the strah clip when a touch begins over its
 * collider; mezikaj plays the mezikanje clip.
 */
using System;
using UnityEngine;

[Serializable]
public class velikiCharlie : MonoBehaviour
{
    private Texture2D odprteOci;
    private Texture2D zaprteOci;
    private Texture2D prestrasenT;

    public virtual void Start()
    {
        odprteOci = Resources.Load("Podlage/slike/velikiCharlie") as Texture2D;
        zaprteOci = Resources.Load("Podlage/slike/velikiCharlieZaprt") as Texture2D;
        prestrasenT = Resources.Load("Podlage/slike/velikiCharliePrestrasen") as Texture2D;
    }

    public virtual void Update()
    {
        if (Application.loadedLevel != 75)
        {
            // The ray is built from Input.mousePosition, and a hit counts only within 100 units
            // while touch 0 is in its Began phase.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Input.touchCount > 0 && (Input.GetTouch(0).phase == TouchPhase.Began && collider.Raycast(ray, out hit, 100)))
            {
                animation.Play("strah");
            }
        }
    }

    public virtual void mezikaj()
    {
        animation.Play("mezikanje");
    }

    public virtual void zapriOci()
    {
        renderer.material.mainTexture = zaprteOci;
    }

    public virtual void odpriOci()
    {
        renderer.material.mainTexture = odprteOci;
    }

    public virtual void prestrasen()
    {
        renderer.material.mainTexture = prestrasenT;
    }
}
