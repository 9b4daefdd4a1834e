/*
 * Exposes PayPal steps as an ABP application service: reading a configuration DTO synchronously,
 * and confirming a payment by pairing the local payment id with a PayPal order id.
 */
using Abp.Application.Services;
using Abp.Dependency;
using access.track.MultiTenancy.Payments.PayPal.Dto;
using System.Threading.Tasks;

namespace access.track.MultiTenancy.Payments.PayPal
{
    public interface IPayPalPaymentAppService : IApplicationService, ITransientDependency
    {
        Task ConfirmPayment(long paymentId, string paypalOrderId);

        PayPalConfigurationDto GetConfiguration();
    }
}
