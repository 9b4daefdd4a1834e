/*
 * Holds one warning with its header fields and the list of its attached DocumentsModel entries.
 * Every setter ignores null and otherwise raises PropertyChanged under the property's exact name,
 * even when the value is unchanged. The dates are plain strings with no parsing.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace access.track.Models.Warnings
{
    public class WarningsNewModel : INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name. The strings below must match the properties'
        /// casing exactly, such as "IdWarnings" and "documents".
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
        /// Public backing fields. Writing them directly skips the null guard and any notification.
        /// </summary>
        public string _idWarnings;
        public string _title;
        public string _description;
        public string _publishDate;
        public string _entryDate;
        public string _createdAt;
        public string _updatedAt;
        public string _deletedAt;
        /// <summary>
        /// A plain List, not an observable one: adding or removing documents raises no event.
        /// </summary>
        public List<DocumentsModel> _documents;

        #endregion

        #region Public

        public string IdWarnings
        {
            get { return _idWarnings; }
            set
            {
                // Null is ignored, so the warning id keeps its previous value.
                if (value != null)
                {
                    _idWarnings = value;
                    RaisePropertyChanged("IdWarnings");
                }
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (value != null)
                {
                    _title = value;
                    RaisePropertyChanged("Title");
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

        /// <summary>
        /// Stored as received, so formatting the date is left to whatever displays it.
        /// </summary>
        public string PublishDate
        {
            get { return _publishDate; }
            set
            {
                if (value != null)
                {
                    _publishDate = value;
                    RaisePropertyChanged("PublishDate");
                }
            }
        }

        public string EntryDate
        {
            get { return _entryDate; }
            set
            {
                if (value != null)
                {
                    _entryDate = value;
                    RaisePropertyChanged("EntryDate");
                }
            }
        }

        public string CreatedAt
        {
            get { return _createdAt; }
            set
            {
                if (value != null)
                {
                    _createdAt = value;
                    RaisePropertyChanged("CreatedAt");
                }
            }
        }

        public string UpdatedAt
        {
            get { return _updatedAt; }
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
        /// A null assignment is ignored, so a deleted date cannot be cleared back to null through
        /// this setter.
        /// </summary>
        public string DeletedAt
        {
            get { return _deletedAt; }
            set
            {
                if (value != null)
                {
                    _deletedAt = value;
                    RaisePropertyChanged("DeletedAt");
                }
            }
        }

        public List<DocumentsModel> documents
        {
            get { return _documents; }
            set
            {
                // Only assigning a new non-null list raises "documents". Callers that change the
                // existing list in place must assign a list to trigger a refresh.
                if (value != null)
                {
                    _documents = value;
                    RaisePropertyChanged("documents");
                }
            }
        }
        #endregion
    }
}
