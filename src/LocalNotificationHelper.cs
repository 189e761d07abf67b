/*
 * Static wrappers that schedule, repeat and cancel Android local notifications through Java plugin
 * classes. Each scheduling call reads the notifictionId preference, uses the next number as the id
 * and saves it back, so ids rise by one per call. CancleAllNotification then cancels every id up
 * to that counter plus a margin and resets the counter to 0.
 */
using UnityEngine;
using System;

public class LocalNotificationHelper
{
    /// <summary>
    /// Equals 24 × 60 × 60 seconds.
    /// </summary>
    public static int ONE_DAY_TOTAL_SECONDS = 86400;

    /// <summary>
    /// The number of extra ids past the saved counter that CancleAllNotification also cancels.
    /// </summary>
    public static int MaxNotificationCount = 50;


    /// <summary>
    /// 启动通知，
    /// </summary>
    /// <param name="titile"></param>
    /// <param name="content"></param>
    /// <param name="delay"></param>
    public static void ShowNotificationDelay(String titile, string content, int delay)
    {
        AndroidJavaObject ajObj = new AndroidJavaObject("com.WeldaTra.AndroidPlugin.NotificationHelper");
        if (ajObj != null)
        {
            // With no saved counter GetInt returns 0, so the first notification gets id 1.
            int id = PlayerPrefs.GetInt("notifictionId");
            id++;
            ajObj.CallStatic("ShowNotificationOneTime", id, string.Empty, titile, content, delay);
            // The counter is saved only after the Java call returns, so a call that throws leaves
            // it unchanged.
            PlayerPrefs.SetInt("notifictionId", id);
        }
    }

    /// <summary>
    /// 在某一天的某一时刻显示
    /// </summary>
    /// <param name="titile"></param>
    /// <param name="content"></param>
    /// <param name="time"></param>
    public static void ShowNotifictionInDaySpecialTime(String titile, string content, DateTime time)
    {
        int id = PlayerPrefs.GetInt("notifictionId");
        id++;
        AndroidJavaObject ajObj = new AndroidJavaObject("com.WeldaTra.AndroidPlugin.NotificationHelper");
        if (ajObj != null)
        {
            // The DateTime is split into separate int fields for the Java call.
            ajObj.CallStatic("ShowNotificationSpecialTime",
                id, string.Empty, titile, content, time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
            PlayerPrefs.SetInt("notifictionId", id);
        }
    }

    /// <summary>
    /// 间歇性推送提醒
    /// </summary>
    /// <param name="titile"></param>
    /// <param name="content"></param>
    /// <param name="firstHour"></param>
    /// <param name="firstMinite"></param>
    /// <param name="firstSeconds"></param>
    /// <param name="intervalSeconds"></param>
    public static void ShowNotificationRepeated(String titile, string content, int firstHour, int firstMinite, int firstSeconds, int intervalSeconds)
    {
        // Repeated notifications go through a different Java class from the one-off and exact-time
        // calls, but they share the same id counter.
        AndroidJavaObject ajObj = new AndroidJavaObject("com.velrivio.crazy.trucker.free.TestPush");
        if (ajObj != null)
        {
            int id = PlayerPrefs.GetInt("notifictionId");
            id++;
            ajObj.CallStatic("ShowNotificationRepeated", id, string.Empty, titile, content, firstHour,
                firstMinite, firstSeconds, intervalSeconds);
            PlayerPrefs.SetInt("notifictionId", id);
        }
    }

    /// <summary>
    /// 设置并打开通知，了解下
    /// </summary>
    public static void SetNotificationOpenTips()
    {
        AndroidJavaObject ajObj = new AndroidJavaObject("com.WeldaTra.AndroidPlugin.NotificationHelper");
        string tips = "通知栏没有打开，请去设置页面设置";
        if (ajObj != null)
        {
            ajObj.CallStatic("OpenNotificationPanelSetting", tips);
        }
    }
    /// <summary>
    /// 清除所有通知
    /// </summary>
    public static void ClearNotification()
    {
        AndroidJavaObject ajObj = new AndroidJavaObject("com.WeldaTra.AndroidPlugin.NotificationHelper");
        if (ajObj != null)
        {
            ajObj.CallStatic("ClearNotification");
        }
    }
    /// <summary>
    /// 清除所有本地通知
    /// </summary>
    public static void CancleAllNotification()
    {
        int maxId = PlayerPrefs.GetInt("notifictionId");
        // The loop is inclusive: with a saved counter of 3, ids 0 through 53 are cancelled, 54
        // calls in all.
        for (int i = 0; i <= maxId + MaxNotificationCount; i++)
        {
            CancelSetNotification(i);
        }
        // Once the scheduled ones are cancelled, notifications already shown are cleared and the
        // counter restarts, so the next id is 1.
        ClearNotification();
        PlayerPrefs.SetInt("notifictionId", 0);
    }

    public static void CancelSetNotification(int id)
    {
        // Cancelling uses yet another Java class, creating one object per id.
        AndroidJavaObject ajObj = new AndroidJavaObject("com.velrivio.crazy.trucker.free.PushNotification");
        if (ajObj != null)
        {
            ajObj.CallStatic("CancelNotification", id);
        }
    }
}
