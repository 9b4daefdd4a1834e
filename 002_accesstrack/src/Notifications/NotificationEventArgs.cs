/*
 * Carries the title and message text of a notification as event data; both are plain settable
 * strings.
 */
using System;

namespace access.track.Notifications
{
    public class NotificationEventArgs : EventArgs
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }
}
