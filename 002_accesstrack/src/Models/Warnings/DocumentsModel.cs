/*
 * Holds one document attached to a warning: the warning's id, the document's name and id, and the
 * document's raw bytes. Each setter ignores null and otherwise raises PropertyChanged under the
 * property's exact name. These models appear as the documents list in WarningsNewModel.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace access.track.Models.Warnings
{
    public class DocumentsModel : INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name. The strings used below match their
        /// properties' casing, including the capital in "IdWarnings".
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
        /// Public backing fields. Direct writes bypass the null guards and the notifications.
        /// </summary>
        public string _idWarnings;
        public string _documentName;
        public string _idWarningsDocuments;
        /// <summary>
        /// Holds the document content as a byte array.
        /// </summary>
        public byte[] _documentBytes;

        #endregion

        #region Public

        public string IdWarnings
        {
            get { return _idWarnings; }
            set
            {
                // Null is ignored, so the link to the warning, once set, cannot be cleared through
                // the property.
                if (value != null)
                {
                    _idWarnings = value;
                    RaisePropertyChanged("IdWarnings");
                }
            }
        }

        public string documentName
        {
            get { return _documentName; }
            set
            {
                if (value != null)
                {
                    _documentName = value;
                    RaisePropertyChanged("documentName");
                }
            }
        }

        public string idWarningsDocuments
        {
            get { return _idWarningsDocuments; }
            set
            {
                if (value != null)
                {
                    _idWarningsDocuments = value;
                    RaisePropertyChanged("idWarningsDocuments");
                }
            }
        }

        public byte[] documentBytes
        {
            get { return _documentBytes; }
            set
            {
                // The setter stores the array reference itself. Later changes to its elements
                // raise nothing; only assigning a different non-null array notifies
                // "documentBytes".
                if (value != null)
                {
                    _documentBytes = value;
                    RaisePropertyChanged("documentBytes");
                }
            }
        }
        #endregion
    }
}
