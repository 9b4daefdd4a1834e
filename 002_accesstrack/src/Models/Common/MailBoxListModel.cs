/*
 * Holds one mailbox entry for data binding. Four properties raise PropertyChanged when they are
 * set, so bound views refresh for those values only.
 */
using System.ComponentModel;

namespace access.track.Models.Common
{
    public class MailBoxListModel : INotifyPropertyChanged
    {
        /// <summary>
        /// This auto-property and the two below it never raise PropertyChanged, so bound views do
        /// not see later changes to them.
        /// </summary>
        public string idEmployees { get; set; }

        public string idEmployeesSuperior { get; set; }

        public string typeMailBox { get; set; }

        public string _occurrenceDate;
        public string OccurrenceDate {
            get => _occurrenceDate;
            set
            {
                // Assigning null is ignored: the field keeps its old value and no event fires, so
                // this setter cannot clear the value back to null. The Message and CreatedAt
                // setters behave the same way.
                if (value != null)
                {
                    _occurrenceDate = value;
                    RaisePropertyChanged("OccurrenceDate");
                }
            }
        }
        public string _message;
        public string Message
        {
            get => _message;
            set
            {
                if (value != null)
                {
                        _message = value;
                    RaisePropertyChanged("Message");
                }
            }
        }
        public string _createdAt;
        public string CreatedAt
        {
            get => _createdAt;
            set
            {
                if (value != null)
                {
                        _createdAt = value;
                    RaisePropertyChanged("CreatedAt");
                }
            }
        }

        public bool _readed;

        public bool Readed
        {
            get => _readed;
            set
            {
                    // Unlike the string setters, this one always stores the value and raises the
                    // event, even when the value has not changed.
                    _readed = value;
                    RaisePropertyChanged("Readed");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call skips raising the event when no handler is subscribed.
        /// </summary>
        protected void RaisePropertyChanged(string name) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); }

    }
}
