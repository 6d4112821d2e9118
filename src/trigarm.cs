/*
 * Declares a MonoBehaviour whose only member is an empty Main method.
 */
using System;
using UnityEngine;

[System.Serializable]
public class trigarm : MonoBehaviour
{
	public virtual void Main ()
	{
	}
}
