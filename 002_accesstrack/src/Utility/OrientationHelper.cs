/*
 * True when Xamarin.Forms reports the device idiom as a phone.
 */
using Xamarin.Forms;

namespace access.track.Utility
{
    public static class OrientationHelper
    {
        public static bool IsPhone => Device.Idiom == TargetIdiom.Phone;
    }
}
