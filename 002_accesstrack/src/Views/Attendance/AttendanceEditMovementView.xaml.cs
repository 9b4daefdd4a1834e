using System.Threading.Tasks;
using access.track.Models.Moviments;
using Rg.Plugins.Popup.Pages;

namespace access.track.Views.Attendance
{
    public partial class AttendanceEditMovementView : PopupPage
    {
        /// <summary>
        /// Completed when the popup leaves the screen, so a caller awaiting ResultFromPopUp goes on.
        /// </summary>
        public static TaskCompletionSource<bool> popupTask;

        public AttendanceEditMovementView(MovimentsListModel pMovement, bool pIsNew)
        {
            InitializeComponent();
            popupTask = new TaskCompletionSource<bool>();
        }

        public async Task<bool> ResultFromPopUp()
        {
            return await popupTask.Task;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            popupTask.TrySetResult(false);
        }
    }
}
