/*
 * Holds one bindable row linking a function to a user: the function's id, name and description,
 * plus the id of the user-function link. Each setter ignores null and otherwise raises
 * PropertyChanged under the property's own name.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace access.track.Models.Users
{
    public class UserFunctionsListModel : INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The names passed in are the exact, case-sensitive property names, such as "idFunctions"
        /// and "idUsersFunctions". Bindings match on these strings.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion

        #region private

        /// <summary>
        /// Public backing fields. Writing them directly skips the null guard and raises no change
        /// notification.
        /// </summary>
        public string _idFunctions;
        public string _name;
        public string _description;
        /// <summary>
        /// Kept apart from _idFunctions. One identifies the function, the other the user-function
        /// link, and no setter updates one from the other.
        /// </summary>
        public string _idUsersFunctions;

        #endregion

        #region Public

        public string idFunctions
        {
            get { return _idFunctions; }
            set
            {
                // A null assignment is ignored, so none of the identifiers can be cleared through
                // its property once set.
                if (value != null)
                {
                    _idFunctions = value;
                    RaisePropertyChanged("idFunctions");
                }
            }
        }

        public string name
        {
            get { return _name; }
            set
            {
                if (value != null)
                {
                    _name = value;
                    RaisePropertyChanged("name");
                }
            }
        }

        public string description
        {
            get { return _description; }
            set
            {
                if (value != null)
                {
                    _description = value;
                    RaisePropertyChanged("description");
                }
            }
        }

        public string idUsersFunctions
        {
            get { return _idUsersFunctions; }
            set
            {
                if (value != null)
                {
                    _idUsersFunctions = value;
                    RaisePropertyChanged("idUsersFunctions");
                }
            }
        }
        #endregion
    }
}
