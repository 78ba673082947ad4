// Stand-in for the Ninject.Web.Common package (not served here): only what App_Start/NinjectWebCommon.cs calls.
using System;
using System.Web;
using System.Web.Mvc;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        static IKernel kernel;

        public IKernel Kernel { get { return kernel; } }

        // Creates the one kernel and lets MVC create controllers through it.
        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(t => kernel.TryGet(t), t => kernel.GetAll(t));
        }

        public void ShutDown()
        {
            if (kernel != null) kernel.Dispose();
            kernel = null;
        }
    }

    // Nothing here is bound per request, so the modules have no work to do.
    public class HttpModuleBase : IHttpModule
    {
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }

    public class OnePerRequestHttpModule : HttpModuleBase { }
    public class NinjectHttpModule : HttpModuleBase { }
    public class HttpApplicationInitializationHttpModule : HttpModuleBase { }
}
