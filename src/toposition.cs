/*
 * Drives a menu camera rig: each frame the follower eases toward the current target transform and
 * copies its rotation. A left click raycasts from the main camera and picks a button by the hit
 * object's name. A button either quits, returns to the main menu scene, or moves the follower to
 * another menu pose. The scene-switching buttons move it to the exit pose and start a coroutine
 * that shows the loading object after two seconds and loads a scene four seconds after that.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class toposition : MonoBehaviour
{
	public Transform targetexitmode;
	public Transform targetmain;
	public Transform targetplaymode;
	public Transform targetdirtmode;
	public Transform targetmainmode;
	public Transform targetcitymode;
	public Transform playbutton;
	public Transform quitbutton;
	public float smoothTime = 0.3f;
	public AudioClip clicksound;
	public Transform loading;
	private Ray ray;
	private RaycastHit hit;
	public Transform follower;
	private Transform target;
	
	public virtual void  Start ()
	{
		// The loading object stays hidden until one of the scene-switch coroutines turns it on.
		loading.active = false;
		target = targetmain;
	}
	
	public virtual void  Update ()
	{
		// smoothTime acts as a per-frame Lerp fraction, not a duration: with 0.3 the follower
		// covers 30% of the remaining distance each frame, so the speed depends on frame rate.
		follower.position = Vector3.Lerp(follower.position, target.position, smoothTime);
		follower.rotation = target.rotation;
		
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out hit))
			{
				// The click sound plays for any collider that is hit, even one whose name matches
				// no button.
				audio.PlayOneShot(clicksound);
				
				if (hit.transform.name == "bquit2")
					Application.Quit();
					
				if (hit.transform.name == "bplay2")
					target = targetplaymode;
					
				if (hit.transform.name == "bcareer2")
					target = targetdirtmode;
				
				if (hit.transform.name == "bdirt2")
				{
					target = targetexitmode;
					StartCoroutine(SwitchToDirtMode());
				}
				
				if (hit.transform.name == "bcity2")
				{
					target = targetexitmode;
					StartCoroutine(SwitchToCityMode());
				}
				
				if (hit.transform.name == "bback2")
					target = targetmain;
					
					
				if (hit.transform.name == "btocity2")
					target = targetcitymode;
					
				if (hit.transform.name == "exittomain")
					Application.LoadLevel("mainmenu");
				if (hit.transform.name == "bmissions2")
				{
					target = targetexitmode;
					StartCoroutine(SwitchToMissionsMode());
				}
			}
		}
	}
	
	public virtual IEnumerator SwitchToDirtMode ()
	{
		yield return new WaitForSeconds(2);
		loading.active = true;
		yield return new WaitForSeconds(4);
		Application.LoadLevel("todirt");
	}
	
	public virtual IEnumerator SwitchToCityMode ()
	{
		yield return new WaitForSeconds(2);
		loading.active = true;
		yield return new WaitForSeconds(4);
		Application.LoadLevel("tocity");
	}
	
	public virtual IEnumerator SwitchToMissionsMode ()
	{
		yield return new WaitForSeconds(2);
		loading.active = true;
		yield return new WaitForSeconds(4);
		Application.LoadLevel("tomissions");
	}
	
	public virtual void Main ()
	{
	}
}
