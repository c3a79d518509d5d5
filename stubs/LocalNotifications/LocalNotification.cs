// Stand-in for the device's local notifications: scheduling and cancelling are printed; the host says
// which notification, if any, the player tapped to open the game (launchNotificationId).
using System;

public static class LocalNotification
{
    public static int launchNotificationId = -1;

    public static void SendNotification(int id, long delaySeconds, string title, string message)
    {
        Console.WriteLine("[device] notification " + id + " in " + delaySeconds + " s: " + message);
    }

    public static void CancelNotification(int id)
    {
        Console.WriteLine("[device] notification " + id + " cancelled");
    }
}
