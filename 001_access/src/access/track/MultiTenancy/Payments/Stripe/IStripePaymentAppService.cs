/*
 * Exposes Stripe steps as an ABP application service. It creates a payment session that yields a
 * string, confirms a payment, fetches a subscription payment and reads configuration
 * synchronously; every call except GetConfiguration takes its own input DTO.
 */
using Abp.Application.Services;
using Abp.Dependency;
using access.track.MultiTenancy.Payments.Dto;
using access.track.MultiTenancy.Payments.Stripe.Dto;
using System.Threading.Tasks;

namespace access.track.MultiTenancy.Payments.Stripe
{
    public interface IStripePaymentAppService : IApplicationService, ITransientDependency
    {
        Task ConfirmPayment(StripeConfirmPaymentInput input);

        StripeConfigurationDto GetConfiguration();

        Task<SubscriptionPaymentDto> GetPaymentAsync(StripeGetPaymentInput input);

        Task<string> CreatePaymentSession(StripeCreatePaymentSessionInput input);
    }
}
