/*
 * Kills the player when the segment from this object to target hits Glava, GlavaOkvir or Noge. It
 * acts only while the Zunaj renderer under the parent's OddajnikE is enabled, the game is not
 * paused and the player is not already dead. On a hit it plays the death sound, pushes head and
 * legs with a force of 5000 in a direction chosen by stanje, hides the legs and takes both out of
 * physics. It then starts the "smrt", "glavaMrtev" and "konec" animations.
 */
using System;
using UnityEngine;

[Serializable]
public class ElektrikaSmrt : MonoBehaviour
{
	private GlobalneSpremenljivke kGlobalneSpremenljivke;

	private AudioKontroler kAudio;

	private LineRenderer kZunaj;

	private GameObject kGlava;

	private GameObject kNoge;

	public Transform target;

	public virtual void Start()
	{
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
		kZunaj = (LineRenderer)transform.parent.FindChild("OddajnikE").FindChild("Zunaj").GetComponent(typeof(LineRenderer));
		kGlava = GameObject.Find("Glava");
		kNoge = GameObject.Find("Noge");
	}

	public virtual void Update()
	{
		if (!kZunaj.enabled)
		{
			return;
		}
		RaycastHit hit;
		int mask = 524288;
		// The linecast sees only colliders in the fixed layer mask, so the player parts must be on
		// that layer for the name check to pass.
		if (Physics.Linecast(transform.position, target.position, out hit, mask))
		{
			if (hit.collider.gameObject.name == "Glava" || hit.collider.gameObject.name == "GlavaOkvir" || hit.collider.gameObject.name == "Noge")
			{
				if (!kGlobalneSpremenljivke.jePavza)
				{
					if (!kGlobalneSpremenljivke.mrtev)
					{
						kAudio.Predvajaj(kAudio.SMRT);
						kGlobalneSpremenljivke.mrtev = true;
						// stanje picks the push: 1 is +y, 2 is +x, 3 is -y, 4 is -x; any other
						// value gives no push.
						if (kGlobalneSpremenljivke.stanje == 1)
						{
							kNoge.rigidbody.AddForce(0f, 5000f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 2)
						{
							kNoge.rigidbody.AddForce(5000f, 0f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 3)
						{
							kNoge.rigidbody.AddForce(0f, -5000f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 4)
						{
							kNoge.rigidbody.AddForce(-5000f, 0f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 1)
						{
							kGlava.rigidbody.AddForce(0f, 5000f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 2)
						{
							kGlava.rigidbody.AddForce(5000f, 0f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 3)
						{
							kGlava.rigidbody.AddForce(0f, -5000f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 4)
						{
							kGlava.rigidbody.AddForce(-5000f, 0f, 0f);
						}
						kNoge.renderer.enabled = false;
						kGlobalneSpremenljivke.dovoljenjeRotacije = false;
						// mrtev was already set above, so this frame is the only one that runs the
						// death sequence; stanje 5 then matches no push case.
						kGlobalneSpremenljivke.stanje = 5;
						kNoge.rigidbody.detectCollisions = false;
						kGlava.rigidbody.detectCollisions = false;
						GameObject.Find("IgralnaPovrsina").animation.Play("smrt");
						kGlava.animation.Play("glavaMrtev");
						GameObject.Find("Tema").animation.Play("konec");
						kNoge.collider.enabled = false;
						kGlava.collider.enabled = false;
						kGlobalneSpremenljivke.mrtev = true;
					}
				}
			}
		}
	}
}
