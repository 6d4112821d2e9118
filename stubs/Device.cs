// Stand-in for the Android device: the game's activity with its carrier billing, reached through
// com.unity3d.player.UnityPlayer.currentActivity. Billing answers unpaid unless a test sets paid;
// network and music are device settings; toasts and the more-games page are logged.
using UnityEngine;

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

        public static void UnitySendMessage(string gameObject, string methodName, string message) =>
            GameObject.Find(gameObject)?.SendMessage(methodName, message);
    }

    public class UnityPlayerActivity
    {
        public bool paid, network = true;
        public int musicEnabled = 1;
        public string channel = "default";

        public void order0(string param) => Order("order0", 20);
        public void order1(string param) => Order("order1", 30);
        public void order2(string param) => Order("order2", 10);
        public void order3(string param) => Order("order3", 6);
        public void order4(string param) => Order("order4", 2);

        void Order(string code, int price)
        {
            Debug.Log("Device " + code + ": " + price + " yuan");
            if (paid)
            {
                UnityPlayer.UnitySendMessage("InAppPayments", "SendDataToUmeng", price + "|" + code + "|CONTENT_CMCC");
                UnityPlayer.UnitySendMessage("InAppPayments", "GetJavaResulte", "STATE_COMPLETE_OK|" + price + "|CONTENT_CMCC");
            }
            else UnityPlayer.UnitySendMessage("InAppPayments", "GetJavaResulte", "STATE_COMPLETE_FAIL|" + price + "|CONTENT_NO_SIM_CARD");
        }

        public string GetChannel(string param) => channel;
        public bool JudgIsNetWork() => network;
        public int IsMusicEnable() => musicEnabled;
        public void ShowToast(string text) => Debug.Log("Toast: " + text);
        public void MoreGames() => Debug.Log("Device: more games page");
        public void ExitGame(string param) => Application.Quit();
    }
}
