/*
 * Draws a beam from this object toward target with its LineRenderer and lays it out again every
 * frame. When the shared staraNaprava flag is set, it draws a plain two-point red laser with no
 * sound. Otherwise it draws a jittered lightning line with one point per unit of distance, plus a
 * looping clip loaded from Resources. That clip plays only while the renderer is enabled, sound is
 * not blocked and time runs at full speed. Before measuring each frame, the object is moved to z
 * TargetZ.
 */
using System;
using UnityEngine;

[Serializable]
public class Elektrika : MonoBehaviour
{
	public Transform target;

	public float boltWidth = 10.0f;

	public float noise = 30f;

	public Color color = Color.red;

	public int zRange = 30;

	public int korak = 1;

	private int trenutniZ;

	public int stevec;

	public float TargetZ;

	private LineRenderer lineRenderer;

	private int length;

	private Vector3[] pos;

	private Vector3 offsetOld;

	private bool predvajam = true;

	private AudioSource zvokElektrike;

	private Baza kBaza;

	private Color barvaLaserja = Color.red;

	private float debelinaLaserja = 8f;

	private GlobalneSpremenljivke kGlobalneSpremenljivke;

	private bool odstevaj = true;

	public virtual void Start()
	{
		trenutniZ = zRange;
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		kBaza = (Baza)GameObject.Find("Baza").GetComponent("Baza");
		lineRenderer = (LineRenderer)GetComponent(typeof(LineRenderer));
		if (kGlobalneSpremenljivke.staraNaprava)
		{
			lineRenderer.SetWidth(debelinaLaserja, debelinaLaserja);
			// Only two points are allocated, because UstvarjajLaser reuses this array without
			// reallocating it.
			pos = new Vector3[2];
			lineRenderer.SetColors(barvaLaserja, barvaLaserja);
		}
		else
		{
			lineRenderer.SetWidth(boltWidth, boltWidth);
			zvokElektrike = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
			zvokElektrike.clip = Resources.Load("elektrika") as AudioClip;
			zvokElektrike.volume = 1f;
			zvokElektrike.dopplerLevel = 0f;
			zvokElektrike.panLevel = 1f;
			zvokElektrike.loop = true;
		}
		lineRenderer.SetVertexCount(length);
	}

	public virtual void Update()
	{
		RenderLightning();
		if (!kGlobalneSpremenljivke.zvokBlokiran && !kGlobalneSpremenljivke.staraNaprava)
		{
			if (((LineRenderer)GetComponent(typeof(LineRenderer))).enabled)
			{
				if (!zvokElektrike.isPlaying)
				{
					zvokElektrike.Play();
				}
			}
			if (!((LineRenderer)GetComponent(typeof(LineRenderer))).enabled)
			{
				if (zvokElektrike.isPlaying)
				{
					zvokElektrike.Stop();
				}
			}
			// Any time scale below 1, such as 0, stops the clip; while the scale stays below 1,
			// this happens again every frame.
			if (!(Time.timeScale >= 1f))
			{
				zvokElektrike.Stop();
			}
		}
	}

	public virtual void RenderLightning()
	{
		if (kGlobalneSpremenljivke.staraNaprava)
		{
			UstvarjajLaser();
		}
		else
		{
			UstvarjajElektriko();
		}
	}

	public virtual void UstvarjajElektriko()
	{
		Vector3 pos1 = transform.position;
		pos1.z = TargetZ;
		transform.position = pos1;
		// The distance is rounded to a whole vertex count, so a target 12.4 units away gives 12
		// points at local z 0 to 11.
		length = (int)Mathf.Round(Vector3.Distance(transform.position, target.position));
		pos = new Vector3[length];
		lineRenderer.SetVertexCount(length);
		if (target)
		{
			transform.LookAt(target);
		}
		lineRenderer.SetColors(color, color);
		for (int i = 0; i < length; i++)
		{
			// The sideways jitter is scaled by Time.deltaTime, so with noise 30 at 60 frames per
			// second a point moves at most 0.5 on y; the first and last points are pinned so that
			// both ends stay fixed.
			Vector3 offset = new Vector3(0f, UnityEngine.Random.Range(0f - noise, noise) * Time.deltaTime, i);
			pos[i] = offset;
			pos[0] = Vector3.zero;
			pos[length - 1] = new Vector3(0f, 0f, length - 1);
			lineRenderer.SetPosition(i, pos[i]);
		}
	}

	public virtual void UstvarjajLaser()
	{
		Vector3 pos1 = transform.position;
		pos1.z = TargetZ;
		transform.position = pos1;
		length = (int)Mathf.Round(Vector3.Distance(transform.position, target.position));
		lineRenderer.SetVertexCount(2);
		if (target)
		{
			transform.LookAt(target);
		}
		for (int i = 0; i < 2; i++)
		{
			pos[0] = Vector3.zero;
			// The far point sits at length - 1 along local z, the same place as the last lightning
			// point.
			pos[1] = new Vector3(0f, 0f, length - 1);
			lineRenderer.SetPosition(i, pos[i]);
		}
	}
}
