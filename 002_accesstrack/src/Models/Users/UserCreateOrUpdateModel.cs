using Abp.AutoMapper;
using access.track.Authorization.Users.Dto;
using access.track.Users.Dto;
using access.track.ViewModels.Users;
using System.ComponentModel;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace access.track.Models.Users
{
    [AutoMapFrom(typeof(CreateOrUpdateUserInput))]
    public class UserCreateOrUpdateModel : CreateOrUpdateUserInput, INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
