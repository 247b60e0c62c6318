/*
 * Sound toggle button whose texture shows one of two halves: offset x 0 for sound on and 0.5 for
 * muted. At Start it reads the BLOKIRAJ_ZVOK preference, where 1 means muted, and sets
 * AudioKontroler and the tile to match. A released tap or the p key flips the state reported by
 * Baza.JeZvokBlokiran, toggles Soundtrack and AudioKontroler, and swaps the tile. The d key loads
 * scene 1.
 */
using System;
using UnityEngine;

[Serializable]
public class ZvokSwitch : MonoBehaviour
{
	private AudioKontroler kAudio;

	private bool upDown;

	private string MAIN_TEX = "_MainTex";

	private Vector2[] offset = { new Vector2(0f, 0f), new Vector2(0.5f, 0f) };

	private Baza kBaza;

	private Soundtrack kSoundtrack;

	public virtual void Start()
	{
		kBaza = (Baza)GameObject.Find("Baza").GetComponent("Baza");
		kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
		NastaviPravilniTileZvocnika();
	}

	public virtual void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if (collider.Raycast(ray, out hit, 100f))
				{
					upDown = true;
					kAudio.Predvajaj(kAudio.GUMB);
				}
			}
		}
		if (Input.touchCount == 0)
		{
			if (upDown)
			{
				upDown = false;
				preklopiZvocnik();
			}
		}
		if (Input.GetKeyDown("d"))
		{
			Application.LoadLevel(1);
		}
		if (Input.GetKeyDown("p"))
		{
			preklopiZvocnik();
		}
	}

	private void preklopiZvocnik()
	{
		bool isMuted = kBaza.JeZvokBlokiran();
		// PlayPauseSoundtrack runs in both branches, so the soundtrack's own play state has to
		// stay in step with the stored mute flag for each toggle to match it.
		kSoundtrack = (Soundtrack)GameObject.Find("Soundtrack").GetComponent("Soundtrack");
		if (!isMuted)
		{
			kSoundtrack.PlayPauseSoundtrack();
			kBaza.BlokirajZvok(true);
			kAudio.Blokiraj(true);
			renderer.material.SetTextureOffset(MAIN_TEX, offset[1]);
		}
		else
		{
			kSoundtrack.PlayPauseSoundtrack();
			kBaza.BlokirajZvok(false);
			kAudio.Blokiraj(false);
			renderer.material.SetTextureOffset(MAIN_TEX, offset[0]);
		}
	}

	private void NastaviPravilniTileZvocnika()
	{
		int mute = PlayerPrefs.GetInt("BLOKIRAJ_ZVOK");
		if (mute == 1)
		{
			kAudio.Blokiraj(true);
			renderer.material.SetTextureOffset(MAIN_TEX, offset[1]);
		}
		else
		{
			kAudio.Blokiraj(false);
			renderer.material.SetTextureOffset(MAIN_TEX, offset[0]);
		}
	}
}
