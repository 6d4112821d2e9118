/*
 * Shows starui and hides staruidone at start, then swaps the two when a collider enters this
 * object's trigger.
 */
using System;
using UnityEngine;

[System.Serializable]
public class uistar : MonoBehaviour
{
	public Transform starui;
	public Transform staruidone;
	
	public virtual void Start ()
	{
		starui.active = true;
		staruidone.active = false;
		starui.transform.Rotate(Vector3.up * Time.deltaTime * 0);
	}
	
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// The swap runs on every entry, so entering again leaves the same state.
	/// </summary>
	public virtual void OnTriggerEnter ()
	{
		starui.active = false;
		staruidone.active = true;
	}
	
	public virtual void Main ()
	{
	}
}
