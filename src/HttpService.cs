/*
 * Runs HTTP POST and GET requests as coroutines on a host object created on first use and kept
 * across scene loads. Each request is retried up to three times, with a one-second wait after each
 * failure. The outcome and response text are passed to a callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;


public class HttpService : MonoBehaviour {
	
	private static HttpService _instance;
	
	public static HttpService Instance
	{
		get{
			// Created on first access and kept across scene loads; Awake keeps any existing
			// instance instead of replacing it.
			if(_instance == null)
			{
				GameObject tempObj = new GameObject("HttpService");
				_instance = tempObj.AddComponent<HttpService>();
				DontDestroyOnLoad(tempObj);
			}
			return _instance;
		}
	}
	void Awake()
	{
		if(_instance == null)
		{
			_instance = this;
		}
	}
	
	
	public void Post(string url,string content,System.Action<bool,string> callback)
	{
		StartCoroutine(DoPost(url,content,callback));
	}
	
	public IEnumerator DoPost(string url,string content,System.Action<bool,string> callback)
	{
		
		byte[] contentBytes = Encoding.UTF8.GetBytes(content);
		Dictionary<string,string> postHeader= new Dictionary<string, string>();
		postHeader.Add("Content-Type","text/json");
		// The header value is the UTF-8 byte count, not the character count; for example, "é"
		// gives 2.
		postHeader.Add("Content-Length",contentBytes.Length+ string.Empty);
		
		Debug.Log("DoPost->Send:" + content);
		
		bool success = false;
		int tries = 0;
		WWW www = null;
		// Stops after the first request without an error or after the third try, and www then
		// holds the last attempt.
		while(!success&&tries<3)
		{			
			www = new WWW(url,contentBytes,postHeader);
			yield return www;
			if(www.error == null)
			{
				success = true;
			}
			else
			{
				yield return new WaitForSeconds(1);	
			}
			
			Debug.Log("WWW Post, try:"+tries);
			tries++;
		}
		
		Debug.Log("DoPost error ->"+www.error);
		Debug.Log("DoPost response->"+www.text);
		
		if(callback != null)
			callback(www.error == null,www.text);
		
	}
	



	public void Get(string url,System.Action<bool,string> callback)
	{
		StartCoroutine(DoGet(url,callback));
	}
	
	
	IEnumerator DoGet(string url,System.Action<bool,string> callback)
	{
		bool success = false;
		int tries = 0;
		WWW www = null;
		while(!success && tries<3)
		{
			www = new WWW(url);
			yield return www;
			if(www.error == null)
			{
				success = true;
			}
			else
			{
				yield return new WaitForSeconds(1);
			}
			tries++;
		}
		callback(success,www.text);
	}
	
	
}
