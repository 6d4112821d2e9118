// Stand-in for the Umeng analytics SDK (Umeng): no service is reached; each call logs what it
// would send.
using UnityEngine;

namespace Umeng
{
    public class Analytics
    {
        public static void StartWithAppKeyAndChannelId(string appKey, string channelId) => Debug.Log("Umeng start " + appKey + " channel " + channelId);
    }

    public class GA : Analytics
    {
        public enum PaySource { 移动通信, 联通通信, 电信通信 }

        public static void StartLevel(string level) => Debug.Log("Umeng level " + level);
        public static void Pay(double cash, PaySource source, string item, int amount, double price) => Debug.Log("Umeng pay " + cash + " " + source);
    }
}
