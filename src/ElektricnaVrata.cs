/*
 * Holds the Zunaj and Noter LineRenderers under the child OddajnikE and switches both together
 * through IzklopiElektriko and VklopiElektriko; the trigger and Update handlers are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class ElektricnaVrata : MonoBehaviour
{
	private LineRenderer kZunaj;

	private LineRenderer kNoter;

	public virtual void Start()
	{
		// Both renderers are looked up only here, so Start must run before either switch method is
		// called.
		kZunaj = (LineRenderer)transform.FindChild("OddajnikE").FindChild("Zunaj").GetComponent(typeof(LineRenderer));
		kNoter = (LineRenderer)transform.FindChild("OddajnikE").FindChild("Noter").GetComponent(typeof(LineRenderer));
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
	}

	public virtual void OnTriggerExit(Collider other)
	{
	}

	public virtual void IzklopiElektriko()
	{
		kZunaj.enabled = false;
		kNoter.enabled = false;
	}

	public virtual void VklopiElektriko()
	{
		kZunaj.enabled = true;
		kNoter.enabled = true;
	}
}
