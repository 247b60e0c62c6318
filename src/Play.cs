/*
 * Start button with press-and-release handling. A touch that begins over this collider plays the
 * button sound and dims the material to alpha 0.8. upDown remembers the press until every touch
 * has ended.
 */
using System;
using UnityEngine;

[Serializable]
public class Play : MonoBehaviour
{
	private AudioKontroler kAudio;

	private bool upDown;

	private ParticleEmitter kSnezinke;

	public virtual void Start()
	{
		kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
		kSnezinke = (ParticleEmitter)GameObject.Find("Snezinke").GetComponent(typeof(ParticleEmitter));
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
					Color col = renderer.material.color;
					col.a = 0.8f;
					renderer.material.color = col;
				}
			}
		}
		// Release counts only when no fingers remain, so lifting one of two fingers does not
		// trigger it; on release, Snezinke stops emitting and Tema fades.
		if (Input.touchCount == 0)
		{
			if (upDown)
			{
				upDown = false;
				Color col2 = renderer.material.color;
				col2.a = 1f;
				renderer.material.color = col2;
				kSnezinke.emit = false;
				GameObject.Find("Tema").animation.Play("fadeoutTema");
			}
		}
	}
}
