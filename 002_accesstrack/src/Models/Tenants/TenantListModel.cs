/*
 * Wraps TenantListDto for a bindable tenant list. Through AutoMapFrom and AutoMapTo, the ABP
 * object mapper can build a row from a TenantListDto and map it into a TenantEditDto or a
 * CreateTenantInput.
 */
using Abp.AutoMapper;
using access.track.MultiTenancy.Dto;
using System.ComponentModel;

namespace access.track.Models.Tenants
{
    [AutoMapFrom(typeof(TenantListDto))]
    [AutoMapTo(typeof(TenantEditDto), typeof(CreateTenantInput))]
    public class TenantListModel : TenantListDto, INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name. The inherited DTO properties do not call it.
        /// </summary>
        protected void RaisePropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
        #endregion
    }
}
