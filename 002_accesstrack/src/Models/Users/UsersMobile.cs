/*
 * Extends UsersDto, mapped through ABP's AutoMapFrom, with a change event and a FullName that
 * returns the name field.
 */
using Abp.AutoMapper;
using access.track.Dalbevia.Dtos;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace access.track.Models.Users
{
    [AutoMapFrom(typeof(UsersDto))]
    public class UsersMobile : UsersDto, INotifyPropertyChanged
    {
        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling member's name when no argument is given, so a
        /// property setter can call this with no argument.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        #endregion
        public string FullName
        {
            // Returns the inherited name as it is, with nothing added.
            get => name;
        }
    }
}
