/*
 * Empty component: Start, Update and PrikaziMetek do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Cev : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void PrikaziMetek()
	{
	}
}
