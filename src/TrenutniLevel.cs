/*
 * Writes the current level and chapter into this object's TextMesh at start, deriving both from
 * the loaded scene index, and moves the label's x for two-digit levels.
 */
using System;
using UnityEngine;

[Serializable]
public class TrenutniLevel : MonoBehaviour
{
    public virtual void Start()
    {
        // Inverse of the mapping in Tema. Scene 31 gives 29, which falls in 25..48, so the label
        // reads level 5 of chapter 2; any index outside 1..72 leaves both at 0.
        int leveluInChapterju = Application.loadedLevel - 2;
        int level = 0;
        int chapter = 0;
        if (leveluInChapterju >= 1 && leveluInChapterju <= 24)
        {
            level = leveluInChapterju;
            chapter = 1;
        }
        else
        {
            if (leveluInChapterju >= 25 && leveluInChapterju <= 48)
            {
                level = leveluInChapterju - 24;
                chapter = 2;
            }
            else
            {
                if (leveluInChapterju >= 49 && leveluInChapterju <= 72)
                {
                    level = leveluInChapterju - 48;
                    chapter = 3;
                }
            }
        }
        GetComponent<TextMesh>().text = "- Level " + level + "  Chapter " + chapter + " -";
        // Levels 10 and above get x = -171, and all others -163.
        if (level > 9)
        {
            Vector3 polozaj = transform.position;
            polozaj.x = -171;
            transform.position = polozaj;
        }
        else
        {
            Vector3 polozaj = transform.position;
            polozaj.x = -163;
            transform.position = polozaj;
        }
    }

    public virtual void Update()
    {
    }
}
