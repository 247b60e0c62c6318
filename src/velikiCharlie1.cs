/*
 * Variant of the large character with four faces loaded from other resources, including a vesel
 * texture. It shows the open-eyes face at start and uses the same touch check outside scene 75 to
 * play strah.
 */
using System;
using UnityEngine;

[Serializable]
public class velikiCharlie1 : MonoBehaviour
{
    private Texture2D odprteOci;
    private Texture2D zaprteOci;
    private Texture2D prestrasenT;
    private Texture2D veseli;

    public virtual void Start()
    {
        odprteOci = Resources.Load("Podlage/slike/velikiCharlieZalosten") as Texture2D;
        zaprteOci = Resources.Load("Podlage/slike/velikiCharlieZalostenZaprt") as Texture2D;
        // prestrasenT here holds the velikiCharlieBedi image, so prestrasen shows that face in
        // this variant.
        prestrasenT = Resources.Load("Podlage/slike/velikiCharlieBedi") as Texture2D;
        veseli = Resources.Load("Podlage/slike/velikiCharlieVesel") as Texture2D;
        // Start applies odprteOci right away, so the material shows this set's open-eyes face
        // instead of the texture it began with.
        odpriOci();
    }

    public virtual void Update()
    {
        if (Application.loadedLevel != 75)
        {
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

    public virtual void vesel()
    {
        renderer.material.mainTexture = veseli;
    }
}
