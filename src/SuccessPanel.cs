using UnityEngine;

public class SuccessPanel : MonoBehaviour
{
    private static SuccessPanel _instance;

    void Awake()
    {
        _instance = this;
    }

    public static SuccessPanel GetInstance()
    {
        // With no panel in the scene, the first call creates an empty new GameObject carrying
        // this panel.
        if (_instance == null)
        {
            GameObject go = new GameObject("SuccessPanel");
            _instance = go.AddComponent<SuccessPanel>();
        }
        return _instance;
    }

    public void ShowPanel()
    {
        gameObject.SetActive(true);
    }

    public void HidePanel()
    {
        gameObject.SetActive(false);
    }

    public void OnClick_Back()
    {
        HidePanel();
    }
}
