/*
 * Hosts the yearly vacation summary page. The constructor builds the layout, binds the given view
 * model, and calls NavigationBarHelper.HideNavigation with a device-size status.
 */
using access.track.Enums;
using access.track.Utility;
using access.track.ViewModels;
using Xamarin.Forms;

namespace access.track.Views.Schedules.ModalWindow
{
    public partial class ShowCalendarResume : BasePage
    {
        public ShowCalendarResume(ShowCalendarResumeViewModel showCalendarResumeVM)
        {
            InitializeComponent();
            BindingContext = showCalendarResumeVM;
            // Phones pass PhoneSmall; every other device passes TabletXLarge.
            if (OrientationHelper.IsPhone) {
                NavigationBarHelper.HideNavigation(this, this.Navigation, ControlPrefix, MobileStatus.PhoneSmall);
            } else {
                NavigationBarHelper.HideNavigation(this, this.Navigation, ControlPrefix, MobileStatus.TabletXLarge);
            }
        }
    }
}
