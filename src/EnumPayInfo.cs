using UnityEngine;

/// <summary>
/// 支付相关的枚举与购买面板的说明文字
/// </summary>
public class EnumPayInfo
{
    //支付类型：
    public enum PayType
    {
        PayType_Six,
        PayType_Ten,
        PayType_Thirty,
        PayType_Twenty,
        ReVive,
    }

    //支付结果：1是支付成功
    public enum PayResultType
    {
        STATE_COMPLETE_CANCEL = 0,
        STATE_COMPLETE_OK = 1,
        STATE_COMPLETE_FAIL = 2,
    }

    //手机卡类型：
    public enum PaySimType
    {
        CONTENT_NO_SIM_CARD,
        CONTENT_CMCC,
        CONTENT_CUCC,
        CONTENT_CTCC,
    }

    //购买面板上显示的说明：
    public static string GetEnumDes(PayType payType)
    {
        switch (payType)
        {
            case PayType.PayType_Six:
                return "获得20点体力，仅需6元";
            case PayType.PayType_Ten:
                return "获得50点体力，仅需10元";
            case PayType.PayType_Thirty:
                return "获得无限体力，仅需30元";
            case PayType.PayType_Twenty:
                return "直接跳过本关，仅需20元";
            case PayType.ReVive:
                return "原地复活，仅需2元";
            default:
                return string.Empty;
        }
    }
}
