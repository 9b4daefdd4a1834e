using System;
using Abp.Dependency;

namespace access.track.Core.Dependency
{
    /// <summary>
    /// Static access to ABP's container, for code that is not created by it (views, static
    /// fields, helpers).
    /// </summary>
    public static class DependencyResolver
    {
        public static IIocManager IocManager => Abp.Dependency.IocManager.Instance;

        public static T Resolve<T>()
        {
            return IocManager.Resolve<T>();
        }

        public static object Resolve(Type type)
        {
            return IocManager.Resolve(type);
        }
    }
}
