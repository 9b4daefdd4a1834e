/*
 * Binds one movement type, made of an id and a name, for display in a list. Each setter ignores
 * null; otherwise it stores the value and raises PropertyChanged under the property's name.
 */
using Newtonsoft.Json;
using Abp.AutoMapper;
using System.ComponentModel.DataAnnotations;
using access.track.ViewModels.Base;
using access.track.ViewModels;
using MvvmHelpers;
using access.track.Services;
using System.ComponentModel;

namespace access.track.Models.Moviments
{
    public class MovimentTypeListModel : System.ComponentModel.INotifyPropertyChanged
    {
        // PROPERTIES 
        public string _idMovimentsType;
        public string idMovimentsType
        {
            get => _idMovimentsType;
            set
            {
                // Dropping null keeps the previous value, and the event fires whenever a non-null
                // value is stored, even if it is unchanged.
                if (value != null)
                {
                    _idMovimentsType = value;
                    RaisePropertyChanged("idMovimentsType");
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

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this,
                new PropertyChangedEventArgs(name));
        }
    }
}
