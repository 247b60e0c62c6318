/*
 * Maps integer sound codes to AudioSource components on the same GameObject, and plays or stops
 * them. Awake finds the Baza component, copies its stored mute flag, and binds each source by its
 * position in the GetComponents result. Predvajaj then works through an else-if chain on the code
 * and returns early while muted; Ustavi stops the two sounds that can be stopped. Callers pass the
 * public constants, as Back does with GUMB.
 */
using UnityEngine;

public class AudioKontroler : MonoBehaviour {
	
	// 111-127
	
	// Audio gumor sourci
	private AudioSource mGumb;
	private AudioSource mSkok;
	private AudioSource mUdarecGlava;
	private AudioSource mPobranaZvezdica;
	private AudioSource mZasukEkrana;
	private AudioSource mSmrt;
	private AudioSource mNavdusen;
	private AudioSource mGun;
	private AudioSource mMetek;
	private AudioSource mElektrika;
	private AudioSource mStikalo;
	private AudioSource mKonecIgre;
	private AudioSource mVrataON;
	private AudioSource mVrataOFF;
	private AudioSource mKljuc;
	private AudioSource mDiamant;
	private AudioSource mSlider;
	
	// Vhodne konstante
	public int GUMB = 111;
	public int SKOK = 112;
	public int UDAREC_GLAVA = 113;
	public int POBRANA_ZVEZDICA = 114;
	public int ZASUK_EKRANA = 115;
	public int SMRT = 116;
	public int NAVDUSEN = 117;
	public int GUN = 118;
	public int METEK = 119;
	public int ELEKTRIKA = 120;
	public int STIKALO = 121;
	public int KONEC_IGRE = 122;
	public int VRATA_ON = 123;
	public int VRATA_OFF = 124;
	public int KLJUC = 125;
	public int DIAMANT = 126;
	public int SLIDER = 127;
	
	/// <summary>
	/// While true Predvajaj plays nothing; Ustavi does not check it.
	/// </summary>
	private bool mBlokirano;
	
	// Objekti
	private Baza kBaza;
	private GlobalneSpremenljivke kGlobalne;
	
	public virtual void Start () {
		
	}
	
	public virtual void Awake(){
		// The lookup is by object name, so a GameObject named "Baza" must exist in every scene
		// that has this component.
		kBaza = (Baza) GameObject.Find("Baza").GetComponent("Baza");
		if(Application.loadedLevel > 2)
			kGlobalne = (GlobalneSpremenljivke) GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
		
		// Starts from the persisted flag; Blokiraj later changes only this in-memory copy.
		if(kBaza.JeZvokBlokiran())
			mBlokirano=true;
		else mBlokirano= false;
		
		// The mapping depends entirely on the order of the attached AudioSources: index 0 is
		// GUMB's sound and 1 to 16 follow the order below. Reordering components swaps sounds, and
		// fewer than 17 sources in a level above 2 throws IndexOutOfRangeException.
		Component[] avdioSource = this.GetComponents(typeof(AudioSource));
		
		mGumb = (AudioSource) avdioSource[0];
		if(Application.loadedLevel > 2){
			mSkok = (AudioSource) avdioSource[1];
			mUdarecGlava = (AudioSource) avdioSource[2];
			mPobranaZvezdica = (AudioSource) avdioSource[3];
			mZasukEkrana = (AudioSource) avdioSource[4];
			mSmrt = (AudioSource) avdioSource[5];
			mNavdusen = (AudioSource) avdioSource[6];
			mGun = (AudioSource) avdioSource[7];
			mMetek = (AudioSource) avdioSource[8];
			mElektrika = (AudioSource) avdioSource[9];
			mStikalo = (AudioSource) avdioSource[10];
			mKonecIgre = (AudioSource) avdioSource[11];
			mVrataON = (AudioSource) avdioSource[12];
			mVrataOFF = (AudioSource) avdioSource[13];
			mKljuc = (AudioSource) avdioSource[14];
			mDiamant = (AudioSource) avdioSource[15];
			mSlider = (AudioSource) avdioSource[16];
			
			mKonecIgre.panLevel = 0.85f;
			mSlider.panLevel = 0.85f;
			mSlider.pitch = 0.9f;
			mZasukEkrana.pitch = 0.92f;
		}
		
		
	}
	
	public virtual void Update () {
		
		
	}
	
	public virtual void Predvajaj(int pZvok){
		if(mBlokirano)
			return;
		
		// Branches with an isPlaying guard ignore a repeat call while their sound runs; unguarded
		// ones, such as ZASUK_EKRANA and ELEKTRIKA, restart from the beginning on each call.
		if(pZvok == GUMB && !mGumb.isPlaying)
			mGumb.Play();
		else if(pZvok == SKOK && !mSkok.isPlaying)
			mSkok.Play();
		else if(pZvok == UDAREC_GLAVA && !mUdarecGlava.isPlaying)
			mUdarecGlava.Play();
		else if(pZvok == POBRANA_ZVEZDICA){
			// Pitch follows the collected star count: 1 gives 1.0, 2 gives 1.2, 3 gives 1.5 plus
			// NAVDUSEN. Any other count leaves the previous pitch in place.
			int steviloZvezdic = kGlobalne.pobraneZvezdice;
			if(steviloZvezdic == 1)
				mPobranaZvezdica.pitch = 1;
			else if(steviloZvezdic == 2)
				mPobranaZvezdica.pitch = 1.2f;
			else if(steviloZvezdic == 3){
				mPobranaZvezdica.pitch = 1.5f;
				// The recursive call passes the mute check again and reaches the NAVDUSEN branch,
				// so both sounds play together.
				Predvajaj(NAVDUSEN);
			}
				
			mPobranaZvezdica.Play();
		}
		else if(pZvok == ZASUK_EKRANA)
			mZasukEkrana.Play();
		else if(pZvok == SMRT && !mSmrt.isPlaying)
			mSmrt.Play();
		else if(pZvok == NAVDUSEN)
			mNavdusen.Play();
		else if(pZvok == GUN && !mGun.isPlaying)
			mGun.Play();
		else if(pZvok == METEK && !mMetek.isPlaying)
			mMetek.Play();
		else if( pZvok == ELEKTRIKA)
			mElektrika.Play();
		else if( pZvok == STIKALO)
			mStikalo.Play();
		else if( pZvok == KONEC_IGRE)
			mKonecIgre.Play();
		else if( pZvok == VRATA_ON)
			mVrataON.Play();
		else if( pZvok == VRATA_OFF)
			mVrataOFF.Play();
		else if( pZvok == KLJUC && !mKljuc.isPlaying)
			mKljuc.Play();
		else if( pZvok == DIAMANT && !mDiamant.isPlaying)
			mDiamant.Play();
		else if( pZvok == SLIDER && !mSlider.isPlaying && !kGlobalne.staraNaprava)
			mSlider.Play();
		
	}
	
	/// <summary>
	/// Codes other than ELEKTRIKA and SLIDER are ignored.
	/// </summary>
	public virtual void Ustavi(int pZvok){
		if(pZvok == ELEKTRIKA && mElektrika.isPlaying)
			mElektrika.Stop();
		else if( pZvok == SLIDER && mSlider.isPlaying)
			mSlider.Stop();
	}
	
	/// <summary>
	/// Sounds already playing keep playing, and the next Awake reads the flag from Baza again.
	/// </summary>
	public virtual void Blokiraj(bool pBlokiraj){
		mBlokirano = pBlokiraj;
		if(pBlokiraj){
		}
	}
	
	public virtual void SpremeniPitch(string pZvok, float pVrednost){
	}
	
}
