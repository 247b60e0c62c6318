/*
 * Touching this collider, or holding n, sets Time.timeScale back to 1 and plays naslednjiLevel on
 * GlobalnaTema, each frame the input lasts.
 */
using UnityEngine;

public class GumbNextKS : MonoBehaviour {
	public virtual void  Start () {
	}

	public virtual void  Awake () {
	}

	public virtual void  Update () {
		int steviloPressov = Input.touchCount;
		for (int i = 0; i < steviloPressov; i++) {
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			RaycastHit hit = new RaycastHit();
			if (Input.GetTouch(i).phase == TouchPhase.Began || Input.GetTouch(i).phase == TouchPhase.Moved || Input.GetTouch(i).phase == TouchPhase.Stationary) {
				if (collider.Raycast(ray, out hit, 100f)) {
					Time.timeScale = 1;
					// GlobalnaTema is looked up again on every call, with no cached reference.
					GameObject.Find("GlobalnaTema").animation.Play("naslednjiLevel");
				}
			}
		}
		if (Input.GetKey("n")) {
			Time.timeScale = 1;
			GameObject.Find("GlobalnaTema").animation.Play("naslednjiLevel");
		}
	}
}
