/*
 * Returns fixed answers: major version 4, not Pro, static batching on. Also holds SetActive
 * helpers and a reference search over a Transform array.
 */
using UnityEngine;

public class pbVersionBridge
{
	public static int GetMajorVersion()
	{
		return 4;
	}

	public static bool IsPro()
	{
		return false;
	}

	public static bool StaticBatchingEnabled(GameObject go)
	{
		return true;
	}

	public static void SetActive(GameObject go, bool isActive)
	{
		go.SetActive(isActive);
	}
}

public static class GameObjectExtensions
{
	public static void SetActive(this GameObject go, bool isActive)
	{
		// Instance methods take precedence over extensions, so this calls Unity's own SetActive
		// rather than recursing.
		go.SetActive(isActive);
	}
}

public static class PGExtensions
{
	public static bool	Contains(this Transform[] t_arr, Transform t)
	{
		for(int i = 0; i < t_arr.Length; i++)
			if(t_arr[i] == t)
				return true;
		return false;
	}	
}
