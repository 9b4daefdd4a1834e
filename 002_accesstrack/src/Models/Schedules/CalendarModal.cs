/*
 * Holds a name and a description for binding in Xamarin.Forms views. Assigning either property a
 * non-null value raises PropertyChanged with that property's name.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace access.track.Models.Schedules
{
    public class CalendarModal : INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name. The strings passed in are exactly "Name" and
        /// "Description", so a binding refreshes only the matching target.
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
        /// Backing fields for the properties below. Writing them directly skips both the null guard
        /// and the change notification.
        /// </summary>
        public string _name;
        public string _description;

        #endregion

        #region Public

        public string Name
        {
            get { return _name; }
            set
            {
                // A null assignment is ignored: the old value stays and no change is raised, so
                // the setter can never clear the property back to null.
                if (value != null)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (value != null)
                {
                    _description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }
        #endregion
    }
}
