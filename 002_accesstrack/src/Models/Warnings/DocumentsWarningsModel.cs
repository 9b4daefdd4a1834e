/*
 * Holds the name and id of a document listed under a warning, with no content bytes. It is the
 * element type of GroupedWarningsModel. Null assignments are ignored; any other assignment raises
 * PropertyChanged under the property's name.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace access.track.Models.Warnings
{
    public class DocumentsWarningsModel : INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name; the calls below pass "documentName" and
        /// "idWarningsDocuments".
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        #endregion

        #region private

        public string _documentName;
        public string _idWarningsDocuments;

        #endregion

        #region Public

        public string documentName
        {
            get { return _documentName; }
            set
            {
                // A null name is ignored, and the existing name stays visible in bound views.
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
        #endregion
    }
}
