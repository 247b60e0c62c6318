/*
 * Holds the per-scene game flags that other scripts read and write, and sets up each level for the
 * screen it runs on. Awake caches the pause menu and hides the rotation buttons. Start sorts the
 * screen's aspect ratio into tipNaprave, uses it to place both cameras and to enable ads, adjusts
 * scene objects by scene index, and loads textures and the diamond count from Baza. Update handles
 * the Escape and Menu keys, holds time almost still while the skip-level question is open, and
 * puts out the fire after death. OnGUI draws the pause button, the diamond counter and the
 * skip-level question; its Yes button spends a diamond and loads another scene.
 */
using UnityEngine;
using System;
[System.Serializable]
public class GlobalneSpremenljivke : MonoBehaviour {

	public int prejsnjeStanje = 1;
	public int stanje = 1;
	public bool mrtev;
	public bool naStikalu;
	public bool jeKonecIgre;
	public int stevec;
	public bool trenutnoSeVrti;
	public bool naVozicku;
	public bool poriva;
	public   bool naRocici;
	public bool dovoljenjePavze;
	public bool vSkoku;
	public bool dovoljenjeHoje = true;
	public bool dovoljenjeSmrti = true;
	public bool dovoljenjeRotacije = true;
	/// <summary>
	/// Starts true, so OnGUI draws neither the pause button nor the diamond counter until this is
	/// cleared.
	/// </summary>
	public bool jePavza= true;
	public bool pobranDiamant;
	public bool naDvigalu;
	public bool nogeNaDvigalu;
	public int  pobraneZvezdice;
	public bool jeSprosceno = true;
	public int smer;
	public bool zvokBlokiran;
	public bool pritisnjenLevi;
	public bool pritisnjenDesni;
	public bool pritisnjenGor;
	MeniPavze kMeniPavze;
	public int smerLudeka = 1;
	public bool dovoliUstavlanjePoRotaciji;
	public bool dovoliRotacijoJoza =  true;
	public bool staraNaprava;
	Rect rect;
	public Texture btnTexture;
	Texture2D skipLevelTexture;
	Texture2D yesTexture;
	Texture2D noTexture;
	Texture2D diamantTexture;
	GUISkin diamantSkin;
	EGUI egui;
	Baza kBaza;
	/// <summary>
	/// Set only once Start has found Baza, so an OnApplicationPause that comes earlier does not
	/// open the pause menu.
	/// </summary>
	bool StartIzveden;
	/// <summary>
	/// Makes sure Update puts the fire out only once after death.
	/// </summary>
	bool ogenjUgasnjen;
	bool timescaleNastavljen;
	GameObject kSpicasta;
	Rect pavzaKvadrat;
	Rect diamantKvadrat;
	Rect tekstKvadrat;
	public bool jeSobaNareta;
	public int steviloDiamantov;
	/// <summary>
	/// Flips on each OnApplicationPause call, so the PlayerPrefs reset and the ad disabling run on
	/// every other call only.
	/// </summary>
	public bool onApplicationPauseJoza;
	/// <summary>
	/// Aspect class chosen in Start, from 1 to 6; classes 1 and 4 get no ads.
	/// </summary>
	public int tipNaprave;
	float SCREEN_WIDTH;
	float SCREEN_HEIGHT;
	float razmerje;
	float najmanjsaRazdalja;
	/// <summary>
	/// prikaziVprasalnik asks OnGUI to show the skip-level question; vprasalnikPrikazan records
	/// that rotation is already forbidden for it, so PrepovejRotacijo runs only once each time it
	/// is shown.
	/// </summary>
	bool prikaziVprasalnik;
	bool vprasalnikPrikazan;
	Rect vprasalnikRect;
	
	// Use this for initialization
	public void Start () {

		jeKonecIgre = false;

		Vector3 tempVektor;

		// Glava's y scale is set to 54 in every scene except 24, 54 and 56.
		if(Application.loadedLevel != 24 && Application.loadedLevel != 54 && Application.loadedLevel != 56)
		{
			Vector3 tempScale;
			tempScale = GameObject.Find("Glava").transform.localScale;
			tempScale.y = 54;
			GameObject.Find("Glava").transform.localScale = tempScale;
		}


		onApplicationPauseJoza = false;
		SCREEN_WIDTH = Screen.width;
		SCREEN_HEIGHT = Screen.height;
		// Height divided by width, so a portrait screen gives a value above 1.
		razmerje = SCREEN_HEIGHT/SCREEN_WIDTH;

		tipNaprave = 1;
		// A later candidate replaces the class only when it is strictly closer, so a tie keeps the
		// earlier class. For a 1080x1920 portrait screen the ratio is 1.778: its distance to 1.5
		// is 0.278, 1.67 gives 0.108 (class 2), 1.78 gives 0.002 (class 3), and no later candidate
		// is closer, so tipNaprave ends as 3.
		najmanjsaRazdalja = Mathf.Abs(1.5f - razmerje);								// 3:2
		if(Mathf.Abs(1.67f - razmerje) < najmanjsaRazdalja)		// 5:3						
		{tipNaprave = 2; najmanjsaRazdalja = Mathf.Abs(1.67f - razmerje);}		
		if(Mathf.Abs(1.78f - razmerje) < najmanjsaRazdalja)			// 16:9		
		{tipNaprave = 3; najmanjsaRazdalja = Mathf.Abs(1.78f - razmerje);}	
		if(Mathf.Abs(1.33f - razmerje) < najmanjsaRazdalja)			// 4:3		
		{tipNaprave = 4; najmanjsaRazdalja = Mathf.Abs(1.33f - razmerje);}	
		if(Mathf.Abs(1.54f - razmerje) < najmanjsaRazdalja)
		{tipNaprave = 5; najmanjsaRazdalja = Mathf.Abs(1.54f - razmerje);}
		if (Mathf.Abs(1.6f - razmerje) < najmanjsaRazdalja)			// 16:10		
		{tipNaprave = 6; najmanjsaRazdalja = Mathf.Abs(1.6f - razmerje);}

		// Ads are enabled and shown for every class except 1 (3:2) and 4 (4:3).
		if(tipNaprave != 1 && tipNaprave != 4)
		{
			AdvertisementHandler.EnableAds();
			AdvertisementHandler.ShowAds();
		}

		tempVektor = GameObject.Find("Gumbi").transform.FindChild("Deska").localScale;
		tempVektor.y = 650;
		GameObject.Find("Gumbi").transform.FindChild("Deska").localScale = tempVektor;
		tempVektor = GameObject.Find("Gumbi").transform.FindChild("Deska").localScale;
		tempVektor.x = 730;
		GameObject.Find("Gumbi").transform.FindChild("Deska").localScale = tempVektor;
		tempVektor = GameObject.Find("Gumbi").transform.FindChild("Deska").localPosition;
		tempVektor.y = -379;
		GameObject.Find("Gumbi").transform.FindChild("Deska").localPosition = tempVektor;
		
		tempVektor = GameObject.Find("ReadyBarPolnilo").transform.localPosition;
		tempVektor.x = -13;
		GameObject.Find("ReadyBarPolnilo").transform.localPosition = tempVektor;
		tempVektor = GameObject.Find("ReadyBarPolnilo").transform.localScale;
		tempVektor.x = 592;
		GameObject.Find("ReadyBarPolnilo").transform.localScale = tempVektor;
		
		


		// Each class sets the lower camera's size and position and the main camera's viewport and
		// size. A viewport y of 0.34 to 0.43 makes the main camera draw only above that fraction
		// of the screen height.
		if (tipNaprave == 1) {
			// TrenutniLevel is hidden in classes 1, 4, 5 and 6 and stays visible in classes 2 and
			// 3.
			GameObject.Find("TrenutniLevel").renderer.enabled = false;

			GameObject.Find("CameraSpodnja").camera.orthographicSize = 480;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.x = 0;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.y = 0;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			
			GameObject.Find("Main Camera").camera.rect = new Rect(0,0.34f,1f,1f);
			GameObject.Find("Main Camera").camera.orthographicSize = 285 ;
		}
		
		if (tipNaprave == 2) {
			GameObject.Find("CameraSpodnja").camera.orthographicSize = 520;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.x = .2f;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.y = -51;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			
			GameObject.Find("Main Camera").camera.rect = new Rect(0,.4f,1f,1f);
			GameObject.Find("Main Camera").camera.orthographicSize = 287;
		}
		
		if (tipNaprave == 3) {
			GameObject.Find("CameraSpodnja").camera.orthographicSize = 558;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.x = 1;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.y = -77;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			
			GameObject.Find("Main Camera").camera.rect = new Rect(0,0.43f,1f,1f);
			GameObject.Find("Main Camera").camera.orthographicSize = 294.8f;
		}
		
		if(tipNaprave == 4)
		{
			GameObject.Find("TrenutniLevel").renderer.enabled = false;
			GameObject.Find("CameraSpodnja").camera.orthographicSize = 425;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.x = 4;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.y = -77;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			
			GameObject.Find("Main Camera").camera.rect = new Rect(0,.41f,1f,1f);
			GameObject.Find("Main Camera").camera.orthographicSize = 293;
		}

		if(tipNaprave == 5)
		{
			GameObject.Find("TrenutniLevel").renderer.enabled = false;
			GameObject.Find("CameraSpodnja").camera.orthographicSize = 490;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.x = 0;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.y = -39;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			
			GameObject.Find("Main Camera").camera.rect = new Rect(0,.38f,1f,1f);
			GameObject.Find("Main Camera").camera.orthographicSize = 287;
		}

		if(tipNaprave == 6)
		{
			GameObject.Find("TrenutniLevel").renderer.enabled = false;
			GameObject.Find("CameraSpodnja").camera.orthographicSize = 508;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.x = 0;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			tempVektor = GameObject.Find("CameraSpodnja").camera.transform.position;
			tempVektor.y = -32;
			GameObject.Find("CameraSpodnja").camera.transform.position = tempVektor;
			
			GameObject.Find("Main Camera").camera.rect = new Rect(0,.38f,1f,1f);
			GameObject.Find("Main Camera").camera.orthographicSize = 287;
		}
	

		// The GUI rectangles are sized from the screen width. At a width of 1080 the pause button
		// starts at x 925.7 and is 166.2 square. The diamond button starts at about x 21, and the
		// counter text is 83 wide.
		pavzaKvadrat = new Rect(Screen.width-Screen.width/7, -6, Screen.width/6.5f,Screen.width/6.5f);
		diamantKvadrat = new Rect(Screen.width - Screen.width /1.02f, -6, Screen.width/6.5f,Screen.width/6.5f);
		tekstKvadrat = new Rect(Screen.width - Screen.width / 1.16f,Screen.height - Screen.height /1.02f,Screen.width/13,Screen.width/13);
		// The question box is 0.7 of the screen width wide and half the width tall (0.8/1.6). It
		// starts 15% in from the left and one sixth of the height down.
		vprasalnikRect = new Rect(Screen.width * 0.15f, Screen.height / 6, Screen.width * 0.7f , Screen.width * 0.8f /1.6f);
		
		// In scenes 3 to 26, ParticleSystem1 has its y rotation reset and emits between 5 and 15
		// particles.
		if(Application.loadedLevel >= 3 && Application.loadedLevel < 27)
		{
			GameObject kDim = GameObject.Find("ParticleSystem1");
			Quaternion rotacija = kDim.transform.rotation;
			Vector3 koti = rotacija.eulerAngles;
			koti.y = 0;
			rotacija.eulerAngles = koti;
			kDim.transform.rotation = rotacija;
			kDim.particleEmitter.minEmission = 5;
			kDim.particleEmitter.maxEmission = 15;
			kDim.particleEmitter.emit = true;
		}
		kSpicasta = GameObject.Find("SpicastaKrogla");
		// Gravity is global, so it is set again each time a level starts.
		Physics.gravity = new Vector3(0, -400, 0);
		tempVektor = GameObject.Find("Main Camera").transform.localPosition;
		tempVektor.y = 0;
		GameObject.Find("Main Camera").transform.localPosition = tempVektor;
		tempVektor = GameObject.Find("MeniPavzeOkvir").transform.localPosition;
		tempVektor.y = 153.9f;
		GameObject.Find("MeniPavzeOkvir").transform.localPosition = tempVektor;

		// Scenes 51 to 74 and scenes 27 to 50 each get their own depth order for the three grid
		// layers.
		if(Application.loadedLevel > 50 && Application.loadedLevel < 75)
		{
			tempVektor = GameObject.Find("Mreza").transform.localPosition;
			tempVektor.z = 15;
			GameObject.Find("Mreza").transform.localPosition = tempVektor;
			tempVektor = GameObject.Find("MrezaVmes").transform.localPosition;
			tempVektor.z = -1;
			GameObject.Find("MrezaVmes").transform.localPosition = tempVektor;
			tempVektor = GameObject.Find("MrezaZadaj").transform.localPosition;
			tempVektor.z = 11;
			GameObject.Find("MrezaZadaj").transform.localPosition = tempVektor;
		}

		if(Application.loadedLevel > 26 && Application.loadedLevel < 51)
		{
			tempVektor = GameObject.Find("Mreza").transform.localPosition;
			tempVektor.z = 13;
			GameObject.Find("Mreza").transform.localPosition = tempVektor;
			tempVektor = GameObject.Find("MrezaVmes").transform.localPosition;
			tempVektor.z = 12;
			GameObject.Find("MrezaVmes").transform.localPosition = tempVektor;
			tempVektor = GameObject.Find("MrezaZadaj").transform.localPosition;
			tempVektor.z = 11;
			GameObject.Find("MrezaZadaj").transform.localPosition = tempVektor;
		}
	

		// Enlarges the hit boxes of the three pause-menu buttons.
		BoxCollider collider = GameObject.Find("GumbContinueS").GetComponent(typeof (BoxCollider)) as BoxCollider;
		collider.size = new Vector3(1.2f, 1.3f, 1f);
		BoxCollider collider1 = GameObject.Find("GumbRestartS").GetComponent(typeof (BoxCollider)) as BoxCollider;
		collider1.size = new Vector3(1.2f, 1.3f, 1f);
		BoxCollider collider2 = GameObject.Find("GumbMenuS").GetComponent(typeof (BoxCollider)) as BoxCollider;
		collider2.size = new Vector3(1.2f, 1.3f, 1f);
		
		tempVektor = GameObject.Find("Noge").transform.localScale;
		tempVektor.x = .85f;
		GameObject.Find("Noge").transform.localScale = tempVektor;
		BoxCollider colliderNoge = GameObject.Find("Noge").GetComponent(typeof (BoxCollider)) as BoxCollider;
		colliderNoge.size = new Vector3(1.01f, 1f, 3.0f);
	 


	
		egui= (EGUI) GetComponent("EGUI");
		
		diamantSkin = Resources.Load("Ostalo/StevecDiamantovSkin") as GUISkin;
		skipLevelTexture = Resources.Load("Kocke/skiplevel") as Texture2D;
		yesTexture = Resources.Load("Kocke/GumbYes") as Texture2D;
		noTexture = Resources.Load("Kocke/GumbNo") as Texture2D;
		diamantTexture = Resources.Load("diamantGumb") as Texture2D;

		// A Baza object must be present in the scene. StartIzveden is set only after it has been
		// found.
		kBaza = (Baza) GameObject.Find("Baza").GetComponent("Baza");
		StartIzveden = true;

		steviloDiamantov = kBaza.DobiSteviloDiamantov();
		

		// The room index passed to Baza is the scene index minus 2, so scene 5 queries room 3.
		if(kBaza.JeSobaNareta(Application.loadedLevel - 2))
			jeSobaNareta = true;

		if(!kBaza.JeZvokBlokiran())
			zvokBlokiran = false;	
		else
			zvokBlokiran = true;

	}
	
	// Update is called once per frame
	public void Update () {

		// Escape opens the pause menu when play is running and no question is up. When the game is
		// paused with time at 0, Escape hides the ads and loads scene 1.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(!jePavza && Time.timeScale != 0 && !prikaziVprasalnik && !mrtev && !vprasalnikPrikazan)
				kMeniPavze.PrikaziPavzo();

			if(jePavza && Time.timeScale == 0)
			{
				AdvertisementHandler.HideAds();
				Application.LoadLevel(1);
			}
		}
		if(Input.GetKeyDown(KeyCode.Menu))
		{

			if(!jePavza && Time.timeScale != 0 && !prikaziVprasalnik && !mrtev && !vprasalnikPrikazan)
				kMeniPavze.PrikaziPavzo();

			// While the game is paused and not over, Menu closes the pause menu. At game end it
			// leaves to scene 1.
			if(jePavza && Time.timeScale == 0 && !jeKonecIgre)
				kMeniPavze.SkrijPavzo();
			
			if(jeKonecIgre == true)
			{
				AdvertisementHandler.HideAds();
				Application.LoadLevel(1);
			}
		}

		// While the question is open, time runs at a tiny but nonzero scale. Play is held almost
		// still, yet the Time.timeScale != 0 checks on the Yes and No buttons still pass.
		// Otherwise, when the game is not paused, the scale goes back to 1.
		if(prikaziVprasalnik && Time.timeScale != 0.00000000001f)
				Time.timeScale = 0.00000000001f;

			else if(!jePavza && Time.timeScale != 1 && !prikaziVprasalnik)
				Time.timeScale = 1;

		// Wakes the spiked ball every frame so its rigidbody never sleeps.
		if(kSpicasta != null && kSpicasta.rigidbody != null)
			kSpicasta.rigidbody.WakeUp();
		// If TOgenj is not found, the flag stays false and the lookup is tried again next frame.
		if(mrtev && !ogenjUgasnjen)
		{
			GameObject ogenj = GameObject.Find("TOgenj");
			if(ogenj != null)
			{
				ogenj.particleEmitter.emit = false;
				GameObject.Find("Ogenj").SetActive(false);;
				ogenjUgasnjen = true;
			}
		}
	}
	public void Awake(){
		staraNaprava = true;
		if(staraNaprava){
			if(GameObject.Find("TemaOkol") != null)
				GameObject.Find("TemaOkol").renderer.enabled = false;
		}
		else {
			if(Application.loadedLevel >= 3 && Application.loadedLevel < 27)
			{
				GameObject kDim = GameObject.Find("ParticleSystem1");
				kDim.particleEmitter.emit = false;
			}
		}
		// Cached in Awake so that Update, OnGUI and OnApplicationPause can use it from the first
		// frame.
		kMeniPavze = (MeniPavze)GameObject.Find("MeniPavze").GetComponent("MeniPavze");
		GameObject.Find("Noge").rigidbody.AddForce(0,0,0);
		if(GameObject.Find("GumbObratLevo") != null)
		{
			GameObject.Find("GumbObratLevo").renderer.enabled = false;
			GameObject.Find("GumbObratLevo").collider.enabled = false;
		}
		
		if(GameObject.Find("GumbObratDesno") != null)
		{
			GameObject.Find("GumbObratDesno").renderer.enabled = false;
			GameObject.Find("GumbObratDesno").collider.enabled = false;
		}

		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}


	/// <summary>
	/// The pause menu opens only when time is running, no question is up, the scene index is above
	/// 2 and not 75, and Start has finished.
	/// </summary>
	public void OnApplicationPause(){
		
		if(onApplicationPauseJoza)
			onApplicationPauseJoza = false;
		else
		{
			PlayerPrefs.SetInt("PrihajamIzMenija", 0);
			onApplicationPauseJoza = true;
			AdvertisementHandler.DisableAds();
		}

		if(Time.timeScale != 0 && !prikaziVprasalnik && Application.loadedLevel > 2 && Application.loadedLevel != 75 && StartIzveden)
			kMeniPavze.PrikaziPavzo();
	}
	
	public void OnGUI()
	{

		// Nothing is drawn while the game is paused or the player is dead.
		if(!jePavza && !mrtev){
		// A fully transparent background leaves only the button textures visible.
		GUI.backgroundColor = new Color(0f, 0f, 0f, 0f);
		if (GUI.Button(pavzaKvadrat, btnTexture) && Time.timeScale != 0 && !prikaziVprasalnik && !mrtev && !vprasalnikPrikazan)
			kMeniPavze.PrikaziPavzo();
	
		// The skip offer appears only when the room is not yet marked jeSobaNareta, at least one
		// diamond is left, and the scene index is below 74.
		if(!jeSobaNareta && steviloDiamantov > 0 && Application.loadedLevel < 74)
		{
			if (GUI.Button(diamantKvadrat, diamantTexture) && Time.timeScale != 0)
				prikaziVprasalnik = true;
			// The counter's font size scales with the screen width, for example 83 at a width of
			// 1080.
			diamantSkin.FindStyle("label").fontSize = Screen.width/13;
			EGUI.DrawOutline(tekstKvadrat,steviloDiamantov + "x",diamantSkin.GetStyle("label"),Color.black,new Color(0.8f,0.8f,0.8f,1));
		}

		if(prikaziVprasalnik && !mrtev)			
		{
			// The movement and jump buttons stay disabled every frame while the question is open,
			// so play cannot go on behind it.
			GameObject.Find ("GumbDesno").collider.enabled = false;
			GameObject.Find("GumbLevo").collider.enabled = false;
			GameObject.Find("GumbSkok").collider.enabled = false;

			if(!vprasalnikPrikazan)
			{kMeniPavze.PrepovejRotacijo();vprasalnikPrikazan = true;}

			GUI.DrawTexture(vprasalnikRect,skipLevelTexture);

			if(GUI.Button(new Rect( vprasalnikRect.x + vprasalnikRect.width*0.2f, vprasalnikRect.y + vprasalnikRect.height *0.65f, vprasalnikRect.width /4, vprasalnikRect.width /4),yesTexture) && Time.timeScale != 0)
			{
				// Yes spends the diamond for this room. Scenes 26, 50 and 74 return to scene 1;
				// any other scene loads the next index. The time scale is set back to 1 first,
				// because it is near zero while the question is open.
				kBaza.DiamantVnovcen(Application.loadedLevel-2);
				switch(Application.loadedLevel)
				{
					case 26:
					Time.timeScale = 1;
					Application.LoadLevel(1);
					break;
					case 50:
					Time.timeScale = 1;
					Application.LoadLevel(1);
					break;
					case 74:
					Time.timeScale = 1;
					Application.LoadLevel(1);
					break;
					default:
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel+1);
					break;
				}
			}

			// No turns the controls and rotation back on and clears both flags, so the question
			// closes and the time scale returns to 1 in the next Update.
			if(GUI.Button(new Rect(vprasalnikRect.x + vprasalnikRect.width*0.6f,vprasalnikRect.y + vprasalnikRect.height *0.65f, vprasalnikRect.width /4,vprasalnikRect.width /4), noTexture) && Time.timeScale != 0)
			{
				GameObject.Find ("GumbDesno").collider.enabled = true;
				GameObject.Find("GumbLevo").collider.enabled = true;
				GameObject.Find("GumbSkok").collider.enabled = true;

				kMeniPavze.DovoliRotacijo();
				vprasalnikPrikazan = false;
				prikaziVprasalnik = false;
			}

		}
		}
	}
	/// <summary>
	/// Turns dovoljenjeSmrti back on.
	/// </summary>
	public void dovoliSmrt(){
		dovoljenjeSmrti = true;
		

		}
	}
