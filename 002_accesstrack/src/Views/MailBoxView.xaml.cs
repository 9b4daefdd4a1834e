/*
 * A popup that binds to its own MailBox collection and reloads it every time it appears. The
 * signed-in user's employee id and client are sent to the absences service, and each row of the
 * returned table becomes a mailbox model; the read flag is converted to a boolean. Close pops the
 * popup.
 */
using System;
using System.Data;
using access.track.ApiClient;
using access.track.Core.Dependency;
using access.track.Core.Threading;
using access.track.Dalbevia;
using access.track.Models.Common;
using MvvmHelpers;
using Rg.Plugins.Popup.Services;

namespace access.track.Views
{
    /// <summary>
    /// The signed-in user's messages (all of them, newest first), from the server's mailbox.
    /// </summary>
    public partial class MailBoxView : Rg.Plugins.Popup.Pages.PopupPage
    {
        public ObservableRangeCollection<MailBoxListModel> MailBox { get; } = new ObservableRangeCollection<MailBoxListModel>();

        public MailBoxView()
        {
            InitializeComponent();
            // Binds the XAML to this page so it can reach MailBox.
            BindingContext = this;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await WebRequestExecuter.Execute(async () =>
            {
                // Reads the signed-in user each time, so a login result must exist before this
                // popup opens.
                var user = DependencyResolver.Resolve<IAccessTokenManager>().ResultLogin.UserDto;
                DataTable result = await DependencyResolver.Resolve<IAbsencesAppService>().GetMailBox(user.IdEmployees.ToString(), true, 0, user.Client);

                // Clears first, so appearing again refreshes the list rather than doubling it.
                MailBox.Clear();
                foreach (DataRow row in result.Rows)
                {
                    MailBox.Add(new MailBoxListModel
                    {
                        typeMailBox = row["typeMailBox"].ToString(),
                        Message = row["message"].ToString(),
                        OccurrenceDate = row["occurrenceDate"].ToString(),
                        CreatedAt = row["createdAt"].ToString(),
                        Readed = Convert.ToBoolean(row["readed"])
                    });
                }
            });
        }

        private async void CloseButton_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }
    }
}
