using System;
using Xamarin.Forms;

namespace access.track.Extensions
{
    public static class MessagingCenterExtensions
    {
        /// <summary>
        /// Subscribes once: an earlier subscription of the same subscriber to the message is
        /// removed first, so the callback never runs twice.
        /// </summary>
        public static void SubscribeSafe<TSender>(this IMessagingCenter messagingCenter, object subscriber, string message, Action<TSender> callback) where TSender : class
        {
            messagingCenter.Unsubscribe<TSender>(subscriber, message);
            messagingCenter.Subscribe(subscriber, message, callback);
        }
    }
}
