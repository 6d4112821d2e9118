/*
 * Drives a purchase prompt panel. On wake it chooses which pay option to offer from a saved flag
 * and the network state, and each frame it shows that option's description. Its button handlers
 * forward purchases to InAppPayments. The out-of-stamina buy button records a first purchase of
 * the six option, so later wakes offer another tier. Shop buttons request fixed tiers and close
 * ShopPanel, while the jump-level path reopens this panel with the twenty tier selected.
 */
using UnityEngine;
using MadLevelManager;
using UnityEngine.UI;

public class BuyIentensManager : MonoBehaviour {
	public static BuyIentensManager _instance;
	public Text textDes;
    public GameObject ShopPanel;

    /// <summary>
    /// The pay option that OnClickBuy buys. Awake, JumpNextFun and OnDisable set it, and
    /// OnClickCancel reads it to decide whether to run the stamina check.
    /// </summary>
    EnumPayInfo.PayType currentPayType;
    private GameObject _bike;


    /// <summary>
    /// Default passed to PlayerPrefs when "currentIntents" is not stored, so a missing key reads as
    /// 10 and does not send the player to the Levels scene.
    /// </summary>
    int currentIntents = 10;


	void Awake () {
        _instance = this;
        // Returns 0 when the key was never written, so a first run offers the six option;
        // OnClickBuy writes 1 after that option is bought.
        int inAppFlag = PlayerPrefs.GetInt("BuySixYuan", 0);
        if(inAppFlag == 1)
        {        
                if (AndroidManager.GetInstance().JudgIsNetWork())
                {
                    currentPayType = EnumPayInfo.PayType.PayType_Thirty;
                }
                else
                {
                    currentPayType = EnumPayInfo.PayType.PayType_Ten;
                }
            }
        else
        {
            currentPayType = EnumPayInfo.PayType.PayType_Six;
        }
    }
	
	// Update is called once per frame
	void Update () {
       // Refreshed every frame so the text follows changes to currentPayType made by JumpNextFun
       // or OnDisable.
       textDes.text = EnumPayInfo.GetEnumDes(currentPayType);
       	
	}

    void OnDisable()
    {
        // Runs whenever the panel is hidden, so the next showing offers the ten tier unless
        // JumpNextFun selects another; Awake does not run again to pick one.
        currentPayType = EnumPayInfo.PayType.PayType_Ten;
    }
    void OnEnable()
    {
    }



	//体力不够点击购买按钮：
	public void OnClickBuy(){
        //查看商店时不调用此方法
		Debug.Log ("OnClickBuy()");
        if(currentPayType == EnumPayInfo.PayType.PayType_Six)  // 优先弹出6元支付
        {
            PlayerPrefs.SetInt("BuySixYuan", 1);
        }

        // Marks the request as coming from the out-of-stamina prompt, so InAppPayments returns to
        // Levels on cancel or failure and reloads the scene on success.
        InAppPayments.GetInstance().RequestPurchaseNoIntents(currentPayType);

        gameObject.SetActive(false);
	}

    //商店中购买：6元：
    public void OnClickBuyInShopBy_SixYuan()
    {
        InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.PayType_Six);
        ShopPanel.SetActive(false);
    }
    //商店中购买：10元：
    public void OnClickBuyInShopBy_TenYuan()
    {
        InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.PayType_Ten);
        ShopPanel.SetActive(false);
    }
    //商店中购买：20元：
    public void OnClickBuyInShopBy_TwentyYuan()
    {
        InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.PayType_Thirty);
        ShopPanel.SetActive(false);
    }

    //点击关卡跳过按钮：
    public void OnClickBuy_JumpLevel()
    {
        InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.PayType_Twenty);
    }
    //原地复活：
    public void OnClickBuy_Revevie()
    {
        InAppPayments.GetInstance().RequestPurchase(EnumPayInfo.PayType.ReVive);
        Debug.Log("两元复活！");
    }
	//体力不够点击关闭按钮：
	public void OnClickCancel(){
				
		switch(currentPayType)
		{
             case  EnumPayInfo.PayType.PayType_Six :
             case EnumPayInfo.PayType.PayType_Ten :
             case EnumPayInfo.PayType.PayType_Thirty :
             case EnumPayInfo.PayType.PayType_Twenty :
             // Example: a stored value of 0 with "infinite" not equal to 1 loads the Levels scene,
             // while "infinite" equal to 1 only closes the panel. ReVive matches no case and
             // leaves the panel open.
             currentIntents =	PlayerPrefs.GetInt("currentIntents",currentIntents);
             int infinite=	PlayerPrefs.GetInt("infinite",0);
             if(infinite != 1) //无限体力
             {
                 if( currentIntents <= 0)  //体力为0
                 {
                     MadLevelManager.MadLevel.LoadLevelByName("Levels");
                 }
             }
             gameObject.SetActive(false);
             break;
     	}	
	
}
 public void OnClik_JumpNextBtn()
 {
     // Android and the Windows editor take the same path; any other platform does nothing.
     if (Application.platform == RuntimePlatform.Android)
     {
         JumpNextFun();
     }
     else if (Application.platform == RuntimePlatform.WindowsEditor)
     {
         JumpNextFun();
     }
 }
 //跳到下一关的具体方法：
 public void JumpNextFun()
 {
     
     gameObject.SetActive(true);
     currentPayType = EnumPayInfo.PayType.PayType_Twenty;

 }

}
