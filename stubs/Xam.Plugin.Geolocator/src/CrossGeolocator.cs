// Stand-in for Xam.Plugin.Geolocator: the GPS. Its fix is the device's
// (Android.Host.DeviceContent.Fix); with none, a request ends without a position when its timeout
// or token does.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsGeolocationAvailable { get; }
        Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false);
    }
}

namespace Plugin.Geolocator
{
    public static class CrossGeolocator
    {
        /// <summary>
        /// Fixed true in this stub, whereas the real plugin is false on platforms with no
        /// implementation.
        /// </summary>
        public static bool IsSupported => true;

        public static IGeolocator Current { get; } = new GeolocatorImplementation();
    }

    internal sealed class GeolocatorImplementation : IGeolocator
    {
        public double DesiredAccuracy { get; set; } = 100;

        /// <summary>
        /// Fixed true in this stub; the real plugin reports whether the device has any location
        /// provider.
        /// </summary>
        public bool IsGeolocationAvailable => true;

        public async Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
        {
            var fix = global::Android.Host.DeviceContent.Fix;
            if (fix != null)
                return new Position(fix.Value.Latitude, fix.Value.Longitude);

            await Task.Delay(timeout ?? Timeout.InfiniteTimeSpan, token ?? CancellationToken.None);
            throw new TaskCanceledException("No position was fixed before the timeout.");
        }
    }
}
