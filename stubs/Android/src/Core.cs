// Stand-in for Android's core types (Mono.Android): the host's Context, Activity, Application, Bundle and Intent.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public class Context
    {
    }

    public class Intent
    {
        public Intent() { }
        public Intent(string action) { Action = action; }
        public string Action { get; set; }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
    }

    public class Application : Android.Content.Context
    {
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }
}
