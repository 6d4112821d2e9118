/*
 * Shows either the add or the minu child at the screen centre, then tweens this object up by half
 * the screen height over 1.5 seconds and deactivates it when the tween finishes. Awake stores the
 * centre in the static pos, which every instance shares. Playback is skipped while the saved
 * infinite setting is 1.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class anim_Controller : MonoBehaviour
{
	public GameObject add;
	public GameObject minu;
	void  Awake (){
		SetPos();
	}
	
	private static Vector3 pos = new Vector3(398.5f,162.4f,0);
	private void  SetPos (){
		// Integer division: a 1365-pixel-wide screen gives 682, not 682.5.
		float centerW = Screen.width / 2;
		float centerH = Screen.height / 2;
		pos = new Vector3(
			x : centerW,
			y : centerH,
			z : 0
			);
	}
	
	public void  DoAddTween (){
		PlayAnim(true);
	}
	public void  DoMinuTween (){
		PlayAnim(false);
	}
	void  PlayAnim ( bool isAdd  = true){
		int infinite = PlayerPrefs.GetInt("infinite",0);
		if(infinite == 1){   //无限时
			return;
		}

		transform.position = pos;
		
		if (isAdd){
			add.SetActive(true);
			minu.SetActive(false);
		}else{
			add.SetActive(false);
			minu.SetActive(true);
		}
		
		// SetUpdate(true) keeps the rise running even while Time.timeScale is zero.
		transform.DOMoveY(transform.position.y + Screen.height/2,1.5f)
			.SetUpdate(true)
				.SetEase(Ease.Unset)
				.OnComplete(()=>{
			gameObject.SetActive(false);
		});
	}
	IEnumerable PlayAnimWaitOneSecond (){
		yield return new WaitForSeconds(1);
		
		PlayAnim(false);
	}
}
