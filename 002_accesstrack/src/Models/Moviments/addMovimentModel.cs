/*
 * Extends CreateOrEditMovimentsDto with INotifyPropertyChanged, and the ABP AutoMapFrom attribute
 * lets AutoMapper map a CreateOrEditMovimentsDto into this type. The event fires only when
 * RaisePropertyChanged is called.
 */
using Newtonsoft.Json;
using Abp.AutoMapper;
using access.track.Dalbevia.Dtos;

namespace access.track.Models.Moviments
{
    [AutoMapFrom(typeof(CreateOrEditMovimentsDto))]
    public class addMovimentModel : CreateOrEditMovimentsDto, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
    }
}
