/*
 * Extends UserListDto, mapped through ABP's AutoMapFrom, with a combined display name and a
 * bindable photo.
 */
using Abp.AutoMapper;
using access.track.Authorization.Users.Dto;
using System.ComponentModel;
using Xamarin.Forms;

namespace access.track.Models.Users
{
    [AutoMapFrom(typeof(UserListDto))]
    public class UserListModel : UserListDto, INotifyPropertyChanged
    {
        private ImageSource _photo;

        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        public string FullName
        {
            // Computed on every read as Name, a space, then Surname; for example "A" and "B" give
            // "A B". Changing Name or Surname raises no change for FullName.
            get => Name + " " + Surname;
        }

        public ImageSource Photo
        {
            get => _photo;
            // Unlike most models here, this setter accepts null, so the photo can be cleared. Each
            // assignment raises "Photo".
            set
            {
                _photo = value;
                RaisePropertyChanged("Photo");
            }
        }
    }
}
