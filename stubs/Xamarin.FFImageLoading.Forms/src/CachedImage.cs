// Stand-in for Xamarin.FFImageLoading.Forms: the cached image view and the converter that turns
// "resource://name" into the embedded resource of whichever loaded assembly holds it.
using System;
using System.Linq;
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    /// <summary>
    /// Only Source exists in this stub; the real CachedImage also has properties such as
    /// LoadingPlaceholder, ErrorPlaceholder and DownsampleWidth.
    /// </summary>
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage));

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }
    }

    public class ImageSourceConverter : TypeConverter
    {
        private const string ResourceScheme = "resource://";

        public override object ConvertFromInvariantString(string value)
        {
            if (value != null && value.StartsWith(ResourceScheme, StringComparison.OrdinalIgnoreCase))
            {
                var name = value.Substring(ResourceScheme.Length);
                var assembly = AppDomain.CurrentDomain.GetAssemblies()
                    .FirstOrDefault(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(name));
                if (assembly != null)
                    return ImageSource.FromResource(name, assembly);
            }

            return new Xamarin.Forms.ImageSourceConverter().ConvertFromInvariantString(value);
        }
    }
}
