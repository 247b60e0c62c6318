using UnityEngine;

/// <summary>
/// Start and Update are empty, so this component adds no behaviour.
/// </summary>
public class GumbObratDesno : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start () {
	}

	// Update is called once per frame
	public virtual void  Update () {
	}
}
