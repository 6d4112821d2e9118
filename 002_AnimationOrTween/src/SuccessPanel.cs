using UnityEngine;

public class SuccessPanel : MonoBehaviour
{
    private static SuccessPanel _instance;

    public static SuccessPanel GetInstance()
    {
        // _instance is assigned only here, so the first call creates an empty new GameObject
        // carrying this panel.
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
