using System;
using access.track.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace access.track.Extensions.MarkupExtensions
{
    /// <summary>
    /// {extensions:Translate Text=Key} in XAML: the localized text of the key (the key itself
    /// when there is none). The service provider is not used, so code may pass null.
    /// </summary>
    [ContentProperty(nameof(Text))]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            return L.Localize(Text);
        }
    }
}
