/*
 * Models one movement row for a bound list: who made it, when, where and from which device, plus
 * display values such as image sources and a background colour. Each notifying property writes its
 * public backing field and raises PropertyChanged under a literal name that matches the property.
 * Reference-typed setters ignore null and keep their previous value, while the bool and DateTime
 * setters always store and notify. Writing a backing field directly, or setting Device, changes
 * the value without raising anything.
 */
using access.track.ViewModels.Base;
using System;
using access.track.ViewModels;
using MvvmHelpers;
using System.ComponentModel;
using Xamarin.Forms;
using Newtonsoft.Json;

namespace access.track.Models.Moviments
{
    public class MovimentsListModel : System.ComponentModel.INotifyPropertyChanged
    {
        // INOTIFY PROPERTIES

        public string _idMoviment;
        public string IdMoviment
        {
            get => _idMoviment;
            set
            {
                // A null here is dropped without notification, so once IdMoviment holds a value it
                // cannot be reset to null through the setter.
                if (value != null)
                {
                    _idMoviment = value;
                    // The literal must stay equal to the property name; renaming one without the
                    // other leaves bindings stale.
                    RaisePropertyChanged("IdMoviment");
                }
            }
        }


        public string _fullName;
        public string FullName
        {
            get => _fullName;
            set
            {
                if (value != null)
                {
                    _fullName = value;
                    RaisePropertyChanged("FullName");
                }
            }
        }

        public string _justification;
        public string Justification
        {
            get => _justification;
            set
            {
                if (value != null)
                {
                    _justification = value;
                    RaisePropertyChanged("Justification");
                }
            }
        }

        public string _shiftName;
        public string ShiftName
        {
            get => _shiftName;
            set
            {
                if (value != null)
                {
                    _shiftName = value;
                    RaisePropertyChanged("ShiftName");
                }
            }
        }


        public string _number;
        public string Number
        {
            get => _number;
            set
            {
                if (value != null)
                {
                    _number = value;
                    RaisePropertyChanged("Number");
                }
            }
        }

        public string _department;
        public string Department
        {
            get => _department;
            set
            {
                if (value != null)
                {
                    _department = value;
                    RaisePropertyChanged("Department");
                }
            }
        }

        public string _oid;
        public string Oid
        {
            get => _oid;
            set
            {
                if (value != null)
                {
                    _oid = value;
                    RaisePropertyChanged("Oid");
                }
            }
        }

        public string _movimentType;
        public string MovimentType
        {
            get => _movimentType;
            set
            {
                if (value != null)
                {
                    _movimentType = value;
                    RaisePropertyChanged("MovimentType");
                }
            }
        }

        /// <summary>
        /// Latitude and Longitude are strings, unlike the float coordinates in LastMovimentsModel,
        /// so no numeric conversion or range check happens here.
        /// </summary>
        public string _latitude;
        public string Latitude
        {
            get => _latitude;
            set
            {
                if (value != null)
                {
                    _latitude = value;
                    RaisePropertyChanged("Latitude");
                }
            }
        }

        /// <summary>
        /// MovTypeImgSrc and MapImgSrc are plain strings, unlike PhotoImage and PhotoUri further
        /// down, which hold ImageSource and Uri objects.
        /// </summary>
        public string _movTypeImgSrc;
        public string MovTypeImgSrc
        {
            get => _movTypeImgSrc;
            set
            {
                if (value != null)
                {
                    _movTypeImgSrc = value;
                    RaisePropertyChanged("MovTypeImgSrc");                  
                }
            }
        }

        public string _mapImgSrc;
        public string MapImgSrc
        {
            get => _mapImgSrc;
            set
            {
                if (value != null)
                {
                    _mapImgSrc = value;
                    RaisePropertyChanged("MapImgSrc");
                }
            }
        }

        public string _longitude;
        public string Longitude
        {
            get => _longitude;
            set
            {
                if (value != null)
                {
                    _longitude = value;
                    RaisePropertyChanged("Longitude");
                }
            }
        }

        public bool _showTaskCodeOnLine;
        public bool ShowTaskCodeOnLine
        {
            get => _showTaskCodeOnLine;
            set
            {
                // Bool setters have no null check, so they store and notify on every assignment,
                // including repeats of the same value.
                _showTaskCodeOnLine = value;

                RaisePropertyChanged("ShowTaskCodeOnLine");
            }
        }

        /// <summary>
        /// IdEmployee sits alongside IdMoviment; the two are set separately and nothing here links
        /// them.
        /// </summary>
        public string _idEmployee;
        public string IdEmployee
        {
            get => _idEmployee;
            set
            {
                if (value != null)
                {
                    _idEmployee = value;
                    RaisePropertyChanged("IdEmployee");
                }
            }
        }

        public string _mtName;
        public string MtName
        {
            get => _mtName;
            set
            {
                if (value != null)
                {
                    _mtName = value;
                    RaisePropertyChanged("MtName");
                }
            }
        }

        /// <summary>
        /// BgColour holds a colour as text; the setter neither parses nor validates it.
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

		/// <summary>
		/// IsSelected is plain state with no link to any other member, so selecting a row changes
		/// nothing else on it.
		/// </summary>
		public bool _isSelected;
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

		/// <summary>
		/// Date and Hour are strings, while FullDate is a DateTime; nothing here derives one from
		/// the other, so whoever fills the row sets each of them.
		/// </summary>
		public string _date;
        public string Date
        {
            get => _date;
            set
            {
                if (value != null)
                {

                    _date = value;
                    RaisePropertyChanged("Date");
                }
            }
        }

        public DateTime _fullDate;
        public DateTime FullDate
        {
            get => _fullDate;
            set
            {
                // DateTime is a value type, so this setter never receives null and always raises
                // FullDate.
                _fullDate = value;

                RaisePropertyChanged("FullDate");
            }
        }

        public string _deviceName;
        public string DeviceName
        {
            get => _deviceName;
            set
            {
                if (value != null)
                {
                    _deviceName = value;
                    RaisePropertyChanged("DeviceName");
                }
            }
        }

        public string _workCode;
        public string WorkCode
        {
            get => _workCode;
            set
            {
                if (value != null)
                {

                    _workCode = value;
                    RaisePropertyChanged("WorkCode");
                }
            }
        }


        /// <summary>
        /// AddByUser, like Number, Department and Oid, follows the null-ignoring pattern; an empty
        /// string passes the check and does notify.
        /// </summary>
        public string _addByUser;
        public string AddByUser
        {
            get => _addByUser;
            set
            {
                if (value != null)
                {
                    _addByUser = value;
                    RaisePropertyChanged("AddByUser");
                }
            }
        }

        /// <summary>
        /// Hour is kept apart from FullDate, so a view showing both can disagree if only one of
        /// them is updated.
        /// </summary>
        public string _hour;
        public string Hour
        {
            get => _hour;
            set
            {
                if (value != null)
                {
                    _hour = value;
                    RaisePropertyChanged("Hour");
                }
            }
        }

        public string _photoName;
        public string PhotoName
        {
            get => _photoName;
            set
            {
                if (value != null)
                {
                    _photoName = value;
                    RaisePropertyChanged("PhotoName");
                }
            }
        }

        /// <summary>
        /// NumberIcon is independent of Number, and setting Number does not refresh it.
        /// </summary>
        public string _numberIcon;
        public string NumberIcon
        {
            get => _numberIcon;
            set
            {
                if (value != null)
                {
                    _numberIcon = value;
                    RaisePropertyChanged("NumberIcon");
                }
            }
        }


        /// <summary>
        /// FromLetter ignores null like the other strings, so an empty string is the only way to
        /// blank it through the setter.
        /// </summary>
        public string _fromLetter;
        public string FromLetter
        {
            get => _fromLetter;
            set
            {
                if (value != null)
                {

                    _fromLetter = value;
                    RaisePropertyChanged("FromLetter");
                }
            }
        }

        /// <summary>
        /// _photoImage and _photoUri are private, so PhotoImage and PhotoUri change only through
        /// their null-ignoring setters and cannot be returned to null once set.
        /// </summary>
        private ImageSource _photoImage;
        public ImageSource PhotoImage
        {
            get => _photoImage;
            set
            {
                if (value != null)
                {
                    _photoImage = value;
                    RaisePropertyChanged("PhotoImage");
                }
            }
        }

        private Uri _photoUri;
        public Uri PhotoUri
        {
            get => _photoUri;
            set
            {
                if (value != null)
                {    
                    _photoUri = value;
                    RaisePropertyChanged("PhotoUri");
                }
            }
        }

        /// <summary>
        /// IsMobile and IsTerminal are separate flags, and nothing here stops both from being true
        /// at once.
        /// </summary>
        public bool _isMobile;
        public bool IsMobile
        {
            get => _isMobile;
            set
            {
                _isMobile = value;
                RaisePropertyChanged("IsMobile");
            }
        }

        public bool _isTerminal;
        public bool IsTerminal
        {
            get => _isTerminal;
            set
            {
                _isTerminal = value;
                RaisePropertyChanged("IsTerminal");
            }
        }

        /// <summary>
        /// Device has no backing field, no notification and an internal setter, so only this
        /// assembly can assign it and bound views are not told of the change.
        /// </summary>
        public string Device
        {
            get;
            internal set;
        }


        /// <summary>
        /// Handlers attached here receive the literal names passed by each setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by every notifying setter above; with no subscriber the ?. call does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this,
                new PropertyChangedEventArgs(name));
        }
    }
}
