using UnityEngine;

/// <summary>
/// 2D摩托车（Tag为2DMotorcycle）：接收暂停菜单、原地复活和复活倒计时发来的消息
/// </summary>
public class Motorcycle2D : MonoBehaviour
{
    public GameObject pausePanel;//暂停面板
    public GameObject daojishi;//复活倒计时，动画结束时调用daojishianima.GoRevive

    //继续游戏：
    void clickResume()
    {
        pausePanel.SetActive(false);
        Time.timeScale = 1;
    }

    //两元复活：显示倒计时
    void YesRevive()
    {
        daojishi.SetActive(true);
    }

    //倒计时结束：在原地把摩托车摆正
    void setRevivePositon()
    {
        daojishi.SetActive(false);
        transform.rotation = Quaternion.identity;
        Time.timeScale = 1;
    }
}
