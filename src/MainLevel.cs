/*
 * Each GUI pass draws a button from the screen centre showing the number of touches currently on
 * screen.
 */
using UnityEngine;

public class MainLevel : MonoBehaviour {

    public Transform leftTopPanel;


    void Start()
    {
        
    }

    void OnGUI()
    {
        GUI.Button(new Rect(Screen.width / 2, Screen.height / 2, 200, 50), Input.touches.Length.ToString());
    }

}
