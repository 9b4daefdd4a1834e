/*
 * Backs a XAML-compiled DataTemplate whose constructor loads its markup through
 * InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace access.track.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CalendarHeader : DataTemplate
	{
		public CalendarHeader()
		{
			InitializeComponent();
		}
	}
}
