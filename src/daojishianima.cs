/*
 * Finds the object tagged 2DMotorcycle and sends it setRevivePositon, or only logs when none
 * exists.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class daojishianima : MonoBehaviour {
	GameObject  bike;
	void  GoRevive (){
		Debug.Log("执行完动画，去复活！");
		bike = GameObject.FindGameObjectWithTag("2DMotorcycle");
		if (bike){
			bike.SendMessage("setRevivePositon");
		}else{
			Debug.Log("游戏物体不存在！");
		}
	}
}
