// Stand-in for Xamarin.Essentials: the network state, Connectivity.Access (environment variable
// ANDROID_NETWORK, a NetworkAccess name); Internet when unset.
using System;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown = 0,
        None = 1,
        Local = 2,
        ConstrainedInternet = 3,
        Internet = 4
    }

    public static class Connectivity
    {
        private static NetworkAccess? _access;

        public static NetworkAccess Access
        {
            get => _access ?? (Enum.TryParse(Environment.GetEnvironmentVariable("ANDROID_NETWORK"), true, out NetworkAccess access) ? access : NetworkAccess.Internet);
            set => _access = value;
        }

        public static NetworkAccess NetworkAccess => Access;
    }
}
