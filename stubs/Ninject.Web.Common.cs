// Stand-in for Ninject.Web.Common (no registry here serves it): keeps the kernel, starts the IHttpModule bound in it.
namespace Ninject.Web.Common
{
    using System;
    using System.Web;

    public class Bootstrapper
    {
        private static IKernel kernelInstance;

        public IKernel Kernel
        {
            get { return kernelInstance; }
        }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernelInstance = createKernelCallback();
        }

        public void ShutDown()
        {
            kernelInstance.Dispose();
            kernelInstance = null;
        }
    }

    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
            new Bootstrapper().Kernel.Get<IHttpModule>().Init(context);
        }

        public void Dispose()
        {
        }
    }

    public class OnePerRequestHttpModule : IHttpModule
    {
        /// <summary>
        /// Init subscribes to nothing in this stub, whereas Ninject's module hooks EndRequest to
        /// release request-scoped objects.
        /// </summary>
        public void Init(HttpApplication context)
        {
        }

        public void Dispose()
        {
        }
    }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule
    {
    }
}
