/*
 * A sector choice whose isSelected and selectedColor notify bindings; idSector and number raise
 * nothing, so changing them after binding leaves the screen stale.
 */
using System.ComponentModel;
using Xamarin.Forms;

namespace access.track.Models.TaskManagement
{
    /// <summary>
    /// A sector the task-management screens pick from; isSelected and selectedColor raise PropertyChanged.
    /// </summary>
    public class SectorsModel : INotifyPropertyChanged
    {
        private bool _isSelected;
        private Color _selectedColor;

        public string idSector { get; set; }
        public int number { get; set; }

        public bool isSelected
        {
            get { return _isSelected; }
            // Raises the event on every set, even when the value is unchanged.
            set { _isSelected = value; RaisePropertyChanged(nameof(isSelected)); }
        }

        public Color selectedColor
        {
            get { return _selectedColor; }
            // The colour is Xamarin.Forms.Color, not System.Drawing.Color.
            set { _selectedColor = value; RaisePropertyChanged(nameof(selectedColor)); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers the null-conditional call does nothing.
        /// </summary>
        protected void RaisePropertyChanged(string name) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); }
    }
}
