/*
 * Machine door with open and close methods. Each plays its clip only when no animation is running,
 * so a call made during an animation is ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class VrataStroja : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void odpriVrata()
    {
        if (!animation.isPlaying)
        {
            animation.Play("odpriDuri");
        }
    }

    public virtual void zapriVrata()
    {
        if (!animation.isPlaying)
        {
            animation.Play("zapriDuri");
        }
    }
}
