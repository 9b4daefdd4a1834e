// Stand-in for Plugin.LocalNotification: the notification center of the device. Channels and
// shown notifications are kept and shown on this host's screen (Android.Host.Screen). As Android
// does, a notification is shown only on a channel that exists and, from API 33, only with the
// POST_NOTIFICATIONS permission granted. A tapped notification reaches the app as an intent
// carrying its id under ReturnRequest; NotifyNotificationTapped reports it.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Host;
using Plugin.LocalNotification.AndroidOption;

namespace Plugin.LocalNotification
{
    public interface INotificationService
    {
        Task<bool> Show(NotificationRequest request);
    }

    public static class LocalNotificationCenter
    {
        public const string DefaultChannelId = "Plugin.LocalNotification.GENERAL";
        public const string ReturnRequest = "Plugin.LocalNotification.RETURN_REQUEST";

        private static readonly Dictionary<string, NotificationChannelRequest> Channels = new Dictionary<string, NotificationChannelRequest>();
        private static readonly List<NotificationRequest> Shown = new List<NotificationRequest>();

        public static INotificationService Current { get; } = new NotificationService();

        public static bool CreateNotificationChannel(NotificationChannelRequest channelRequest = null)
        {
            channelRequest ??= new NotificationChannelRequest();
            lock (Channels)
            {
                // Once a channel exists, Android keeps its first settings.
                if (Channels.ContainsKey(channelRequest.Id))
                    return true;
                Channels.Add(channelRequest.Id, channelRequest);
            }
            Screen.Show($"notification channel: {channelRequest.Id} \"{channelRequest.Name}\" ({channelRequest.Importance})");
            return true;
        }

        public static bool NotifyNotificationTapped(global::Android.Content.Intent intent)
        {
            if (!int.TryParse(intent?.GetStringExtra(ReturnRequest), out var id))
                return false;

            NotificationRequest request;
            lock (Shown) request = Shown.LastOrDefault(n => n.NotificationId == id);
            if (request == null)
                return false;

            Screen.Show($"notification tapped: {request.Title}");
            return true;
        }

        private sealed class NotificationService : INotificationService
        {
            public Task<bool> Show(NotificationRequest request)
            {
                bool channelExists;
                lock (Channels) channelExists = Channels.ContainsKey(request.Android.ChannelId ?? DefaultChannelId);
                var permitted = (int)global::Android.OS.Build.VERSION.SdkInt < 33
                    || DeviceSettings.IsGranted(global::Android.Manifest.Permission.PostNotifications);
                if (!channelExists || !permitted)
                    return Task.FromResult(false);

                lock (Shown) Shown.Add(request);
                Screen.Show($"notification: {request.Title}: {request.Description}");
                return Task.FromResult(true);
            }
        }
    }
}
