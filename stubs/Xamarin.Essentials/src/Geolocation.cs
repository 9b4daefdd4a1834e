// Stand-in for Xamarin.Essentials: the device's location, its GPS fix
// (Android.Host.DeviceContent.Fix). With none, a request ends with no location when its token is
// cancelled.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum GeolocationAccuracy
    {
        Default = 0,
        Lowest = 1,
        Low = 2,
        Medium = 3,
        High = 4,
        Best = 5
    }

    public class GeolocationRequest
    {
        public GeolocationRequest(GeolocationAccuracy accuracy)
        {
            DesiredAccuracy = accuracy;
        }

        public GeolocationAccuracy DesiredAccuracy { get; set; }
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public static class Geolocation
    {
        /// <summary>
        /// The request's accuracy is ignored in this stub, while Xamarin.Essentials uses it to set
        /// how precise a location the platform is asked for.
        /// </summary>
        public static async Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken)
        {
            var fix = global::Android.Host.DeviceContent.Fix;
            if (fix != null)
                return new Location(fix.Value.Latitude, fix.Value.Longitude);

            try
            {
                await Task.Delay(Timeout.Infinite, cancelToken);
            }
            catch (OperationCanceledException)
            {
            }
            return null;
        }
    }
}
