/*
 * On start, finds which of six reference height/width ratios lies nearest to the screen's ratio.
 * It sets the orthographic size of CameraSpodnja to match and logs the chosen type number. Update
 * is empty.
 */
using UnityEngine;

public class popravekKameraUvodnaanimacija : MonoBehaviour
{
	private int tipNaprave;
	
	private float SCREEN_WIDTH;
	private float SCREEN_HEIGHT;
	private float razmerje;
	private float najmanjsaRazdalja;

    // Use this for initialization
    public void Start()
    {
        SCREEN_WIDTH = Screen.width;
        SCREEN_HEIGHT = Screen.height;
        // A 768 x 1024 screen gives 1.333, which is nearest 1.33, so it becomes type 4 and the
        // camera size becomes 480.
        razmerje = SCREEN_HEIGHT / SCREEN_WIDTH;

        tipNaprave = 1;
        najmanjsaRazdalja = Mathf.Abs(1.5f - razmerje);
        if (Mathf.Abs(1.67f - razmerje) < najmanjsaRazdalja)
        {
            tipNaprave = 2;
            najmanjsaRazdalja = Mathf.Abs(1.67f - razmerje);
        }
        if (Mathf.Abs(1.78f - razmerje) < najmanjsaRazdalja)
        {
            tipNaprave = 3;
            najmanjsaRazdalja = Mathf.Abs(1.78f - razmerje);
        }
        if (Mathf.Abs(1.33f - razmerje) < najmanjsaRazdalja)
        {
            tipNaprave = 4;
            najmanjsaRazdalja = Mathf.Abs(1.33f - razmerje);
        }
        if (Mathf.Abs(1.54f - razmerje) < najmanjsaRazdalja)
        {
            tipNaprave = 5;
            najmanjsaRazdalja = Mathf.Abs(1.54f - razmerje);
        }
        if (Mathf.Abs(1.6f - razmerje) < najmanjsaRazdalja)
        {
            tipNaprave = 6;
            najmanjsaRazdalja = Mathf.Abs(1.6f - razmerje);
        }

        // Exactly one of these lines runs, since tipNaprave ends as a single value from 1 to 6.
        if (tipNaprave == 1) GameObject.Find("CameraSpodnja").camera.orthographicSize = 480;
        if (tipNaprave == 2) GameObject.Find("CameraSpodnja").camera.orthographicSize = 520;
        if (tipNaprave == 3) GameObject.Find("CameraSpodnja").camera.orthographicSize = 558;
        if (tipNaprave == 4) GameObject.Find("CameraSpodnja").camera.orthographicSize = 480;
        if (tipNaprave == 5) GameObject.Find("CameraSpodnja").camera.orthographicSize = 490;
        if (tipNaprave == 6) GameObject.Find("CameraSpodnja").camera.orthographicSize = 508;

        // Writes the chosen type (1 to 6) to the Unity console.
        Debug.Log(tipNaprave);
    }

    // Update is called once per frame
    public void Update()
    {
	
	}
}
