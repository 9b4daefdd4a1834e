/*
 * Holds one snapshot of attendance statistics for binding: a date, an identifier and a set of
 * figures. The figures are strings, so they are shown as given and any arithmetic has to parse
 * them first. Date and IdStatistics are value types whose setters always store and notify. Every
 * string setter ignores null and keeps its previous value, and EmployeesOthers has an internal
 * setter with no notification.
 */
using System;

namespace access.track.Models.Moviments
{
    public class StatisticsModel : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The backing fields are public, so code that writes _date or the other fields directly
        /// bypasses RaisePropertyChanged.
        /// </summary>
        public DateTime _date;
        public DateTime Date
        {
            get => _date;
            set
            {
                // There is no equality check, so assigning the same date still raises Date.
                _date = value;
                RaisePropertyChanged("Date");
            }
        }

        public Guid _idStatistics;
        public Guid IdStatistics
        {
            get => _idStatistics;
            set
            {
                // A Guid cannot be null; a new instance starts at Guid.Empty until assigned.
                _idStatistics = value;
                RaisePropertyChanged("IdStatistics");
            }
        }

        public string _employeesIn;
        public string EmployeesIn
        {
            get => _employeesIn;
            set
            {
                // A null value is ignored rather than cleared; to blank a figure, assign an empty
                // string, which passes the check and notifies.
                if (value != null)
                {
                    _employeesIn = value;
                    // Each literal name must match its property exactly, or a bound label will not
                    // refresh.
                    RaisePropertyChanged("EmployeesIn");
                }
            }
        }

        public string _employeesOut;
        public string EmployeesOut
        {
            get => _employeesOut;
            set
            {
                if (value != null)
                {
                    _employeesOut = value;
                    RaisePropertyChanged("EmployeesOut");
                }
            }
        }

        /// <summary>
        /// EmployeesMovimentsIn and EmployeesMovimentsOut sit beside EmployeesIn and EmployeesOut
        /// as separate strings, and nothing here derives one pair from the other.
        /// </summary>
        public string _employeesMovimentsIn;
        public string EmployeesMovimentsIn
        {
            get => _employeesMovimentsIn;
            set
            {
                if (value != null)
                {
                    _employeesMovimentsIn = value;
                    RaisePropertyChanged("EmployeesMovimentsIn");
                }
            }
        }

        public string _employeesMovimentsOut;
        public string EmployeesMovimentsOut
        {
            get => _employeesMovimentsOut;
            set
            {
                if (value != null)
                {
                    _employeesMovimentsOut = value;
                    RaisePropertyChanged("EmployeesMovimentsOut");
                }
            }
        }

        /// <summary>
        /// EmployeesLate and EmployeesLateOut follow the same null-ignoring rule as the other
        /// figures.
        /// </summary>
        public string _employeesLate;
        public string EmployeesLate
        {
            get => _employeesLate;
            set
            {
                if (value != null)
                {
                    _employeesLate = value;
                    RaisePropertyChanged("EmployeesLate");
                }
            }
        }

        public string _employeesLateOut;
        public string EmployeesLateOut
        {
            get => _employeesLateOut;
            set
            {
                if (value != null)
                {
                    _employeesLateOut = value;
                    RaisePropertyChanged("EmployeesLateOut");
                }
            }
        }

        public string _employeesOnBreak;
        public string EmployeesOnBreak
        {
            get => _employeesOnBreak;
            set
            {
                if (value != null)
                {
                    _employeesOnBreak = value;
                    RaisePropertyChanged("EmployeesOnBreak");
                }
            }
        }

        public string _employeesFault;
        public string EmployeesFault
        {
            get => _employeesFault;
            set
            {
                if (value != null)
                {
                    _employeesFault = value;
                    RaisePropertyChanged("EmployeesFault");
                }
            }
        }

        public string _employeesVacation;
        public string EmployeesVacation
        {
            get => _employeesVacation;
            set
            {
                if (value != null)
                {
                    _employeesVacation = value;
                    RaisePropertyChanged("EmployeesVacation");
                }
            }
        }

        public string _employeesAbsences;
        public string EmployeesAbsences
        {
            get => _employeesAbsences;
            set
            {
                if (value != null)
                {
                    _employeesAbsences = value;
                    RaisePropertyChanged("EmployeesAbsences");
                }
            }
        }

        public string _employeesExtraHours;
        public string EmployeesExtraHours
        {
            get => _employeesExtraHours;
            set
            {
                if (value != null)
                {
                    _employeesExtraHours = value;
                    RaisePropertyChanged("EmployeesExtraHours");
                }
            }
        }

        /// <summary>
        /// ConnectedDevices is a single string like the employee figures, not a collection.
        /// </summary>
        public string _connectedDevices;
        public string ConnectedDevices
        {
            get => _connectedDevices;
            set
            {
                if (value != null)
                {
                    _connectedDevices = value;
                    RaisePropertyChanged("ConnectedDevices");
                }
            }
        }

        /// <summary>
        /// EmployeesOthers has no backing field and no notification, and only code in this assembly
        /// can set it.
        /// </summary>
        public string EmployeesOthers
        {
            get;
            internal set;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscriber, the ?. call turns every setter into a plain store.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this,
                new System.ComponentModel.PropertyChangedEventArgs(name));
        }
    }
}
