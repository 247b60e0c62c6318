/*
 * Quit button: a touch that begins on this collider plays the button sound and dims the material
 * to alpha 0.8, and Application.Quit is called once no touches remain.
 */
using System;
using UnityEngine;

[Serializable]
public class QuitGame : MonoBehaviour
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
				// collider.Raycast tests only this object's own collider, up to 100 units along
				// the ray.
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
		if (Input.touchCount == 0)
		{
			if (upDown)
			{
				Application.Quit();
			}
		}
	}
}
