/*
 * Ice piece that hides its renderer two seconds after its rigidbody starts using gravity.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class koscekLedu : MonoBehaviour
{
    private bool nevidnost;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // A coroutine starts every frame, but nevidnost lets only the first one with gravity on
        // reach the wait; the rest end at once.
        StartCoroutine(skrijCePotrebno());
    }

    public virtual IEnumerator skrijCePotrebno()
    {
        if (gameObject.rigidbody.useGravity && !nevidnost)
        {
            nevidnost = true;
            yield return new WaitForSeconds(2);
            renderer.enabled = false;
        }
    }
}
