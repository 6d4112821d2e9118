using UnityEngine;

/// <summary>
/// 调用android平台（当前Activity）的方法
/// </summary>
public class AndroidManager
{
    private static AndroidManager _instance;

    public static AndroidManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new AndroidManager();
        }
        return _instance;
    }

    AndroidJavaObject GetActivity()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        return jc.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public void CallJavaFunc(string funcName, string param)
    {
        GetActivity().Call(funcName, param);
    }

    public string CallJavaFuncStr(string funcName, string param)
    {
        return GetActivity().Call<string>(funcName, param);
    }

    public void ShowToast(string text)
    {
        GetActivity().Call("ShowToast", text);
    }

    //是否有网络：
    public bool JudgIsNetWork()
    {
        return GetActivity().Call<bool>("JudgIsNetWork");
    }

    //1是开启音乐：
    public int IsMusicEnable()
    {
        return GetActivity().Call<int>("IsMusicEnable");
    }

    public void MoreGames()
    {
        GetActivity().Call("MoreGames");
    }

    public void ShowDebug(string msg)
    {
        Debug.Log(msg);
    }
}
