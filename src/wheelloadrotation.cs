/*
 * Spins its object about its local negative X axis at 100 degrees per second, independent of frame
 * rate.
 */
using System;
using UnityEngine;

[System.Serializable]
public class wheelloadrotation : MonoBehaviour
{
	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		transform.Rotate(Vector3.left * Time.deltaTime * 100, Space.Self);
	}
	
	public virtual void Main ()
	{
	}
}
