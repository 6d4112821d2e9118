using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 体力显示：体力存在PlayerPrefs的currentIntents中，infinite为1时是无限体力
/// </summary>
public class ShowIentens : MonoBehaviour
{
    public static ShowIentens _instance;
    public Text textIntents;
    public anim_Controller animController;

    void Awake()
    {
        _instance = this;
    }

    void Update()
    {
        if (PlayerPrefs.GetInt("infinite", 0) == 1)
        {
            textIntents.text = "无限";
        }
        else
        {
            textIntents.text = PlayerPrefs.GetInt("currentIntents", 10).ToString();
        }
    }

    public void PlusCurrentIntent(int num)
    {
        PlayerPrefs.SetInt("currentIntents", PlayerPrefs.GetInt("currentIntents", 10) + num);
    }

    //增加体力，并播放增加的动画：
    public void PlusCurrentIntents(int num, bool showAnim)
    {
        PlusCurrentIntent(num);
        if (showAnim)
        {
            animController.gameObject.SetActive(true);
            animController.DoAddTween();
        }
    }

    //无限体力：
    public void PlusInfinite()
    {
        PlayerPrefs.SetInt("infinite", 1);
    }
}
