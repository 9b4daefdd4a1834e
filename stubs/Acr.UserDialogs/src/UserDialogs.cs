// Stand-in for Acr.UserDialogs: every dialog is shown on this host's screen (Android.Host.Screen),
// one line each. An alert is acknowledged at once; a confirmation takes the button the device's
// setting for alert answers names (Android.Host.DeviceSettings.AcceptAlerts).
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Host;

namespace Acr.UserDialogs
{
    public enum MaskType
    {
        Black,
        Clear,
        Gradient,
        None
    }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
    }

    public interface IUserDialogs
    {
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
        IDisposable Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
    }

    public static class UserDialogs
    {
        /// <summary>
        /// Ready at once here; Acr.UserDialogs on Android throws from Instance until
        /// UserDialogs.Init has been called.
        /// </summary>
        public static IUserDialogs Instance { get; set; } = new ScreenUserDialogs();
    }

    internal sealed class ScreenUserDialogs : IUserDialogs
    {
        // A shown toast or alert; disposing it would take it off the screen, where nothing stays.
        private sealed class Shown : IDisposable
        {
            public void Dispose() { }
        }

        /// <summary>
        /// The dismiss timer is ignored here; Acr.UserDialogs hides the toast once the timer runs
        /// out.
        /// </summary>
        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            Screen.Show($"toast: {title}");
            return new Shown();
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            AlertAsync(message, title, okText);
            return new Shown();
        }

        /// <summary>
        /// The cancel token is ignored here, whereas Acr.UserDialogs dismisses the dialog when the
        /// token is cancelled.
        /// </summary>
        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            Screen.Show($"alert: {title}: {message} -> {okText ?? "OK"}");
            return Task.CompletedTask;
        }

        public Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null) =>
            AlertAsync(config.Message, config.Title, config.OkText, cancelToken);

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null)
        {
            var accepted = DeviceSettings.AcceptAlerts;
            Screen.Show($"alert: {title}: {message} -> {(accepted ? okText ?? "OK" : cancelText ?? "Cancel")}");
            return Task.FromResult(accepted);
        }

        public void ShowLoading(string title = null, MaskType? maskType = null) => Screen.Show($"loading: {title}");

        public void HideLoading() => Screen.Show("loading: done");
    }
}
