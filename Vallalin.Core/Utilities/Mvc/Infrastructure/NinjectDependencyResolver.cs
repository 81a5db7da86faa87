/*
 * Plugs a Ninject kernel built from one module into ASP.NET MVC. GetService gives null for types
 * the kernel can't supply, so MVC falls back to its defaults, and GetServices gives what the
 * kernel holds for that type.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Ninject;
using Ninject.Modules;

namespace Vallalin.Core.Utilities.Mvc.Infrastructure
{
    public class NinjectDependencyResolver : IDependencyResolver
    {
        private readonly StandardKernel _kernel;

        public NinjectDependencyResolver(NinjectModule module)
        {
            _kernel = new StandardKernel(module);
        }

        public object GetService(Type serviceType)
        {
            return _kernel.TryGet(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return _kernel.GetAll(serviceType);
        }
    }
}
