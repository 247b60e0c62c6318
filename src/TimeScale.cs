/*
 * Awake resets Time.timeScale to 1, so this scene runs at normal speed.
 */
using UnityEngine;

[System.Serializable]
public class TimeScale : MonoBehaviour {

	public virtual void Start () {
	
	
	}
	
	public virtual void Awake () {
	
		Time.timeScale = 1;
	
	}
	
	public virtual void Update () {
	
		
	}
}
