/*
 * Frame with no padding that also draws a shadow and a gray border on iOS only.
 */
using Xamarin.Forms;

namespace access.track.Controls
{
    public class CardView : Frame
    {
        public CardView()
        {
            Padding = 0;
            if (Device.RuntimePlatform == Device.iOS)
            {
                HasShadow = true;
                BorderColor = Color.Gray;
            }
        }
        
    }
}
