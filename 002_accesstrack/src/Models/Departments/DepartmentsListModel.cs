/*
 * Holds one department row: its id, a parent id, name, description and code. Its five string
 * properties are plain auto-properties, so bindings hear of changes only through
 * RaisePropertyChanged calls.
 */
using System.ComponentModel;

namespace access.track.Models.Departments
{
    public class DepartmentsListModel : INotifyPropertyChanged
    {
        public string idDepartment { get; set; }

        public string idFather { get; set; }

        public string name { get; set; }

        public string description { get; set; }

        public string code { get; set; }


        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The parameter name shadows the name property inside this method.
        /// </summary>
        protected void RaisePropertyChanged(string name) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); }
    
    }

}
