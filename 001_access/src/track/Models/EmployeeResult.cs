using System;
using System.ComponentModel;

namespace track.Models
{
    /// <summary>
    /// An employee as the app lists and picks it; IsSelected is set by the app and raises PropertyChanged.
    /// </summary>
    public class EmployeeResult : INotifyPropertyChanged
    {
        private bool _isSelected;

        public Guid IdEmployees { get; set; }
        public string Name { get; set; }
        public int Number { get; set; }
        public string DepartmentName { get; set; }
        public string CompanyMobilePhone { get; set; }
        public string CompanyEmail { get; set; }
        public string Photo { get; set; }
        public Uri PhotoUri { get; set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; RaisePropertyChanged(nameof(IsSelected)); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string name) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); }
    }
}
