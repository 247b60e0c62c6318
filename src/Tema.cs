/*
 * Scene switcher. nastaviIzbraniLevel turns a level and chapter into a scene index and starts the
 * fadeoutTema clip. ZazeniLevel loads the next scene, and the other two methods reload the current
 * scene or step back one scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Tema : MonoBehaviour
{
    private int trenutniLevel = -1;
    private int IZBRANI_LEVEL;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void RestartIgre()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public virtual void nastaviIzbraniLevel(int level, int chapter)
    {
        // Chapters hold 24 levels each after an offset of 2. For example, level 5 of chapter 2
        // gives 5 + 24 + 2 = 31.
        IZBRANI_LEVEL = level + (chapter - 1) * 24 + 2;
        animation.Play("fadeoutTema");
    }

    public virtual void ZazeniLevel()
    {
        trenutniLevel = Application.loadedLevel;
        // From scenes 0 and 1 the next index is loaded, and from 75 scene 3. Any other scene loads
        // the stored index, with 3 redirected to 75; if nastaviIzbraniLevel was never called, the
        // stored index is 0 and scene 0 loads.
        if (trenutniLevel == 0 || (trenutniLevel == 1 || trenutniLevel == 75))
        {
            if (trenutniLevel == 75)
            {
                Application.LoadLevel(3);
            }
            else
            {
                Application.LoadLevel(trenutniLevel + 1);
            }
        }
        else
        {
            if (IZBRANI_LEVEL == 3)
            {
                Application.LoadLevel(75);
            }
            else
            {
                Application.LoadLevel(IZBRANI_LEVEL);
            }
        }
    }

    public virtual void NaloziPrejsnjiLevel()
    {
        trenutniLevel = Application.loadedLevel;
        Application.LoadLevel(trenutniLevel - 1);
    }
}
