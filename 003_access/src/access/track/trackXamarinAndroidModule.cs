/*
 * Abp module that initializes after trackXamarinSharedModule and registers this assembly's
 * conventional types with the IoC container.
 */
using Abp.Modules;
using Abp.Reflection.Extensions;

namespace access.track
{
    [DependsOn(typeof(trackXamarinSharedModule))]
    
    public class trackXamarinAndroidModule : AbpModule
    {
        public override void Initialize()
        {
            IocManager.RegisterAssemblyByConvention(typeof(trackXamarinAndroidModule).GetAssembly());
        }
    }
}
