/*
 * A Xamarin.Forms page whose layout comes from XAML markup, plus a helper that builds an item
 * template showing a bold name above a description.
 */
using Xamarin.Forms;
using Abp.Dependency;

namespace access.track.Views
{
    public partial class EmployeeWeeklyScheduleView : ContentPage, IXamarinView, ITransientDependency
    {
        public EmployeeWeeklyScheduleView()
        {
            // Loads the XAML-defined layout, so named elements declared in markup exist only after
            // this call.
            InitializeComponent();
        }

        private DataTemplate LoadDataTemplate()
        {
            // The factory runs once per templated item, so each item gets its own pair of labels
            // bound to its own Name and Description.
            return new DataTemplate(() =>
            {
                var nameLabel = new Label { FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), LineBreakMode = LineBreakMode.WordWrap, FontAttributes = FontAttributes.Bold };
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                var descriptionLabel = new Label { FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)), LineBreakMode = LineBreakMode.WordWrap };
                descriptionLabel.SetBinding(Label.TextProperty, new Binding("Description"));

                // Wrapping the stack in a ScrollView lets long word-wrapped text scroll; the
                // padding indents only the left edge by 5.
                return new ScrollView()
                {
                    Content = new StackLayout
                    {
                        Children =
                            {
                                nameLabel,
                                descriptionLabel
                            },
                        Padding = new Thickness(5, 0, 0, 0),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Orientation = StackOrientation.Vertical
                    }
                };
            });
        }
	}
}
