/*
 * Kills the player when the beam between this object and target crosses Glava, GlavaOkvir or Noge.
 * It tests the beam with two linecasts, one forward and one reversed, and each uses the same layer
 * mask, name check, pause and death guards as ElektrikaSmrt. A hit plays the death sound, pushes
 * head and legs by stanje, disables their physics and starts the "smrt", "glavaMrtev" and "konec"
 * animations. It acts only while the Zunaj renderer under the parent's OddajnikE is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class ElektrikaSmrt56 : MonoBehaviour
{
	private GlobalneSpremenljivke kGlobalneSpremenljivke;

	private AudioKontroler kAudio;

	public Transform target;

	private GameObject kGlava;

	private GameObject kNoge;

	public virtual void Start()
	{
		kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");
		kGlava = GameObject.Find("Glava");
		kNoge = GameObject.Find("Noge");
	}

	public virtual void Update()
	{
		// The renderer is found through the parent on every frame, so the check always follows
		// whatever Zunaj exists under OddajnikE at that moment.
		if (!((LineRenderer)transform.parent.FindChild("OddajnikE").FindChild("Zunaj").GetComponent(typeof(LineRenderer))).enabled)
		{
			return;
		}
		RaycastHit hit;
		int mask = 524288;
		// The forward cast reports the matching collider nearest this object.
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
						// mrtev is already true before the reverse cast runs, so when both casts
						// hit in one frame, only this block runs the sequence.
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
		RaycastHit hit2;
		int mask2 = 524288;
		// A cast does not report a collider that contains its own start point, so casting back
		// from target also catches a player collider that covers this object's end.
		if (Physics.Linecast(target.position, transform.position, out hit2, mask2))
		{
			if (hit2.collider.gameObject.name == "Glava" || hit2.collider.gameObject.name == "GlavaOkvir" || hit2.collider.gameObject.name == "Noge")
			{
				if (!kGlobalneSpremenljivke.jePavza)
				{
					if (!kGlobalneSpremenljivke.mrtev)
					{
						kAudio.Predvajaj(kAudio.SMRT);
						kGlobalneSpremenljivke.mrtev = true;
						// This block finds every object by name on each use instead of using the
						// cached kGlava and kNoge.
						if (kGlobalneSpremenljivke.stanje == 1)
						{
							GameObject.Find("Noge").rigidbody.AddForce(0f, 5000f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 2)
						{
							GameObject.Find("Noge").rigidbody.AddForce(5000f, 0f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 3)
						{
							GameObject.Find("Noge").rigidbody.AddForce(0f, -5000f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 4)
						{
							GameObject.Find("Noge").rigidbody.AddForce(-5000f, 0f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 1)
						{
							GameObject.Find("Glava").rigidbody.AddForce(0f, 5000f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 2)
						{
							GameObject.Find("Glava").rigidbody.AddForce(5000f, 0f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 3)
						{
							GameObject.Find("Glava").rigidbody.AddForce(0f, -5000f, 0f);
						}
						if (kGlobalneSpremenljivke.stanje == 4)
						{
							GameObject.Find("Glava").rigidbody.AddForce(-5000f, 0f, 0f);
						}
						GameObject.Find("Noge").renderer.enabled = false;
						kGlobalneSpremenljivke.dovoljenjeRotacije = false;
						kGlobalneSpremenljivke.stanje = 5;
						// Unlike the first block, collisions and the collider are switched off on
						// NogePodaljsek rather than on Noge, while the Noge renderer is still
						// hidden.
						GameObject.Find("NogePodaljsek").rigidbody.detectCollisions = false;
						GameObject.Find("Glava").rigidbody.detectCollisions = false;
						GameObject.Find("IgralnaPovrsina").animation.Play("smrt");
						GameObject.Find("Glava").animation.Play("glavaMrtev");
						GameObject.Find("Tema").animation.Play("konec");
						GameObject.Find("NogePodaljsek").collider.enabled = false;
						GameObject.Find("Glava").collider.enabled = false;
						kGlobalneSpremenljivke.mrtev = true;
					}
				}
			}
		}
	}
}
