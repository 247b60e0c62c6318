/*
 * Fits the cameras to the device screen: Awake measures the screen's height-to-width ratio, picks
 * the closest entry in a fixed table of eight ratios, and applies the orthographic sizes paired
 * with that entry. In scenes from build index 3 on, it also moves the lower camera and sizes the
 * main camera. In earlier scenes it then stores the world y of the lower camera's top and bottom
 * screen edges, which other scripts read through vrniZgornje and vrniSpodnje. The edge step must
 * run after the sizing, because ScreenToWorldPoint depends on the orthographic size just set.
 */
using UnityEngine;

[System.Serializable]
public class Razmerja : MonoBehaviour {
	
    private GameObject kMainKamera;									//dobimo referenco, da lahko nastavljamo resolucijo pogleda
    private GameObject kKameraSpodnja;								//dobimo referenco, da lahko nastavljamo resolucijo pogleda
	private GameObject kKameraMenu;
	private float kooZgoraj;							//hranijo koordinato Zgornjega roba glede na resolucijo,
	private float kooSpodaj;							//cez obstoj drugih skript, ki potrebujejo ta rob, da se ne volem na vecih krajih "racunam, se vec" (tako se izracunajo koordinate vogalov enkrat in le v tej skripti)
	
	
	public virtual void Awake(){									//na zacetku igre (pred vsemi STARTI)
		// Scenes 0–2 adjust only CameraSpodnja and compute the edges. Later scenes size Main
		// Camera and CameraSpodnja but never call preracunajVogale, so there vrniZgornje and
		// vrniSpodnje return the default 0.
		if(Application.loadedLevel < 3){
			kKameraSpodnja = GameObject.Find("CameraSpodnja");
			NastaviEnoKamero(IzracunajRazmerje());
			preracunajVogale();
		}else{
		    kMainKamera = GameObject.Find("Main Camera");					//to je edina KAMERA ostale pa so direktno na njej ali povecane!!
			kKameraSpodnja = GameObject.Find("CameraSpodnja");
			kKameraMenu = GameObject.Find("CameraMenu");
			NastaviDveKameri(IzracunajRazmerje());
		}
        
    }
	
	public virtual void Start(){  
		
		
				
	}
	
	public virtual void Update () {

	}
	
	
	private float IzracunajRazmerje(){
		
		int sirina;
		int visina;
		
		// The result is height divided by width, using float arithmetic. With integers, a 1024x768
		// display would give 768/1024 = 0 instead of 0.75.
		sirina = Screen.currentResolution.width;
		visina = Screen.currentResolution.height;
		
	
		//tukaj ima pomembno vlogo tip spremenljivke, saj vrne vrednost mokre in produce random rezultate sicer
		
		float razmerje = visina*1.0f/(sirina*1.0f);
		print("" + razmerje);
		
		return razmerje;
		
	}
	
	
	/// <summary>
	/// Returns the index of the entry nearest to iskano by absolute difference. The comparison is
	/// strict, so on a tie the earlier index wins. An empty array, or one where every difference is
	/// at least 100, returns 0. Example: iskano 1.6 matches index 4 (1280/800 = 1.6) with
	/// difference 0.
	/// </summary>
	private int Najblizji(float iskano, float[] polje){
		
		float najmanjsaRazlika= 100f;
		float razlika;
		int indeks=0;
		int vrniIndeks=0;
		
		
		foreach(var cifra in polje){
			
			razlika = Mathf.Abs(cifra-iskano);
			
			if(razlika < najmanjsaRazlika){
				najmanjsaRazlika=razlika;
				vrniIndeks = indeks;
			}
			indeks++;
		}
		return vrniIndeks;
	}
	
	
	//************************************************************************************************************
	//************************************************************************************************************
	
	
	
	private void NastaviEnoKamero(float aspect){
		 //USTREZNE NASTAVTIVE POSAMEZNEGA POGLEDA PRI RAZLI"CNIH RAZMERJIH 
		
		
		
		float[] razmerja = new float[]{
	5f/3f,		
	1.779166677614053f,
	1.7066666651335923f,
	750f/500f,
	1280f/800f,
	16f/9f,
	1.775f,
	1024f/768f
	};
	
	
	// Najblizji can only return 0–7 for this eight-entry table, and each of those has a branch
	// below.
	int indeks = Najblizji(aspect, razmerja);
	
	Debug.Log("RAZMERJE: "+indeks);
    
	print("RAZMERJE: "+indeks);
	
	//prilagodi
	
	
	
	if(indeks == 0){
		// Only the orthographic size changes here; the camera keeps its scene position.
		kKameraSpodnja.camera.orthographicSize = 540;
	}
	else if(indeks == 1){
		kKameraSpodnja.camera.orthographicSize = 580.5f;
	}
	else if(indeks == 2){
		kKameraSpodnja.camera.orthographicSize = 554.4f;
	}
	else if(indeks == 3){
		kKameraSpodnja.camera.orthographicSize = 480;
	}
	else if(indeks == 4){
		kKameraSpodnja.camera.orthographicSize = 516;
	}
	else if(indeks == 5){
		kKameraSpodnja.camera.orthographicSize = 580;
	}
	else if(indeks == 6){
		kKameraSpodnja.camera.orthographicSize = 579;
	}
	else if(indeks == 7){
		kKameraSpodnja.camera.orthographicSize = 420;
	}
	else{}
	
		
}
	
	
	
	
	/// <summary>
	/// Uses the same table and lookup as NastaviEnoKamero, and the lower-camera sizes match it
	/// index for index. Each case also sets CameraSpodnja to a fixed world y, keeping x and z, and
	/// sets Main Camera's size.
	/// </summary>
	private void NastaviDveKameri(float aspect){		
		float[] razmerja = new float[]{
			5f/3f,		
			1.779166677614053f,
			1.7066666651335923f,
			750f/500f,
			1280f/800f,
			16f/9f,
			1.775f,
			1024f/768f
		};
	
	
		int indeks = Najblizji(aspect, razmerja);

		
	
		if(indeks == 0){
			kKameraSpodnja.camera.transform.position = new Vector3(kKameraSpodnja.camera.transform.position.x, 20, kKameraSpodnja.camera.transform.position.z);
			kKameraSpodnja.camera.orthographicSize = 540;
			kMainKamera.camera.orthographicSize = 343;
		}
		else if(indeks == 1){
			kKameraSpodnja.camera.transform.position = new Vector3(kKameraSpodnja.camera.transform.position.x, 33.5f, kKameraSpodnja.camera.transform.position.z);
			kKameraSpodnja.camera.orthographicSize = 580.5f;
			kMainKamera.camera.orthographicSize = 360.685f;
		}
		else if(indeks == 2){
			kKameraSpodnja.camera.transform.position = new Vector3(kKameraSpodnja.camera.transform.position.x, 24.8f, kKameraSpodnja.camera.transform.position.z);
			kKameraSpodnja.camera.orthographicSize = 554.4f;
			kMainKamera.camera.orthographicSize = 349.288f;
		}
		else if(indeks == 3){
			kKameraSpodnja.camera.transform.position = new Vector3(kKameraSpodnja.camera.transform.position.x, 0, kKameraSpodnja.camera.transform.position.z);
			kKameraSpodnja.camera.orthographicSize = 480;
			kMainKamera.camera.orthographicSize = 316.8f;
		}
		else if(indeks == 4){
			kKameraSpodnja.camera.transform.position = new Vector3(kKameraSpodnja.camera.transform.position.x, 12, kKameraSpodnja.camera.transform.position.z);
			kKameraSpodnja.camera.orthographicSize = 516;
			kMainKamera.camera.orthographicSize = 332.52f;
		}
		else if(indeks == 5){
			kKameraSpodnja.camera.transform.position = new Vector3(kKameraSpodnja.camera.transform.position.x, 33.3333f, kKameraSpodnja.camera.transform.position.z);
			kKameraSpodnja.camera.orthographicSize = 580;
			kMainKamera.camera.orthographicSize = 360.4667f;
		}
		else if(indeks == 6){
			kKameraSpodnja.camera.transform.position = new Vector3(kKameraSpodnja.camera.transform.position.x, 33, kKameraSpodnja.camera.transform.position.z);
			kKameraSpodnja.camera.orthographicSize = 579;
			kMainKamera.camera.orthographicSize = 360.03f;
		}
		else if(indeks == 7){
			kKameraSpodnja.camera.transform.position = new Vector3(kKameraSpodnja.camera.transform.position.x, -20, kKameraSpodnja.camera.transform.position.z);
			kKameraSpodnja.camera.orthographicSize = 420;
			kMainKamera.camera.orthographicSize = 290.6f;
		}
		else{}
	
	
	
	
	}
	
	//************************************************************************************************************
	//************************************************************************************************************
	
	private void preracunajVogale(){
		
		
        // Maps the bottom-left (0,0) and top-left (0, Screen.height) pixels to world space at the
        // near clip plane. Only their y values are kept, as the visible bottom and top edges.
        var spodaj = kKameraSpodnja.camera.ScreenToWorldPoint(new Vector3(0, 0, kKameraSpodnja.camera.nearClipPlane));	//izračun oglišč na ekranu vedno z novotvorjeno kamerko!
        var zgoraj = kKameraSpodnja.camera.ScreenToWorldPoint(new Vector3(0, Screen.height, kKameraSpodnja.camera.nearClipPlane));
		
		kooZgoraj = zgoraj.y;
		kooSpodaj = spodaj.y;
		
		
	}
	
	
	//************************************************************************************************************
		
	//GETTER (z njim dobivamo informacije o polozaju zovira navzgor)
	public virtual float vrniZgornje(){
		return kooZgoraj;
	}
	
	
	//GETTER (z njim dobivamo informacije o polozaju zovira navzdol)
	public virtual float vrniSpodnje(){
		return kooSpodaj;
	}
	//************************************************************************************************************

	
}
