// Stand-in for the Simple Android Notifications asset: no device here, so a notification prints
// with the time it is due.
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon { Message }

    public static class NotificationManager
    {
        public static void SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon)
        {
            Console.WriteLine($"notification due {DateTime.Now + delay:yyyy-MM-dd HH:mm}: {title} {message}");
        }
    }
}
