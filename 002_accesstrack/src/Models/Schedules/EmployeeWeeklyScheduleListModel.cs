/*
 * Holds one bindable row of an employee's weekly schedule: identity, department, observations,
 * seven gridColumnEmployeeWeek strings, a photo name and image, a Hashtable of week data, a
 * background colour, an image source and a selection flag. Every setter raises PropertyChanged
 * under its own property name, even when the new value equals the old one. The setters fall into
 * two groups. Most ignore null and keep the previous value. The seven column properties, photoName
 * and isSelected accept any value, so they can be cleared to null.
 */
using System.Collections;
using System.ComponentModel;
using Xamarin.Forms;

namespace access.track.Models.Schedules
{
    public class EmployeeWeeklyScheduleListModel : INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Property names are passed as literal, case-sensitive strings such as "idEmployee" and
        /// "BgColour". If a property is renamed, its string must change to match, or bindings to it
        /// stop refreshing.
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
        /// These backing fields are public, apart from _photo. Code that writes them directly
        /// bypasses the null guards and raises no PropertyChanged, so views bound to the property
        /// keep showing the old value.
        /// </summary>
        public string _idEmployee;
        public string _number;
        public string _name;
        public string _department;
        public string _observations;
        public string _gridColumnEmployeeWeekSeg;
        public string _gridColumnEmployeeWeekTer;
        public string _gridColumnEmployeeWeekQua;
        public string _gridColumnEmployeeWeekQui;
        public string _gridColumnEmployeeWeekSex;
        public string _gridColumnEmployeeWeekSab;
        public string _gridColumnEmployeeWeekDom;
        public string _photoName;
        /// <summary>
        /// Unlike the other fields, this one is private, so the only way to reach it is through the
        /// photo property.
        /// </summary>
        private ImageSource _photo;
        /// <summary>
        /// An untyped table of keys and values. Adding or changing entries in the existing table
        /// raises nothing; only assigning a new non-null table through weekInfo notifies bindings.
        /// </summary>
        public Hashtable _weekInfo;
        public string _bgColour;
        public ImageSource _imgSrc;
        /// <summary>
        /// Starts as false, so a new row is unselected until isSelected is assigned.
        /// </summary>
        public bool _isSelected;


        #endregion

        #region Public

        public string idEmployee
        {
            get { return _idEmployee; }
            set
            {
                // A null identifier is ignored, which keeps whatever id the row already had.
                if (value != null)
                {
                    _idEmployee = value;
                    RaisePropertyChanged("idEmployee");
                }
            }
        }

        public string number
        {
            get { return _number; }
            set
            {
                if (value != null)
                {
                    _number = value;
                    RaisePropertyChanged("number");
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

        public string department
        {
            get { return _department; }
            set
            {
                if (value != null)
                {
                    _department = value;
                    RaisePropertyChanged("department");
                }
            }
        }

        public string observations
        {
            get { return _observations; }
            set
            {
                if (value != null)
                {
                    _observations = value;
                    RaisePropertyChanged("observations");
                }
            }
        }

        /// <summary>
        /// The seven column setters have no null guard. Assigning null empties that column and
        /// still raises a change, so bound cells clear.
        /// </summary>
        public string gridColumnEmployeeWeekSeg
        {
            get { return _gridColumnEmployeeWeekSeg; }
            set
            {
                _gridColumnEmployeeWeekSeg = value;
                RaisePropertyChanged("gridColumnEmployeeWeekSeg");
            }
        }

        public string gridColumnEmployeeWeekTer
        {
            get { return _gridColumnEmployeeWeekTer; }
            set
            {
                _gridColumnEmployeeWeekTer = value;
                RaisePropertyChanged("gridColumnEmployeeWeekTer");
            }
        }

        public string gridColumnEmployeeWeekQua
        {
            get { return _gridColumnEmployeeWeekQua; }
            set
            {
                _gridColumnEmployeeWeekQua = value;
                RaisePropertyChanged("gridColumnEmployeeWeekQua");
            }
        }

        public string gridColumnEmployeeWeekQui
        {
            get { return _gridColumnEmployeeWeekQui; }
            set
            {
                _gridColumnEmployeeWeekQui = value;
                RaisePropertyChanged("gridColumnEmployeeWeekQui");
            }
        }

        public string gridColumnEmployeeWeekSex
        {
            get { return _gridColumnEmployeeWeekSex; }
            set
            {
                _gridColumnEmployeeWeekSex = value;
                RaisePropertyChanged("gridColumnEmployeeWeekSex");
            }
        }

        public string gridColumnEmployeeWeekSab
        {
            get { return _gridColumnEmployeeWeekSab; }
            set
            {
                _gridColumnEmployeeWeekSab = value;
                RaisePropertyChanged("gridColumnEmployeeWeekSab");
            }
        }

        public string gridColumnEmployeeWeekDom
        {
            get { return _gridColumnEmployeeWeekDom; }
            set
            {
                _gridColumnEmployeeWeekDom = value;
                RaisePropertyChanged("gridColumnEmployeeWeekDom");
            }
        }

        /// <summary>
        /// Accepts null, unlike photo. Setting one of photoName and photo never updates the other,
        /// so callers must keep the pair consistent themselves.
        /// </summary>
        public string photoName
        {
            get { return _photoName; }
            set
            {
                _photoName = value;
                RaisePropertyChanged("photoName");
            }
        }

        /// <summary>
        /// Null is ignored here, so once a photo has been set it can only be replaced by another
        /// image, never cleared.
        /// </summary>
        public ImageSource photo
        {
            get { return _photo; }
            set
            {
                if (value != null)
                {
                    _photo = value;
                    RaisePropertyChanged("photo");
                }
            }
        }

        /// <summary>
        /// Only a new non-null Hashtable replaces the stored one and raises "weekInfo".
        /// </summary>
        public Hashtable weekInfo
        {
            get { return _weekInfo; }
            set
            {
                if (value != null)
                {
                    _weekInfo = value;
                    RaisePropertyChanged("weekInfo");
                }
            }
        }

        /// <summary>
        /// The colour is stored as a plain string with no parsing or validation. A null assignment
        /// keeps the previous colour.
        /// </summary>
        public string BgColour
        {
            get { return _bgColour; }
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
        /// A separate image from photo. Each has its own notification, and null is ignored for
        /// both.
        /// </summary>
        public ImageSource ImgSrc
        {
            get { return _imgSrc; }
            set
            {
                if (value != null)
                {
                    _imgSrc = value;
                    RaisePropertyChanged("ImgSrc");
                }
            }
        }

        /// <summary>
        /// Raises a change on every assignment, including setting the same value again, so toggling
        /// selection in a list always notifies.
        /// </summary>
        public bool isSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                _isSelected = value;
                RaisePropertyChanged("isSelected");
            }
        }
        #endregion
    }
}
