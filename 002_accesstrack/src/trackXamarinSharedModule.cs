using Abp.Modules;
using Abp.Reflection.Extensions;

namespace access.track
{
    /// <summary>
    /// Registers the app's services, view models and pages (their ITransientDependency and
    /// ISingletonDependency markers) in the container.
    /// </summary>
    public class trackXamarinSharedModule : AbpModule
    {
        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(typeof(trackXamarinSharedModule).GetAssembly());
        }
    }
}
