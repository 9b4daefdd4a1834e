/*
 * Wraps CreateOrUpdateUserInput for binding, and ABP's AutoMapFrom builds it from that input type.
 * The inherited input properties notify nothing unless RaisePropertyChanged is called with their
 * names.
 */
using Abp.AutoMapper;
using access.track.Authorization.Users.Dto;
using System.ComponentModel;

namespace access.track.Models.Users
{
    [AutoMapFrom(typeof(CreateOrUpdateUserInput))]
    public class UserCreateOrUpdateModel : CreateOrUpdateUserInput, INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name on behalf of the inherited properties.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
