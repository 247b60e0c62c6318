/*
 * Drives the player head's face and the legs' walking animation. Update switches the legs between
 * the stop and jump animations, based on leg speed and the contact count kept by NogePodaljsek.
 * The Nastavi methods pick a face from a texture atlas by moving the material's mainTextureOffset:
 * x selects the expression column and y the row for the facing in smer. The whisker object is
 * moved to match that facing. nastaviMrtev also sets the shared mrtev flag and turns off the head,
 * frame, leg and leg-extension colliders.
 */
using UnityEngine;
public class Glava : MonoBehaviour {
	

	/// <summary>
	/// These are the x texture offsets written by the matching methods; for example, nastaviMrtev
	/// writes 0.8.
	/// </summary>
	private float ludek = 0.2F;
	private float zaprteoci = 0.6F;
	private int jezen = 0;
	private float prestrasen = 0.4F;
	private float mrtev = 0.8F;
	
	GlobalneSpremenljivke kGlobalneSpremenljivke;
	NogePodaljsek kNogePodaljsek;
	AudioKontroler kAudio;

	GameObject kNoge;
	GameObject kBrki;
	GameObject kGlava;
	
	GameObject kGlavaOkvir;
	GameObject kNogePodaljsek1;

	// Use this for initialization
	void Start () {	 
	
	kNoge = GameObject.Find("Noge");
	kBrki = GameObject.Find("Brki");
	kGlava = GameObject.Find("Glava");
	kGlavaOkvir = GameObject.Find("GlavaOkvir");
	kNogePodaljsek1 = GameObject.Find("NogePodaljsek");
	
	kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
	kNogePodaljsek = (NogePodaljsek)GameObject.Find("NogePodaljsek").GetComponent("NogePodaljsek");
		kAudio = (AudioKontroler)GameObject.Find("AudioKontroler").GetComponent("AudioKontroler");

	}
	
	// Update is called once per frame
	void Update () {

		// ce se ne giblje noben, se ustavi animacija
		if(kGlobalneSpremenljivke.stanje == 1 || kGlobalneSpremenljivke.stanje == 3)
		{	if(Mathf.Abs(kNoge.rigidbody.velocity.x)< 30 && kNogePodaljsek.colliding>1)
				kNoge.animation.Play("HojaStop");
				}
		else
		{
			// For stanje 2, 4 or any other value, the y speed is checked instead of x. Below 30,
			// with more than one contact, the legs play HojaStop.
			if(Mathf.Abs(kNoge.rigidbody.velocity.y)< 30 && kNogePodaljsek.colliding>1)
				kNoge.animation.Play("HojaStop");	
		}
		
		// Exactly one contact plays HojaSkok; with zero contacts neither animation is started
		// here.
		if(kNogePodaljsek.colliding==1)
		{	
			kNoge.animation.Play("HojaSkok");
		}
		
		
	}
	public void NastaviNormalno()
	{
		Vector3 pozicija;
		Vector2 zamik;

if(kGlobalneSpremenljivke.smer == 0)
		{
		pozicija = kBrki.transform.localPosition;
		// Gives -0.07, the mirror of the 0.07 used for the other facing.
		pozicija.x = 0.025f - 0.095f ; // + pomik v levo, - pomik v desno
		kBrki.transform.localPosition = pozicija;
		
		zamik = renderer.material.mainTextureOffset;
		zamik.y = 0.5f;
		renderer.material.mainTextureOffset = zamik;
			
		}
		else
		{
		pozicija = kBrki.transform.localPosition;
		pozicija.x = 0.07f;
		kBrki.transform.localPosition = pozicija;
		
		
		zamik = renderer.material.mainTextureOffset;
		zamik.y = 0.0f;
		renderer.material.mainTextureOffset = zamik;
			
		}
		// The x offset is written after the row, so the chosen row is kept and only the column
		// changes.
		zamik = renderer.material.mainTextureOffset;
		zamik.x = ludek;
		renderer.material.mainTextureOffset = zamik;

	}
	public void NastaviZaprteOci()
	{
		Vector2 zamik = renderer.material.mainTextureOffset;
			if(kGlobalneSpremenljivke.smer == 0)
		{
		zamik.y = 0.5f;
			}
		else
		{
		zamik.y = 0.0f;
			}
		renderer.material.mainTextureOffset = zamik;
		zamik = renderer.material.mainTextureOffset;
		zamik.x = zaprteoci;
		renderer.material.mainTextureOffset = zamik;
	}
	public void NastaviJezen()
	{
		
		Vector2 zamik = renderer.material.mainTextureOffset;
			if(kGlobalneSpremenljivke.smer == 0)
		{
		zamik.y = 0.5f;
			}
		else
		{
		
		zamik.y = 0.0f;
			}
		renderer.material.mainTextureOffset = zamik;
		zamik = renderer.material.mainTextureOffset;
		zamik.x = jezen;
		renderer.material.mainTextureOffset = zamik;
		
		
		// With int bounds, Random.Range excludes the upper one and returns 0, 1 or 2, so the sound
		// plays on about one call in three.
		int random = Random.Range(0,3);
		
		if(random == 0)
			kAudio.Predvajaj(kAudio.UDAREC_GLAVA);
		
	}
	public void NastaviPrestrasen()
	{
		Vector2 zamik;
		Vector3 pozicija;
			if(kGlobalneSpremenljivke.smer == 0)
		{
		zamik = renderer.material.mainTextureOffset;
		zamik.x = prestrasen;
		
		zamik.y = 0.5f;
		renderer.material.mainTextureOffset = zamik;
		pozicija = kBrki.transform.localPosition;
		pozicija.x = 0.025f - 0.095f;
		kBrki.transform.localPosition = pozicija;
			}
		else
		{
		zamik = renderer.material.mainTextureOffset;
		zamik.x = prestrasen;
		
		zamik.y = 0.0f;
		renderer.material.mainTextureOffset = zamik;
		pozicija = kBrki.transform.localPosition;
		pozicija.x = 0.07f;
		kBrki.transform.localPosition = pozicija;
			}
		
	}
	public void nastaviMrtev()
	{	
	kGlobalneSpremenljivke.mrtev = true;
		Vector2 zamik;
		Vector3 pozicija;
			if(kGlobalneSpremenljivke.smer == 0)
		{
		zamik = renderer.material.mainTextureOffset;
		zamik.x = mrtev;
		
		zamik.y = 0.5f;
		renderer.material.mainTextureOffset = zamik;
		pozicija = kBrki.transform.localPosition;
		pozicija.x = 0.025f - 0.095f;
		kBrki.transform.localPosition = pozicija;
			}
		else
		{
		zamik = renderer.material.mainTextureOffset;
		zamik.x = mrtev;
		
		zamik.y = 0.0f;
		renderer.material.mainTextureOffset = zamik;
		pozicija = kBrki.transform.localPosition;
		pozicija.x = 0.07f;
		kBrki.transform.localPosition = pozicija;
			
		}
		// Zeroes only the local z, leaving x and y as they are.
		pozicija = transform.localPosition;
		pozicija.z = 0;
		transform.localPosition = pozicija;
		
		// With these colliders off, the player's parts no longer take part in collisions or
		// trigger contacts.
		kGlavaOkvir.collider.enabled = false;
		kNogePodaljsek1.collider.enabled = false;
	kNoge.collider.enabled = false;
	kGlava.collider.enabled = false;
	}
}
