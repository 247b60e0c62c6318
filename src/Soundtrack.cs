/*
 * Runs one persistent music player that alternates between two child AudioSources. Awake reads the
 * mute flag and the last track index from PlayerPrefs, keeps the first instance across scene
 * loads, and destroys later copies. Each Update fades volume by level index and, when the current
 * track has stopped, starts the other one and saves its index.
 */
using UnityEngine;

public class Soundtrack : MonoBehaviour {
	
	private AudioSource pesem1;
	private AudioSource pesem2;
	
	private int TRENUTNO_PREDVAJANA;
	private bool PESEM_NA_PAVZI;
	
	private string NAZADNJE_PREDVAJANA = "NAZADNJE_PREDVAJANA";
	
	[System.NonSerialized]
	static Soundtrack instance = null;
	/// <summary>
	/// Returns null until the first instance's Awake has run.
	/// </summary>
	public static Soundtrack GetInstance() { return instance; }
	
	private float glasnost = 0.6f;
	private bool glasno = true;
	
	public virtual void Awake(){
		
		// Reads the same key Baza writes; the literal must match Baza's BLOKIRAJ_ZVOK string.
		int blokiran = PlayerPrefs.GetInt("BLOKIRAJ_ZVOK");
		TRENUTNO_PREDVAJANA = PlayerPrefs.GetInt(NAZADNJE_PREDVAJANA);
		if( blokiran == 1)
			PESEM_NA_PAVZI = true;
		else
			PESEM_NA_PAVZI = false;
		
		pesem1 = (AudioSource) transform.FindChild("PrvaPesem").GetComponent(typeof(AudioSource));
		pesem2 = (AudioSource) transform.FindChild("DrugaPesem").GetComponent(typeof(AudioSource));
		
		pesem1.panLevel = glasnost;
		pesem2.panLevel = glasnost;
		
		// A second copy appears when a scene holding this object loads again; it is destroyed
		// before playing anything, so only the kept instance plays.
		if ((instance != null) && (instance != this)) {
			GameObject.Destroy(gameObject);
		} else {
			instance = this;
			
			ZaigrajNazadnjePredvajano();
			
			GameObject.DontDestroyOnLoad(gameObject); //Don't remove this.
		}
	}
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
		// Level indexes below 3, and 75, get "fadeInSound"; indexes 3 to 74 get "fadeOutSound".
		// The glasno flag stops either clip from restarting every frame.
		if( Application.loadedLevel < 3 || Application.loadedLevel == 75)
			if(glasno==false)
				Pojacaj();
		
		if(Application.loadedLevel >= 3 && Application.loadedLevel < 75 && glasno==true)
			Utisaj();
		
		PreverjajPesem();
	}
	
	public virtual void PreverjajPesem(){
		
		if(PlayerPrefs.GetInt("BLOKIRAJ_ZVOK") == 1 )
			return;
		
		// When track 0 ends, track 1 starts, and the reverse; a stored index other than 0 or 1
		// plays nothing here.
		if(TRENUTNO_PREDVAJANA == 0 && !pesem1.isPlaying)
			predvajajNaslednjo(1);
		else if(TRENUTNO_PREDVAJANA == 1 && !pesem2.isPlaying)
			predvajajNaslednjo(0);
		
	}
	
	private void ZaigrajNazadnjePredvajano(){
		
		if(PlayerPrefs.GetInt("BLOKIRAJ_ZVOK") == 1 )
			return;
		switch(TRENUTNO_PREDVAJANA)
		{
		case 0:
			if(!pesem1.isPlaying)
				pesem1.Play();
			break;
		case 1:
			if(!pesem2.isPlaying)
				pesem2.Play();
			break;
		}
	}
	
	private void ShraniVBazoNazadnjePredvajano(int stPesmi ){
		PlayerPrefs.SetInt(NAZADNJE_PREDVAJANA, stPesmi);
	}
	
	/// <summary>
	/// Starts the track immediately and saves its index, so the next launch resumes with this
	/// track.
	/// </summary>
	private void predvajajNaslednjo(int stNaslednje){
		
		switch(stNaslednje)
		{
		case 0:
			pesem1.Play();
			TRENUTNO_PREDVAJANA = 0;
			break;
		case 1:
			pesem2.Play();
			TRENUTNO_PREDVAJANA = 1;
			break;
		}
		ShraniVBazoNazadnjePredvajano(TRENUTNO_PREDVAJANA);
	}
	
	/// <summary>
	/// PESEM_NA_PAVZI starts from the stored mute flag, so the first call after a muted launch
	/// resumes playback.
	/// </summary>
	public virtual void PlayPauseSoundtrack(){
		
		if(PESEM_NA_PAVZI){
			if(TRENUTNO_PREDVAJANA == 0 && !pesem1.isPlaying)
				pesem1.Play();
			else if(TRENUTNO_PREDVAJANA == 1 && !pesem2.isPlaying)
				pesem2.Play();
			PESEM_NA_PAVZI = false;
		}else{
			if(TRENUTNO_PREDVAJANA == 0 && pesem1.isPlaying)
				pesem1.Pause();
			else if(TRENUTNO_PREDVAJANA == 1 && pesem2.isPlaying)
				pesem2.Pause();
			PESEM_NA_PAVZI = true;
		}
			
	}
	
	public virtual void Utisaj(){
		animation.Play("fadeOutSound");
		glasno = false;
	}
	
	public virtual void Pojacaj(){
		animation.Play("fadeInSound");
		glasno = true;
	}
	
}
