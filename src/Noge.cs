/*
 * Steps the attached renderer's material through fixed vertical texture offsets, spaced one ninth
 * apart, using a counter that korakDesno and korakLevo share. Each stepping call moves the counter
 * one way, writes the offset for the new value and wraps at the ends, so mixed calls walk back and
 * forth through the same offsets. korakSkok and korakStop write fixed offsets without touching the
 * counter, so the next step resumes from the old count.
 */
using System;
using UnityEngine;

[Serializable]
public class Noge : MonoBehaviour
{
    private float _t9;
    private float _t8;
    private float _t7;
    private float _t6;
    private float _t5;
    private float _t4;
    private float _t3;
    private float _t2;
    private float _t1;
    /// <summary>
    /// Index of the offset last written by a step, kept in 1 to 8 between calls; it starts at 1, so
    /// the first korakDesno shows _t2.
    /// </summary>
    private int _stevec;

    public Noge ()
    {
        // The offsets fall by one ninth per step, from _t1 near 0.889 to _t8 near 0.111.
        _t9 = 0.11111111f;
        _t8 = 0.11111111f;
        _t7 = 0.22222222f;
        _t6 = 0.33333334f;
        _t5 = 0.44444445f;
        _t4 = 0.5555555f;
        _t3 = 0.6666667f;
        _t2 = 0.7777778f;
        _t1 = 0.8888889f;
        _stevec = 1;
    }

    public virtual void Start ()
    {
    }

    public virtual void Update ()
    {
        // Called every frame so the physics engine never leaves this body asleep.
        gameObject.rigidbody.WakeUp();
    }

    public virtual void korakDesno ()
    {
        // Starting from 1, seven calls show _t2 to _t8; the seventh lands on 8 and the check at
        // the end wraps the counter to 1, so the eighth call shows _t2 again.
        _stevec++;
        if (_stevec == 1)
        {
            // mainTextureOffset is a struct property, so it is copied, changed in y only and
            // assigned back; x keeps its value.
            Vector2 mainTextureOffset = renderer.material.mainTextureOffset;
            mainTextureOffset.y = _t1;
            renderer.material.mainTextureOffset = mainTextureOffset;
        }
        if (_stevec == 2)
        {
            Vector2 mainTextureOffset2 = renderer.material.mainTextureOffset;
            mainTextureOffset2.y = _t2;
            renderer.material.mainTextureOffset = mainTextureOffset2;
        }
        if (_stevec == 3)
        {
            Vector2 mainTextureOffset3 = renderer.material.mainTextureOffset;
            mainTextureOffset3.y = _t3;
            renderer.material.mainTextureOffset = mainTextureOffset3;
        }
        if (_stevec == 4)
        {
            Vector2 mainTextureOffset4 = renderer.material.mainTextureOffset;
            mainTextureOffset4.y = _t4;
            renderer.material.mainTextureOffset = mainTextureOffset4;
        }
        if (_stevec == 5)
        {
            Vector2 mainTextureOffset5 = renderer.material.mainTextureOffset;
            mainTextureOffset5.y = _t5;
            renderer.material.mainTextureOffset = mainTextureOffset5;
        }
        if (_stevec == 6)
        {
            Vector2 mainTextureOffset6 = renderer.material.mainTextureOffset;
            mainTextureOffset6.y = _t6;
            renderer.material.mainTextureOffset = mainTextureOffset6;
        }
        if (_stevec == 7)
        {
            Vector2 mainTextureOffset7 = renderer.material.mainTextureOffset;
            mainTextureOffset7.y = _t7;
            renderer.material.mainTextureOffset = mainTextureOffset7;
        }
        if (_stevec == 8)
        {
            Vector2 mainTextureOffset8 = renderer.material.mainTextureOffset;
            mainTextureOffset8.y = _t8;
            renderer.material.mainTextureOffset = mainTextureOffset8;
        }
        if (_stevec >= 8) _stevec = 1;
    }

    public virtual void korakLevo ()
    {
        // Shares the counter with korakDesno: after korakDesno has shown _t5 (counter 5), this
        // call drops it to 4 and shows _t4.
        _stevec--;
        if (_stevec == 1)
        {
            Vector2 mainTextureOffset = renderer.material.mainTextureOffset;
            mainTextureOffset.y = _t1;
            renderer.material.mainTextureOffset = mainTextureOffset;
        }
        if (_stevec == 2)
        {
            Vector2 mainTextureOffset2 = renderer.material.mainTextureOffset;
            mainTextureOffset2.y = _t2;
            renderer.material.mainTextureOffset = mainTextureOffset2;
        }
        if (_stevec == 3)
        {
            Vector2 mainTextureOffset3 = renderer.material.mainTextureOffset;
            mainTextureOffset3.y = _t3;
            renderer.material.mainTextureOffset = mainTextureOffset3;
        }
        if (_stevec == 4)
        {
            Vector2 mainTextureOffset4 = renderer.material.mainTextureOffset;
            mainTextureOffset4.y = _t4;
            renderer.material.mainTextureOffset = mainTextureOffset4;
        }
        if (_stevec == 5)
        {
            Vector2 mainTextureOffset5 = renderer.material.mainTextureOffset;
            mainTextureOffset5.y = _t5;
            renderer.material.mainTextureOffset = mainTextureOffset5;
        }
        if (_stevec == 6)
        {
            Vector2 mainTextureOffset6 = renderer.material.mainTextureOffset;
            mainTextureOffset6.y = _t6;
            renderer.material.mainTextureOffset = mainTextureOffset6;
        }
        if (_stevec == 7)
        {
            Vector2 mainTextureOffset7 = renderer.material.mainTextureOffset;
            mainTextureOffset7.y = _t7;
            renderer.material.mainTextureOffset = mainTextureOffset7;
        }
        if (_stevec == 8)
        {
            Vector2 mainTextureOffset8 = renderer.material.mainTextureOffset;
            mainTextureOffset8.y = _t8;
            renderer.material.mainTextureOffset = mainTextureOffset8;
        }
        // Reaching 1 (or 0 from the initial value) jumps back to 8 without showing _t8, so the next
        // call shows _t7.
        if (_stevec <= 1) _stevec = 8;
    }

    public virtual void korakSkok ()
    {
        // Leaves the counter unchanged, so a following korakDesno or korakLevo still steps from
        // its last value.
        Vector2 mainTextureOffset = renderer.material.mainTextureOffset;
        mainTextureOffset.y = 0;
        renderer.material.mainTextureOffset = mainTextureOffset;
    }

    public virtual void korakStop ()
    {
        Vector2 mainTextureOffset = renderer.material.mainTextureOffset;
        // Shows _t1 without resetting the counter, so a following step continues from the previous
        // count.
        mainTextureOffset.y = _t1;
        renderer.material.mainTextureOffset = mainTextureOffset;
    }
}
