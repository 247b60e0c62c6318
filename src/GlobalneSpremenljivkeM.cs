using UnityEngine;

[System.Serializable]
public class GlobalneSpremenljivkeM : MonoBehaviour {

	int mPritisnjenLevel;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void Awake(){
	}

	/// <summary>
	/// The chosen level is only stored here and scene 3 is then always loaded;
	/// PreveriPritisnjenLevel reads it back later.
	/// </summary>
	public void PritisnjenLevel(int pritisnjen)
	{
		mPritisnjenLevel = pritisnjen;
		
		
		Application.LoadLevel(3);
		
		
	}

	public int PreveriPritisnjenLevel()
	{
		return mPritisnjenLevel;
	}
}
