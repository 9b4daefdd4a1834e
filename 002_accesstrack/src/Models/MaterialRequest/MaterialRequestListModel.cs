/*
 * Models one material request row for binding: each property writes a private backing field and
 * raises PropertyChanged through OnPropertyChanged. String setters replace null with a default, so
 * once set a string property never reads back as null. The defaults are "0" for status, the
 * current local time for createdAt and "defaultMen.gif" for photoName. NumberValue, SizeValue and
 * QuantityValue are parsed on every read from number, size and quantity, whose setters also raise
 * the derived name so bound views refresh both.
 */
using System;
using Xamarin.Forms;
using access.track.ViewModels.Base;

namespace access.track.Models.MaterialRequest
{
    public class MaterialRequestListModel : System.ComponentModel.INotifyPropertyChanged
    {
        // Private backing fields
        private string _idMaterialRequest;
        private string _name;
        private string _number;
        private string _idEmployees;
        private string _idMaterialRequestOptions;
        private string _size;
        private string _quantity;
        private string _description;
        private string _status;
        private string _createdAt;
        private Color _bgColour;
        private ImageSource _imgSrc;
        private Uri _photoUri;
        private bool _isSelected;
        private string _photoName;
        private string _department;

        // Public properties with PropertyChanged
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a subclass can add work on every change; every setter calls it, even when the
        /// new value equals the old one.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public string idMaterialRequest
        {
            get => _idMaterialRequest;
            set
            {
                // Before any setter runs the backing strings are null, so the null-to-empty rule
                // applies only after the first assignment.
                _idMaterialRequest = value ?? "";
                OnPropertyChanged(nameof(idMaterialRequest));
            }
        }

        public string name
        {
            get => _name;
            set
            {
                _name = value ?? "";
                OnPropertyChanged(nameof(name));
            }
        }

        public string department
        {
            get => _department;
            set
            {
                _department = value ?? "";
                OnPropertyChanged(nameof(department));
            }
        }

        public string number
        {
            get => _number;
            set
            {
                _number = value ?? "";
                OnPropertyChanged(nameof(number));
                // NumberValue has no field of its own, so this second notification is what tells a
                // view that it changed too.
                OnPropertyChanged(nameof(NumberValue));
            }
        }

        public double NumberValue
        {
            get
            {
                // TryParse uses the current culture and yields 0 on failure: "12" gives 12, while
                // "", "abc" or a never-set null field give 0.
                return double.TryParse(_number, out var result) ? result : 0;
            }
        }

        public string idEmployees
        {
            get => _idEmployees;
            set
            {
                _idEmployees = value ?? "";
                OnPropertyChanged(nameof(idEmployees));
            }
        }

        public string idMaterialRequestOptions
        {
            get => _idMaterialRequestOptions;
            set
            {
                _idMaterialRequestOptions = value ?? "";
                OnPropertyChanged(nameof(idMaterialRequestOptions));
            }
        }

        public string size
        {
            get => _size;
            set
            {
                _size = value ?? "";
                OnPropertyChanged(nameof(size));
                OnPropertyChanged(nameof(SizeValue));
            }
        }

        public double SizeValue
        {
            get
            {
                return double.TryParse(_size, out var result) ? result : 0;
            }
        }

        public string quantity
        {
            get => _quantity;
            set
            {
                _quantity = value ?? "";
                OnPropertyChanged(nameof(quantity));
                OnPropertyChanged(nameof(QuantityValue));
            }
        }

        public double QuantityValue
        {
            get
            {
                return double.TryParse(_quantity, out var result) ? result : 0;
            }
        }

        public string description
        {
            get => _description;
            set
            {
                _description = value ?? "";
                OnPropertyChanged(nameof(description));
            }
        }

        public string status
        {
            get => _status;
            set
            {
                // A null status becomes "0" rather than an empty string, unlike the other strings.
                _status = value ?? "0";
                OnPropertyChanged(nameof(status));
            }
        }

        public string createdAt
        {
            get => _createdAt;
            set
            {
                // A null createdAt is stamped with local DateTime.Now formatted as yyyy-MM-dd
                // HH:mm:ss on a 24-hour clock, taken at the moment the setter runs.
                _createdAt = value ?? System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                OnPropertyChanged(nameof(createdAt));
            }
        }

        public Color BgColour
        {
            get => _bgColour;
            set
            {
                // BgColour, ImgSrc and PhotoUri store whatever they are given, including null for
                // the reference types; only the string properties substitute defaults.
                _bgColour = value;
                OnPropertyChanged(nameof(BgColour));
            }
        }

        public ImageSource ImgSrc
        {
            get => _imgSrc;
            set
            {
                _imgSrc = value;
                OnPropertyChanged(nameof(ImgSrc));
            }
        }

        public Uri PhotoUri
        {
            get => _photoUri;
            set
            {
                _photoUri = value;
                OnPropertyChanged(nameof(PhotoUri));
            }
        }

        public bool isSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(isSelected));
            }
        }

        public string photoName
        {
            get => _photoName;
            set
            {
                // A null photoName falls back to the file name "defaultMen.gif".
                _photoName = value ?? "defaultMen.gif";
                OnPropertyChanged(nameof(photoName));
            }
        }
    }
}
