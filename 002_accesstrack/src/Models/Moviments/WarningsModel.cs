/*
 * Models one warning for binding: its title, description, publication and lifecycle dates as
 * strings, and a collection of WarningsNewModel documents. Every setter ignores null and keeps the
 * previous value; otherwise it stores the value and raises PropertyChanged under the property's
 * literal name.
 */
using access.track.ViewModels.Base;
using MvvmHelpers;
using System.ComponentModel;
using access.track.Models.Warnings;

namespace access.track.Models.Moviments
{
    public class WarningsModel : System.ComponentModel.INotifyPropertyChanged
    {
        // PROPERTIES 

        public string _idWarnings;
        public string IdWarnings
        {
            get => _idWarnings;
            set
            {
                if (value != null)
                {
                    _idWarnings = value;
                    RaisePropertyChanged("IdWarnings");
                }
            }
        }


        public string _title;
        public string Title
        {
            get => _title;
            set
            {
                if (value != null)
                {
                    _title = value;
                    RaisePropertyChanged("Title");
                }
            }
        }

        public string _description;
        public string Description
        {
            get => _description;
            set
            {
                if (value != null)
                {
                    _description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// PublishDate, EntryDate, CreatedAt, UpdatedAt and DeletedAt are strings, so ordering or
        /// comparing them depends on the text format the producer used.
        /// </summary>
        public string _publishDate;
        public string PublishDate
        {
            get => _publishDate;
            set
            {
                if (value != null)
                {
                    _publishDate = value;
                    RaisePropertyChanged("PublishDate");
                }
            }
        }

        public string _entryDate;
        public string EntryDate
        {
            get => _entryDate;
            set
            {
                if (value != null)
                {
                    _entryDate = value;
                    RaisePropertyChanged("EntryDate");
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

        public string _updatedAt;
        public string UpdatedAt
        {
            get => _updatedAt;
            set
            {
                if (value != null)
                {
                    _updatedAt = value;
                    RaisePropertyChanged("UpdatedAt");
                }
            }
        }

        /// <summary>
        /// Because null is ignored, DeletedAt cannot be set back to null once it holds a value; an
        /// empty string is the only way to blank it through the setter.
        /// </summary>
        public string _deletedAt;
        public string DeletedAt
        {
            get => _deletedAt;
            set
            {
                if (value != null)
                {
                    _deletedAt = value;
                    RaisePropertyChanged("DeletedAt");
                }
            }
        }

        /// <summary>
        /// The backing field is public and starts as null, so reading WarningDocumentsList before
        /// any assignment gives null.
        /// </summary>
        public ObservableRangeCollection<WarningsNewModel> _warningDocumentsList;
        public ObservableRangeCollection<WarningsNewModel> WarningDocumentsList
        {
            get => _warningDocumentsList;
            set
            {
                // Replacing the collection raises WarningDocumentsList, while adds and removes on
                // the existing instance are reported by the ObservableRangeCollection's own
                // collection-changed events; a null replacement is ignored.
                if (value != null)
                {
                    _warningDocumentsList = value;
                    RaisePropertyChanged("WarningDocumentsList");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each call creates new event args with the given name; with no handler attached, nothing
        /// happens.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this,
                new PropertyChangedEventArgs(name));
        }
    }
}
