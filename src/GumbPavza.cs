using UnityEngine;

/// <summary>
/// Start, Awake and Update are empty, so this component does nothing.
/// </summary>
public class GumbPavza : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start () {
	}

	public virtual void  Awake () {
	}

	// Update is called once per frame
	public virtual void  Update () {
	}
}
