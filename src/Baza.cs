/*
 * Stores progress in PlayerPrefs: completed and unlocked rooms, star counts, unlocked worlds, the
 * mute flag, the chosen chapter and diamonds. Awake builds the key strings and opens world 1 and
 * room 1 on every load. Public room and world methods take 1-based numbers and subtract one to
 * index the key arrays; keys never written read as 0 through GetInt, so they count as not done.
 */
using UnityEngine;
using System.Collections;

public class Baza : MonoBehaviour {
	
	/// <summary>
	/// Room numbers 1 to 72 are valid for the 1-based methods; 0 or anything above 72 throws
	/// IndexOutOfRangeException.
	/// </summary>
	private string[] SOBA_NARETA = new string[72];
	private string[] SOBA_ODKLENJENA = new string[72];
	private string[] STEVILO_ZVEZDIC = new string[72];
	private string[] SVET_NARET = new string[3];
	
	private string BLOKIRAJ_ZVOK = "BLOKIRAJ_ZVOK";
	private string TRENUTNA_SCENA = "TRENUTNA_SCENA";
	private string IZBRAN_CHAPTER = "IZBRAN_CHAPTER";
	
	private string DIAMANT = "DIAMANT";
	private string STEVILO_POBRANIH_DIAMANTOV = "STEVILO_POBRANIH_DIAMANTOV";
	/// <summary>
	/// Rooms that can hold a diamond. Boxed ints compare by value in Contains, so
	/// PostavimDiamant(14) finds the entry.
	/// </summary>
	private ArrayList SEZNAM_SOB_Z_DIAMANTI= new ArrayList();
	
	public virtual void Awake(){
		SEZNAM_SOB_Z_DIAMANTI.Add(10);
		SEZNAM_SOB_Z_DIAMANTI.Add(14);
		SEZNAM_SOB_Z_DIAMANTI.Add(31);
		SEZNAM_SOB_Z_DIAMANTI.Add(47);
		SEZNAM_SOB_Z_DIAMANTI.Add(57);
		SEZNAM_SOB_Z_DIAMANTI.Add(64);
		
		for( int i = 0; i < SOBA_NARETA.Length; i++ ){
			SOBA_NARETA[i] = "SOBA_" + i;
			SOBA_ODKLENJENA[i] = "ODKLENJENA_"+i;
			STEVILO_ZVEZDIC[i] = "ZVEZDICE_" + i;
		}
		for( int i = 0; i < SVET_NARET.Length; i++ ){
			SVET_NARET[i] = "SVET_" + (i+1);
		}
		
		// Writing these on each Awake keeps the first world and room open even on a fresh install.
		PlayerPrefs.SetInt("SVET_1", 1);
		PlayerPrefs.SetInt(SOBA_ODKLENJENA[0], 1);
	}
	
	public virtual void Update () {
		
	}
	
	public virtual bool JeSobaOdklenjena( int stevilkaSobe ){
		stevilkaSobe--;
		int stanjeSobe = PlayerPrefs.GetInt(SOBA_ODKLENJENA[stevilkaSobe]);
		
		return (stanjeSobe==1)?true:false;
	}
	
	/// <summary>
	/// Marks room N done and unlocks room N+1, since key index N belongs to the next room.
	/// Finishing room 24 opens world 2 and room 48 opens world 3. Stars are capped at 3 and stored
	/// only if higher: stored 2, new 1 keeps 2.
	/// </summary>
	public virtual void SobaNareta(int stevilkaSobe, int steviloZvezdic){
		
		if( steviloZvezdic>3 )
			steviloZvezdic = 3;
		
		PlayerPrefs.SetInt(SOBA_NARETA[stevilkaSobe-1],1);
		
		// For room 72 there is no next room, so no unlock is written.
		if( stevilkaSobe < SOBA_ODKLENJENA.Length)
			PlayerPrefs.SetInt(SOBA_ODKLENJENA[stevilkaSobe],1);
		
		switch(stevilkaSobe){
		case 24:
			OdkleniSvet(2);
			break;
		case 48:
			OdkleniSvet(3);
			break;
		}
		
		
		int zvezdice = PlayerPrefs.GetInt(STEVILO_ZVEZDIC[stevilkaSobe-1]);
		
		if(zvezdice < steviloZvezdic)
			PlayerPrefs.SetInt(STEVILO_ZVEZDIC[stevilkaSobe-1], steviloZvezdic);
	}
	
	public virtual bool JeSobaNareta(int stevilkaSobe){
		stevilkaSobe--;
		int vrednostNaretja = PlayerPrefs.GetInt(SOBA_NARETA[stevilkaSobe]);
		
		return (vrednostNaretja==1)?true:false;
	}
	
	public virtual int DobiZvezdice(int stevilkaSobe){
		stevilkaSobe--;
		return PlayerPrefs.GetInt(STEVILO_ZVEZDIC[stevilkaSobe]);
	}
	
	public virtual void OdkleniSvet(int stevilkaSveta){
		stevilkaSveta--;
		PlayerPrefs.SetInt(SVET_NARET[stevilkaSveta],1);
	}
	
	public virtual bool DobiStanjeSveta(int stevilkaSveta){
		stevilkaSveta--;
		int vrednost = PlayerPrefs.GetInt(SVET_NARET[stevilkaSveta]);
		return (vrednost==1)?true:false;
	}
	
	public virtual void BlokirajZvok(bool blokiraj){
		if( blokiraj)
			PlayerPrefs.SetInt(BLOKIRAJ_ZVOK, 1);
		else
			PlayerPrefs.SetInt(BLOKIRAJ_ZVOK, 0);
	}
	
	public virtual bool JeZvokBlokiran(){
		int vrednost = PlayerPrefs.GetInt(BLOKIRAJ_ZVOK);
		return (vrednost==1)?true:false;
	}
	
	public virtual void NastaviIzbranChapter(int chapter){
		PlayerPrefs.SetInt(IZBRAN_CHAPTER, chapter);
	}
	
	public virtual int IzbranChapter(){
		return PlayerPrefs.GetInt(IZBRAN_CHAPTER);
	}
	
	/// <summary>
	/// Sums rooms 1 to 72; SobaNareta caps each at 3, so the total stays within 216.
	/// </summary>
	public virtual int DobiSkupnoSteviloZvezdic(){
		int steviloZvezdic = 0;
		
		for(int i = 0; i < STEVILO_ZVEZDIC.Length; i++)
			steviloZvezdic+= DobiZvezdice(i+1);
		
		return steviloZvezdic;
	}
	
	public virtual int DobiSteviloDiamantov(){
		return PlayerPrefs.GetInt(STEVILO_POBRANIH_DIAMANTOV);
	}
	
	/// <summary>
	/// Passing 0 stars never lowers the stored star count, because SobaNareta only writes higher
	/// values; the diamond count drops by one.
	/// </summary>
	public virtual void DiamantVnovcen(int soba){
		SobaNareta(soba,0);
		PlayerPrefs.SetInt(STEVILO_POBRANIH_DIAMANTOV, (DobiSteviloDiamantov()-1));
	}
	
	/// <summary>
	/// The key joins the name and the room, so room 14 uses "DIAMANT14".
	/// </summary>
	public virtual void DiamantPobran(int soba){
		PlayerPrefs.SetInt(DIAMANT + soba, 1);
		PlayerPrefs.SetInt(STEVILO_POBRANIH_DIAMANTOV, (DobiSteviloDiamantov()+1));
	}
	
	/// <summary>
	/// Room 10 with "DIAMANT10" still 0 gives true; a room outside the list, or one already
	/// collected, gives false.
	/// </summary>
	public virtual bool PostavimDiamant(int soba){
		if(SEZNAM_SOB_Z_DIAMANTI.Contains(soba)){
			int pobran = PlayerPrefs.GetInt(DIAMANT + soba);
			if(pobran != 0)
				return false;
			else
				return true;
		}else
			return false;
	}
	
}
