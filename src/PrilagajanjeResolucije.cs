/*
 * Lowers the rendering resolution once according to device memory, stores the result in
 * PlayerPrefs and reapplies it on later loads, while holding game time at zero for the first
 * frames. Awake pauses time when the resolution was never set or PrihajamIzMenija is 0, and a
 * missing key reads as 0. Start then clears PrihajamIzMenija, so a scene loaded without that key
 * being set again starts paused.
 */
using System;
using UnityEngine;

[Serializable]
public class PrilagajanjeResolucije : MonoBehaviour
{
    private int SCREEN_WIDTH;
    private int SCREEN_HEIGHT;
    private int stevecUpdate;
    private bool povecujStevec;

    public virtual void Awake ()
    {
        if (PlayerPrefs.GetInt("ResolucijaNastavljena") == 0 || PlayerPrefs.GetInt("PrihajamIzMenija") == 0)
            Time.timeScale = 0.0f;
    }

    public virtual void Start ()
    {
        PlayerPrefs.SetInt("PrihajamIzMenija", 0);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        SCREEN_WIDTH = Screen.width;
        SCREEN_HEIGHT = Screen.height;
        int x = SCREEN_WIDTH;
        int y = SCREEN_HEIGHT;
        stevecUpdate = 0;
        povecujStevec = true;
        if (PlayerPrefs.GetInt("ResolucijaNastavljena") == 0)
        {
            // systemMemorySize is in megabytes; a 1280x720 screen with 512 MB falls in the second
            // band and becomes 832x468.
            if (SystemInfo.systemMemorySize < 450)
            {
                x = Mathf.RoundToInt(SCREEN_WIDTH*0.55f);
                y = Mathf.RoundToInt(SCREEN_HEIGHT*0.55f);
                Screen.SetResolution(x, y, true, 0);
            }
            else if (SystemInfo.systemMemorySize < 630)
            {
                x = Mathf.RoundToInt(SCREEN_WIDTH*0.65f);
                y = Mathf.RoundToInt(SCREEN_HEIGHT*0.65f);
                Screen.SetResolution(x, y, true, 0);
            }
            else if (SystemInfo.systemMemorySize < 1000)
            {
                x = Mathf.RoundToInt(SCREEN_WIDTH*0.8f);
                y = Mathf.RoundToInt(SCREEN_HEIGHT*0.8f);
                Screen.SetResolution(x, y, true, 0);
            }
            else
            {
                x = SCREEN_WIDTH;
                y = SCREEN_HEIGHT;
            }
            PlayerPrefs.SetInt("NovaVisina", y);
            PlayerPrefs.SetInt("NovaSirina", x);
            PlayerPrefs.SetInt("ResolucijaNastavljena", 1);
        }
        else
            Screen.SetResolution(PlayerPrefs.GetInt("NovaSirina"), PlayerPrefs.GetInt("NovaVisina"), true, 0);
    }

    public virtual void Update ()
    {
        if (!povecujStevec)
            return;
        // Time.timeScale does not stop Update, so after 45 counted frames the next one sets
        // timeScale to 1, whether or not Awake paused it.
        if (stevecUpdate < 45)
        {
            stevecUpdate++;
        }
        else
        {
            stevecUpdate = 0;
            povecujStevec = false;
            Time.timeScale = 1f;
        }
    }
}
