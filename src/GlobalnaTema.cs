using UnityEngine;

public class GlobalnaTema : MonoBehaviour {

	GlobalneSpremenljivke kGlobalneSpremenljivke;
	
	// Use this for initialization
	void Start () {
	
	kGlobalneSpremenljivke = (GlobalneSpremenljivke)GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void NastaviNaslednjiLevel()
	{	
		
		// Scenes 26, 50 and 74 end a group and return to the menu (scene 1). Every other scene
		// loads the next index.
		switch(Application.loadedLevel)
		{
			case 26:
			NastaviMeni();  // ker je meni sreden v levelih, in mora s konca treh nastaviti v meni
			break;
			case 50:
			NastaviMeni();
			break;
			case 74:
			NastaviMeni();
			break;
			default:
			Application.LoadLevel(Application.loadedLevel+1);
			break;
		}
	}
	public void NastaviMeni()
	{
		Application.LoadLevel(1);
	}
	public void NastaviNiPavze()
	{
		kGlobalneSpremenljivke.jePavza = false;
	}
	/// <summary>
	/// Pausing and walking are always enabled or disabled together.
	/// </summary>
	public void dovoliPavzo()
	{
		kGlobalneSpremenljivke.dovoljenjePavze = true;
		kGlobalneSpremenljivke.dovoljenjeHoje = true;
	}
	public void prepovejPavzo()
	{
		kGlobalneSpremenljivke.dovoljenjePavze = false;
		kGlobalneSpremenljivke.dovoljenjeHoje = false;
	}
}
