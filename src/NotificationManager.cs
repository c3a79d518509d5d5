/*
 * Schedules one local notification per rarity key in StaticData.catPushTimeValues. Ids and due
 * times are kept in catPushId and catPushTime at the same array positions. Init turns a launch
 * from one of these notifications into a cat reward, then reschedules every notification that is
 * due or was opened.
 */
using System;
using System.Linq;

/// <summary>
/// Уведомления "рядом гуляет котик": по одному на редкость из StaticData.catPushTimeValues.
/// Игра, открытая из такого уведомления, дарит котика этой редкости на карте
/// </summary>
public class NotificationManager
{
    private static NotificationManager _instance;

    private static readonly string[] catTexts = { "common_cat", "rare_cat", "epic_cat", "legend_cat" };

    public static NotificationManager GetInstance()
    {
        if (_instance == null)
            _instance = new NotificationManager();
        return _instance;
    }

    public void Init()
    {
        var rarities = StaticData.catPushTimeValues.Keys.ToArray();
        int opened = Array.IndexOf(StaticData.catPushId, LocalNotification.launchNotificationId);
        if (LocalNotification.launchNotificationId >= 0 && opened >= 0 && opened < rarities.Length)
        {
            StaticData.isRewarded = true;
            StaticData.currReward = (int)rarities[opened];
        }

        long now = ConnectionManager.GetTime();
        for (int i = 0; i < rarities.Length; i++)
        {
            // Notifications still pending are left alone, except the one just opened.
            if (StaticData.catPushTime[i] > now && i != opened)
                continue;
            if (StaticData.catPushId[i] >= 0)
                LocalNotification.CancelNotification(StaticData.catPushId[i]);
            long delay = StaticData.catPushTimeValues[rarities[i]];
            // Each reschedule takes a new id; with a delay of 3600 at time 1000, the notification
            // is due at 4600.
            StaticData.catPushId[i] = ++StaticData.notifyCount;
            StaticData.catPushTime[i] = now + delay;
            // The text is picked by the rarity's integer value, so the rarity order must match
            // catTexts.
            LocalNotification.SendNotification(StaticData.catPushId[i], delay, Localizator.GetTextValue("app_name"),
                Localizator.GetTextValue(catTexts[(int)rarities[i]]));
        }
    }
}
