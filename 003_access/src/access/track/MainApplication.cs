/*
 * Application class that registers itself for the lifecycle callbacks of every activity in the
 * process. It keeps CrossCurrentActivity pointing at the most recently created, started or resumed
 * activity, so plugins that need an Activity can reach the current one. Registration happens in
 * OnCreate and is removed in OnTerminate.
 */
using System;
using Android.App;
using Android.Runtime;

namespace access.track
{
    [Application]
    public class MainApplication : Android.App.Application, Android.App.Application.IActivityLifecycleCallbacks
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transer)
          : base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            // From here on, each activity lifecycle event in the process calls back into this
            // instance.
            RegisterActivityLifecycleCallbacks(this);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }

        #region IActivityLifecycleCallbacks implementation
        public void OnActivityCreated(Activity activity, Android.OS.Bundle savedInstanceState)
        {
            // Covers activities recreated after the process was killed, before they reach the
            // start or resume callbacks.
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityDestroyed(Activity activity)
        {
            // For reference: the app could be destroyed but then opened again via the recent activities list, and OnActivityCreated will be triggered
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityResumed(Activity activity)
        {
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivitySaveInstanceState(Activity activity, Android.OS.Bundle outState)
        {
        }

        public void OnActivityStarted(Activity activity)
        {
            // The same assignment happens on create, start and resume, so the reference follows
            // whichever activity last moved forward.
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;
        }

        public void OnActivityStopped(Activity activity)
        {
        }
        #endregion
    }
}
