/*
 * When the scene starts, picks whichever of six reference height/width ratios is closest to the
 * current screen. From that choice it sets the orthographic size of CameraSpodnja and moves Deska
 * vertically. Only Deska's Y changes; its X and Z are read and written back as they were. Both
 * named objects must be present, or the lookups throw. Update is empty.
 */
using UnityEngine;

public class popravekKameraLevelSelect : MonoBehaviour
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
        // Height divided by width: a 1920 x 1080 landscape screen gives 0.5625, which is nearest
        // 1.33, so it becomes type 4 with size 480.
        razmerje = SCREEN_HEIGHT / SCREEN_WIDTH;

        // Candidates are tested in the order 1.5, 1.67, 1.78, 1.33, 1.54, 1.6. A strict less-than
        // keeps the earlier type when two distances tie.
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

        // The camera sizes for types 1 to 6 are 480, 520, 558, 480, 490 and 508. Deska's Y is the
        // negative of that size, except -481 for types 1 and 4.
        if (tipNaprave == 1)
        {
            GameObject.Find("CameraSpodnja").camera.orthographicSize = 480;
            Vector3 temp = GameObject.Find("Deska").transform.position;
            temp.y = -481;
            GameObject.Find("Deska").transform.position = temp;
        }

        if (tipNaprave == 2)
        {
            GameObject.Find("CameraSpodnja").camera.orthographicSize = 520;
            Vector3 temp = GameObject.Find("Deska").transform.position;
            temp.y = -520;
            GameObject.Find("Deska").transform.position = temp;
        }

        if (tipNaprave == 3)
        {
            GameObject.Find("CameraSpodnja").camera.orthographicSize = 558;
            Vector3 temp = GameObject.Find("Deska").transform.position;
            temp.y = -558;
            GameObject.Find("Deska").transform.position = temp;
        }

        if (tipNaprave == 4)
        {
            GameObject.Find("CameraSpodnja").camera.orthographicSize = 480;
            Vector3 temp = GameObject.Find("Deska").transform.position;
            temp.y = -481;
            GameObject.Find("Deska").transform.position = temp;
        }

        if (tipNaprave == 5)
        {
            GameObject.Find("CameraSpodnja").camera.orthographicSize = 490;
            Vector3 temp = GameObject.Find("Deska").transform.position;
            temp.y = -490;
            GameObject.Find("Deska").transform.position = temp;
        }

        if (tipNaprave == 6)
        {
            GameObject.Find("CameraSpodnja").camera.orthographicSize = 508;
            Vector3 temp = GameObject.Find("Deska").transform.position;
            temp.y = -508;
            GameObject.Find("Deska").transform.position = temp;
        }

    }

    // Update is called once per frame
    public void Update()
    {

    }
}
