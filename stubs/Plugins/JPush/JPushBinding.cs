// Stand-in for the JPush plug-in's Unity binding (JPush.JPushBinding): no push service runs here.
// It keeps the state the calls set (debug, stopped, tags, alias, local notifications) and sends
// and receives nothing; there is no registration id and no connection.
using System.Collections.Generic;

namespace JPush
{
    /// <summary>
    /// Only records state in static fields: tags, alias, the stop flag and local notification ids.
    /// Unlike JPush, which reports by callback, GetAllTags and GetAlias answer nothing,
    /// GetRegistrationId gives an empty string and GetConnectionState gives false.
    /// </summary>
    public static class JPushBinding
    {
        static bool s_Stopped;
        static readonly HashSet<string> s_Tags = new HashSet<string>();
        static readonly HashSet<int> s_LocalNotifications = new HashSet<int>();

        static bool s_Debug;
        static string s_Alias;

        public static void SetDebug(bool enable) { s_Debug = enable; }
        public static string GetRegistrationId() { return string.Empty; }
        public static void GetAllTags(int sequence) { }
        public static void GetAlias(int sequence) { }
        public static void SetTags(int sequence, List<string> tags) { s_Tags.Clear(); s_Tags.UnionWith(tags); }
        public static void AddTags(int sequence, List<string> tags) { s_Tags.UnionWith(tags); }
        public static void DeleteTags(int sequence, List<string> tags) { s_Tags.ExceptWith(tags); }
        public static void CleanTags(int sequence) { s_Tags.Clear(); }
        public static void SetAlias(int sequence, string alias) { s_Alias = alias; }
        public static void DeleteAlias(int sequence) { s_Alias = null; }
        public static void StopPush() { s_Stopped = true; }
        public static void ResumePush() { s_Stopped = false; }
        public static bool IsPushStopped() { return s_Stopped; }
        public static void SetPushTime(string days, int startHour, int endHour) { }
        public static void SetSilenceTime(int startHour, int startMinute, int endHour, int endMinute) { }
        public static void SetLatestNotificationNumber(int num) { }
        public static void AddLocalNotification(int builderId, string content, string title, int nId, int broadcastTime, string extrasStr) { s_LocalNotifications.Add(nId); }
        public static void AddLocalNotificationByDate(int builderId, string content, string title, int nId, int year, int month, int day, int hour, int minute, int second, string extrasStr) { s_LocalNotifications.Add(nId); }
        public static void RemoveLocalNotification(int notificationId) { s_LocalNotifications.Remove(notificationId); }
        public static void ClearNotificationById(int notificationId) { }
        public static bool GetConnectionState() { return false; }
        public static void ClearAllNotifications() { }
        public static void ClearLocalNotifications() { s_LocalNotifications.Clear(); }
        public static void RequestPermission() { }
    }
}
