/*
 * Restarts the current scene when a touch that began, moved or is held still hits this object's
 * collider within 100 units.
 */
using System;

using UnityEngine;

[Serializable]
public class GumbRestartKS : MonoBehaviour
{
    public virtual void  Start (){}
    public virtual void Awake()
    {}
    public virtual void  Update (){
		int tc = Input.touchCount;
		for( int i = 0;  i < tc;  i++ )
		{
			Ray ray = Camera.main.ScreenPointToRay ( Input.GetTouch(i).position);
			RaycastHit hit = new RaycastHit();
			if( (Input.GetTouch(i).phase == TouchPhase.Began) || (Input.GetTouch(i).phase == TouchPhase.Stationary) || (Input.GetTouch(i).phase == TouchPhase.Moved) )
			{
				if( collider.Raycast ( ray, out hit, 100 ) )
				{
					// Time.timeScale is global and persists across scene loads, so it is reset to
					// 1 first, or a paused game would reload still frozen.
					Time.timeScale = 1;
					Application.LoadLevel (Application.loadedLevel);
				}
			}
		}
	}
}
