/*
 * ABP application service that turns recurring subscription payments off and on.
 */
using Abp.Application.Services;
using Abp.Dependency;
using System.Threading.Tasks;

namespace access.track.MultiTenancy
{
    public interface ISubscriptionAppService : IApplicationService, ITransientDependency
    {
        /// <summary>
        /// Cancels subscription to recurring payments.
        /// </summary>
        Task DisableRecurringPayments();

        /// <summary>
        /// Like DisableRecurringPayments, it takes no arguments, so callers cannot name a
        /// subscription.
        /// </summary>
        Task EnableRecurringPayments();
    }
}
