/*
 * Wraps TenantEditDto for binding. ABP's AutoMapFrom lets the object mapper build it from a
 * TenantEditDto. The inherited DTO properties raise nothing on their own; only calls to
 * RaisePropertyChanged notify.
 */
using Abp.AutoMapper;
using access.track.MultiTenancy.Dto;
using System.ComponentModel;

namespace access.track.Models.Tenants
{
    [AutoMapFrom(typeof(TenantEditDto))]
    public class TenantEditModel : TenantEditDto, INotifyPropertyChanged
    {
        #region PropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name. No code shown here calls it.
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
