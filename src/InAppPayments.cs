/*
 * Bridges in-app purchases between the game and the Android side. RequestPurchase records the pay
 * type and calls a Java order function chosen by that type, and the Android side reports back
 * through GetJavaResulte with a '|' separated string. The result is parsed into enums and
 * dispatched: success grants the reward through ShowIentens, SuccessPanel, the level map or the
 * motorcycle object. Cancel or failure leaves the scene only when the request came from the
 * out-of-stamina prompt. payState and the static NoIntents flag carry state from request to
 * result, so a result applies to the most recently requested type.
 */
using UnityEngine;
using System;
using MadLevelManager;
using UnityEngine.UI;

public class InAppPayments : MonoBehaviour
{

    #region 单例

    private static InAppPayments _instance = null;

    void Awake()
    {
        // Each Awake replaces the stored instance, so the latest awakened component handles calls;
        // GetInstance creates one only when none is stored.
        _instance = this;
    }
    public static InAppPayments GetInstance()
    {
        if (_instance == null)
        {
            _instance = new GameObject("InAppPayments").AddComponent<InAppPayments>();
        }
        return _instance;
    }
    #endregion

    /// <summary>
    /// Recorded by RequestPurchase; the success handler reads this value, not anything in the
    /// returned string, to choose the reward.
    /// </summary>
    EnumPayInfo.PayType payState;
    /// <summary>
    /// 无体力时：购买的标志
    /// </summary>
    static   bool NoIntents;
    
    //两元复活！
    private GameObject _bike;

    /// <summary>
    /// 发送支付类型给android平台（通过eclipse平台）
    /// </summary>
    /// <param name="payType">支付类型</param>
    public void RequestPurchase(EnumPayInfo.PayType payType)
    {
        //发送请求：
        AndroidManager.GetInstance().ShowDebug("RequestPurchase........:" + payType);
        payState = payType;
        // Only Android sends an order; elsewhere the type is recorded but nothing is sent, so no
        // result comes back.
        if (Application.platform == RuntimePlatform.Android)
        {
            //发送请求：
			switch (payType) {
            case EnumPayInfo.PayType.PayType_Twenty:
                    AndroidManager.GetInstance().CallJavaFunc("order0", string.Empty);
                    break;
            case EnumPayInfo.PayType.PayType_Six:
                    AndroidManager.GetInstance().CallJavaFunc("order3", string.Empty);
                    break;
            case EnumPayInfo.PayType.PayType_Ten:
                    AndroidManager.GetInstance().CallJavaFunc("order2", string.Empty);
                    break;
            case EnumPayInfo.PayType.PayType_Thirty:
                    AndroidManager.GetInstance().CallJavaFunc("order1", string.Empty);
                    break;
            case EnumPayInfo.PayType.ReVive:// 两元复活
                    AndroidManager.GetInstance().CallJavaFunc("order4", string.Empty);
                    break;

            // A pay type without an order name shows a toast and sends nothing.
            default:
                    AndroidManager.GetInstance().ShowToast("支付类型不匹配（AndroidManager类）");
                    break;
			}
			
        }
        else if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            
        }

    }
    public void RequestPurchaseNoIntents(EnumPayInfo.PayType payType)
    {
        // Set before the request and cleared by ResultPurchase after each handled result, so it
        // applies to a single purchase.
        NoIntents = true;
        RequestPurchase(payType);
    }

    //调用android平台返回的数据：
    public void GetJavaResulte(string strJavaResulte)
    {
        AndroidManager.GetInstance().ShowDebug("GetJavaResult........NoIntents:" + NoIntents);
        // Expected form is "result|x|sim", for example "STATE_COMPLETE_OK|x|CONTENT_CMCC": field 0
        // names the result enum member, field 2 the SIM enum member, and field 1 is not read.
        // Enum.Parse throws on a name matching no member, and a string with fewer than three
        // fields throws on indexing.
        string[] strResultes = strJavaResulte.Split('|');

        EnumPayInfo.PayResultType resultType = (EnumPayInfo.PayResultType)Enum.Parse(typeof(EnumPayInfo.PayResultType), strResultes[0]);
        EnumPayInfo.PaySimType simType = (EnumPayInfo.PaySimType)Enum.Parse(typeof(EnumPayInfo.PaySimType), strResultes[2]);
        ResultPurchase(resultType, simType); //1是支付成功
    }
    //购买结果：
    private void ResultPurchase(EnumPayInfo.PayResultType payResultType, EnumPayInfo.PaySimType paySimType)
    {
        // Matches on the enum name text, so the case labels must equal the PayResultType member
        // names exactly.
        switch (payResultType.ToString())
        {

            case "STATE_COMPLETE_CANCEL":
                //取消购买:点击关闭按钮
                if (NoIntents)
                {
                    MadLevel.LoadLevelByName("Levels");
                }
                break;
            case "STATE_COMPLETE_OK":
                //成功请求购买
                IsSuccessPurchase(payState, paySimType);
                break;
            case "STATE_COMPLETE_FAIL":
                //支付结果失败：
                if (NoIntents)
                {
                    MadLevel.LoadLevelByName("Levels");
                }
                break;
            default:
                AndroidManager.GetInstance().ShowToast("未知的支付结果（AndroidManager类）result:" + payResultType);
                break;
        }
        // Cleared after every result, unknown ones included.
        NoIntents = false;
    }
    //发送地图或关卡支付成功后，更新地图：
    void IsSuccessPurchase(EnumPayInfo.PayType payType, EnumPayInfo.PaySimType paySimType)
    {
	    
        switch (payType)
        {
            // Grants one stamina, marks the current level complete and unlocks the next. It then
            // destroys this payment object, so GetInstance will build a new one. Finally it loads
            // the next level, or Levels when no next level exists.
            case EnumPayInfo.PayType.PayType_Twenty://在key点支付20元的情况：
                ShowIentens._instance.PlusCurrentIntent(1);
                MadLevelManager.MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
                MadLevelManager.MadLevelProfile.SetLocked(MadLevel.GetNextLevelName(), false);
                UnityEngine.Object.Destroy(gameObject);
                if (MadLevel.HasNext())
                {   
                    MadLevel.LoadNext();
                }
                else
                {
                    MadLevel.LoadLevelByName("Levels");
                }
                break;
            
            // The Six and Ten cases call PlusCurrentIntents with 20 and 50, and Thirty calls
            // PlusInfinite. Each shows the success panel and reloads the current scene when the
            // purchase came from the out-of-stamina prompt.
            case EnumPayInfo.PayType.PayType_Six:
                ShowIentens._instance.PlusCurrentIntents(20, true);
                SuccessPanel.GetInstance().ShowPanel();
                if (NoIntents)
                {
                    Application.LoadLevel(Application.loadedLevel);
                }
                break;
            
            case EnumPayInfo.PayType.PayType_Ten:
                ShowIentens._instance.PlusCurrentIntents(50, true);
                SuccessPanel.GetInstance().ShowPanel();
                if (NoIntents)
                {
                    Application.LoadLevel(Application.loadedLevel);
                }
                break;
            case EnumPayInfo.PayType.PayType_Thirty:
                ShowIentens._instance.PlusInfinite();
                SuccessPanel.GetInstance().ShowPanel();
                if (NoIntents)
                {
                    Application.LoadLevel(Application.loadedLevel);
                }
                break;
            //两元复活！  
            case  EnumPayInfo.PayType.ReVive:    
                Debug.Log("原地复活！");
                // The revive reaches the object tagged "2DMotorcycle" by SendMessage, which needs
                // a YesRevive method on it; without such an object only a log line is written.
                _bike = GameObject.FindGameObjectWithTag("2DMotorcycle");
                if (_bike)
                {
                    _bike.SendMessage("YesRevive");
                }
                else
                {
                    Debug.Log("没有找到此物体！");
                }
                
                break;
            default:
                AndroidManager.GetInstance().ShowToast("支付结果的支付类型错误！！（AndroidManager类）");
                break;
        }
    }
    //发送保存Umeng支付所需的数据：
    public void SendDataToUmeng(string data)
    {

        // Expected form is "price|paycode|sim", and the price must parse as a double; for example,
        // "6|code|CONTENT_CTCC" reports 6.0 under the telecom source. Parsing fails on fewer
        // fields or an unknown SIM name.
        string[] datas = data.Split('|');

        string payPrice = datas[0];
        string CurrentPaycode = datas[1];
        string currentCP = datas[2];

        EnumPayInfo.PaySimType SIM = (EnumPayInfo.PaySimType)Enum.Parse(typeof(EnumPayInfo.PaySimType), currentCP);

        double price = double.Parse(payPrice);

        Debug.Log("payPrice=" + payPrice);
        Debug.Log("CurrentPaycode=" + CurrentPaycode);
        Debug.Log("currentCP=" + currentCP);
        Debug.Log("price=" + price);
        // A no-SIM or unmatched SIM type is only logged, and no payment is reported.
        switch (SIM)
        {
            case EnumPayInfo.PaySimType.CONTENT_NO_SIM_CARD:
                Debug.Log("没有卡！！");
                break;
            //移动：
            case EnumPayInfo.PaySimType.CONTENT_CMCC:

                Debug.Log("移动卡");
                Umeng.GA.Pay(price, Umeng.GA.PaySource.移动通信, payPrice, 1, 0);
                break;
            //联通：
            case EnumPayInfo.PaySimType.CONTENT_CUCC:

                Debug.Log("联通卡");
                Umeng.GA.Pay(price, Umeng.GA.PaySource.联通通信, payPrice, 1, 0);
                break;
            //电信：
            case EnumPayInfo.PaySimType.CONTENT_CTCC:
                Debug.Log("电信卡");
                Umeng.GA.Pay(price, Umeng.GA.PaySource.电信通信, payPrice, 1, 0);
                break;
            default:
                Debug.Log("default 没有卡！");
                break;
        }

    }
	//裁定至退出
	public void ExitGame()
	{
		// Exiting is left to the Java function named "ExitGame".
		AndroidManager.GetInstance().CallJavaFunc("ExitGame",string.Empty);
	}
	public void test(string t)
	{
		AndroidManager.GetInstance().ShowDebug("test........：" + t);
	}
}
