using access.track.Common;
using access.track.Models.Absences;
using MvvmHelpers;

namespace access.track.Views
{
    public partial class AbsencesAddFilesView : Rg.Plugins.Popup.Pages.PopupPage
    {
        public AbsencesAddFilesView(ProxyFileUploadControllerService pProxyFileUploadControllerService, ObservableRangeCollection<ReasonsListModel> pReasons, AbsencesListModel pSelectedAbsence = null)
        {
            InitializeComponent();
        }
    }
}
