// Stand-in for Plugin.LocalNotification: a notification request and its Android and iOS options,
// and the request for an Android notification channel.
using Plugin.LocalNotification.AndroidOption;
using Plugin.LocalNotification.iOSOption;

namespace Plugin.LocalNotification
{
    public class NotificationRequest
    {
        public int NotificationId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public AndroidOptions Android { get; } = new AndroidOptions();
        public iOSOptions iOS { get; } = new iOSOptions();
    }
}

namespace Plugin.LocalNotification.AndroidOption
{
    public class AndroidIcon
    {
        public AndroidIcon(string resourceName)
        {
            ResourceName = resourceName;
        }

        public string ResourceName { get; }
    }

    public class AndroidColor
    {
        public AndroidColor(int argb)
        {
            Argb = argb;
        }

        public int Argb { get; }
    }

    public enum AndroidPriority
    {
        Min = -2,
        Low = -1,
        Default = 0,
        High = 1,
        Max = 2
    }

    public enum AndroidVisibilityType
    {
        Secret = -1,
        Private = 0,
        Public = 1
    }

    public enum AndroidImportance
    {
        Unspecified = -1000,
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4,
        Max = 5
    }

    public class AndroidOptions
    {
        public AndroidIcon IconSmallName { get; set; }
        public AndroidIcon IconLargeName { get; set; }
        public AndroidPriority Priority { get; set; }
        public bool LaunchAppWhenTapped { get; set; } = true;
        public bool IsGroupSummary { get; set; }
        public string ChannelId { get; set; } = LocalNotificationCenter.DefaultChannelId;
    }

    public class NotificationChannelRequest
    {
        public AndroidColor LightColor { get; set; }
        public string Id { get; set; } = LocalNotificationCenter.DefaultChannelId;
        public string Name { get; set; } = "General";
        public AndroidVisibilityType LockScreenVisibility { get; set; } = AndroidVisibilityType.Private;
        public bool EnableSound { get; set; } = true;
        public bool EnableLights { get; set; } = true;
        public bool ShowBadge { get; set; } = true;
        public bool EnableVibration { get; set; } = true;
        public AndroidImportance Importance { get; set; } = AndroidImportance.Default;
    }
}

namespace Plugin.LocalNotification.iOSOption
{
    public enum iOSPriority
    {
        Passive = 0,
        Active = 1,
        TimeSensitive = 2,
        Critical = 3
    }

    public class iOSOptions
    {
        public bool ApplyBadgeValue { get; set; }
        public bool PlayForegroundSound { get; set; }
        public iOSPriority Priority { get; set; }
        public bool ShowInNotificationCenter { get; set; }
        public double RelevanceScore { get; set; }
    }
}
