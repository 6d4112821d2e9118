/*
 * Button handlers for the quit dialog: confirming quits the application, and cancelling only hides
 * the dialog.
 */
using UnityEngine;

public class QuitGamePanelController : MonoBehaviour {
    public void QuitGame_OK()
    {
        Application.Quit();
    }
    public void QuitGame_Cancel()
    {
        this.gameObject.SetActive(false);
    }
}
