/*
 * Plays the "fadeoutTema" animation on the scene object named Tema whenever a touch that begins or
 * moves hits this object's collider within 100 units.
 */
using System;

using UnityEngine;

[Serializable]
public class GumbSkip : MonoBehaviour
{
    public int stanje;
    private GlobalneSpremenljivke kGlobalneSpremenljivke;
    private GameObject kTema;
    private MeniPavze kMeniPavze;
    public GumbSkip()
    {
        stanje = 1;
    }
    public virtual void  Start ()
    {
        // Needs an active object named Tema in the scene at Start, because Find returns null
        // otherwise.
        kTema = GameObject.Find("Tema");
    }
    public virtual void  Awake (){}
    public virtual void  Update ()
    {
        int tc = Input.touchCount;
        for( int i = 0;  i < tc;  i++ )
        {
            Ray ray = Camera.main.ScreenPointToRay ( Input.GetTouch(i).position);
            RaycastHit hit = new RaycastHit();
            // Stationary touches are not counted here, so a finger held still on the button does
            // not replay the fade each frame.
            if( (Input.GetTouch(i).phase == TouchPhase.Began) || (Input.GetTouch(i).phase == TouchPhase.Moved) )
            {
                if( collider.Raycast ( ray, out hit, 100 ) ) kTema.animation.Play("fadeoutTema");
            }
        }
    }
}
