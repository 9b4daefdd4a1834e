/*
 * Models one material request message for binding, each property pairing a backing field with a
 * setter that raises PropertyChanged under a hard-coded name. String and ImageSource setters
 * ignore null, so assigning null leaves the previous value and raises nothing. isSelected and
 * inserted always store and notify. Most backing fields are public, and writing them directly
 * changes the value without any notification.
 */
using Xamarin.Forms;
using System.ComponentModel;
using MvvmHelpers;

namespace access.track.Models.MaterialRequest
{
    public class MaterialRequestMessageListModel : System.ComponentModel.INotifyPropertyChanged
    {
        // PROPERTIES 

        public string _idMaterialRequestMessages;
        public string idMaterialRequestMessages
        {
            get => _idMaterialRequestMessages;
            set
            {
                // A null assignment is dropped silently, so the property cannot be cleared back to
                // null through its setter; an empty string is accepted and does notify.
                if (value != null)
                {
                    _idMaterialRequestMessages = value;
                    // The event name is a literal and must match the property name exactly, or
                    // bindings to it will not refresh.
                    RaisePropertyChanged("idMaterialRequestMessages");
                }
            }
        }

        public string _name;
        public string name
        {
            get => _name;
            set
            {
                if (value != null)
                {
                    _name = value;
                    RaisePropertyChanged("name");
                }
            }
        }

        public string _number;
        public string number
        {
            get => _number;
            set
            {
                if (value != null)
                {
                    _number = value;
                    RaisePropertyChanged("number");
                }
            }
        }

        public string _idEmployees;
        public string idEmployees
        {
            get => _idEmployees;
            set
            {
                if (value != null)
                {
                    _idEmployees = value;
                    RaisePropertyChanged("idEmployees");
                }
            }
        }

        public string _message;
        public string message
        {
            get => _message;
            set
            {
                if (value != null)
                {
                    _message = value;
                    RaisePropertyChanged("message");
                }
            }
        }

        public string _createdAt;
        public string createdAt
        {
            get => _createdAt;
            set
            {
                if (value != null)
                {
                    _createdAt = value;
                    RaisePropertyChanged("createdAt");
                }

            }
        }
        /// <summary>
        /// BgColour holds text rather than a Color value, and the setter passes it through as
        /// given.
        /// </summary>
        public string _bgColour;
        public string BgColour
        {
            get => _bgColour;
            set
            {
                if (value != null)
                {
                    _bgColour = value;
                    RaisePropertyChanged("BgColour");
                }
            }
        }

        public ImageSource _imgSrc;
        public ImageSource ImgSrc
        {
            get => _imgSrc;
            set
            {
                if (value != null)
                {
                    _imgSrc = value;
                    RaisePropertyChanged("ImgSrc");
                }
            }
        }

        public string _photoName;
        public string photoName
        {
            get => _photoName;
            set
            {
                if (value != null)
                {
                    _photoName = value;
                    RaisePropertyChanged("photoName");
                }
            }
        }

        /// <summary>
        /// _photo is the one private backing field, so photo can only change through its
        /// null-ignoring setter.
        /// </summary>
        private ImageSource _photo;
        public ImageSource photo
        {
            get => _photo;
            set
            {
                if (value != null)
                {
                    _photo = value;
                    RaisePropertyChanged("photo");
                }
            }
        }

        public bool _isSelected;
        public bool isSelected
        {
            get => _isSelected;
            set
            {
                // Bool setters have no null check and raise PropertyChanged on every assignment,
                // even when the value is unchanged.
                _isSelected = value;
                RaisePropertyChanged("isSelected");
            }
        }
        
        public bool _inserted;
        public bool inserted
        {
            get => _inserted;
            set
            {
                _inserted = value;
                RaisePropertyChanged("inserted");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The ?. call does nothing when no handler is attached, so setters run without error
        /// before any view subscribes.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this,
                new PropertyChangedEventArgs(name));
        }
    }
}
