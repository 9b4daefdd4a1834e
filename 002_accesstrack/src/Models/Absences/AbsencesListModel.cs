/*
 * Holds one absence row as bindable data. Every property setter writes its backing field through
 * Set, which then raises PropertyChanged with that property's own name, so a bound view redraws
 * only what changed. Set does not compare old and new values, so assigning an equal value still
 * notifies.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace access.track.Models.Absences
{
    /// <summary>
    /// An absence row of the absences list; selecting it changes its colour and icon, so every property raises
    /// PropertyChanged.
    /// </summary>
    public class AbsencesListModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills propertyName with the calling property's name. For example,
        /// setting BgColour raises PropertyChanged with "BgColour" without the name being written
        /// anywhere.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // The field is written before listeners run, so a handler that reads the property sees
            // the new value.
            field = value;
            // The null-conditional call skips raising when no handler is attached, such as before
            // the row is bound to a view.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The backing fields, one per property. Dates, day counts, hours and minutes are kept as
        /// text, not parsed.
        /// </summary>
        private string _idAbsences;
        private string _idEmployee;
        private string _startDateToShow;
        private string _startDate;
        private string _endDate;
        private string _numberDays;
        private string _nameReason;
        private string _nameEmployee;
        private string _idReasons;
        private string _comments;
        private string _justify;
        private string _department;
        private string _hours;
        private string _minutes;
        /// <summary>
        /// BgColour and ImgSrc hold the row's colour and icon as plain strings.
        /// </summary>
        private string _BgColour;
        private string _ImgSrc;
        private string _photoName;
        private string _number;
        private bool _approved;
        private bool _isSelected;
        private Uri _PhotoUri;

        /// <summary>
        /// Each setter passes its own backing field by ref to Set, so adding a property only needs
        /// a field and a line like these.
        /// </summary>
        public string idAbsences { get => _idAbsences; set => Set(ref _idAbsences, value); }
        public string idEmployee { get => _idEmployee; set => Set(ref _idEmployee, value); }
        public string startDateToShow { get => _startDateToShow; set => Set(ref _startDateToShow, value); }
        public string startDate { get => _startDate; set => Set(ref _startDate, value); }
        public string endDate { get => _endDate; set => Set(ref _endDate, value); }
        public string numberDays { get => _numberDays; set => Set(ref _numberDays, value); }
        public string nameReason { get => _nameReason; set => Set(ref _nameReason, value); }
        public string nameEmployee { get => _nameEmployee; set => Set(ref _nameEmployee, value); }
        public string idReasons { get => _idReasons; set => Set(ref _idReasons, value); }
        public string comments { get => _comments; set => Set(ref _comments, value); }
        public string justify { get => _justify; set => Set(ref _justify, value); }
        public string department { get => _department; set => Set(ref _department, value); }
        public string hours { get => _hours; set => Set(ref _hours, value); }
        public string minutes { get => _minutes; set => Set(ref _minutes, value); }
        public string BgColour { get => _BgColour; set => Set(ref _BgColour, value); }
        public string ImgSrc { get => _ImgSrc; set => Set(ref _ImgSrc, value); }
        public string photoName { get => _photoName; set => Set(ref _photoName, value); }
        public string number { get => _number; set => Set(ref _number, value); }
        public bool approved { get => _approved; set => Set(ref _approved, value); }
        /// <summary>
        /// Setting isSelected notifies only isSelected. BgColour and ImgSrc change only when they
        /// are assigned themselves.
        /// </summary>
        public bool isSelected { get => _isSelected; set => Set(ref _isSelected, value); }
        public Uri PhotoUri { get => _PhotoUri; set => Set(ref _PhotoUri, value); }
    }
}
