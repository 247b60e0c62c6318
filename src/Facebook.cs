/*
 * Button that opens a fixed web address. A touch that begins over this collider plays the button
 * sound and dims the material to alpha 0.8. When no touches remain, alpha returns to 1 and the
 * address opens. The hit test uses a ray from Input.mousePosition, and upDown makes one press open
 * the address only once.
 */
using System;
using UnityEngine;

[Serializable]
public class Facebook : MonoBehaviour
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
		if (Input.touchCount == 0)
		{
			if (upDown)
			{
				upDown = false;
				Color col2 = renderer.material.color;
				col2.a = 1f;
				renderer.material.color = col2;
				Application.OpenURL("http://www.facebook.com/fenrerio?fref=ts");
			}
		}
	}
}
