// Stand-in for Ninject (no registry here serves it): a kernel keeping the bindings that NinjectWebCommon makes.
namespace Ninject
{
    using System;
    using System.Collections.Generic;

    public interface IKernel : IDisposable
    {
        T Get<T>();
    }

    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Func<IKernel, object>> bindings = new Dictionary<Type, Func<IKernel, object>>();

        public BindingTo<T> Bind<T>()
        {
            return new BindingTo<T>(bindings);
        }

        public T Get<T>()
        {
            // An unbound type throws KeyNotFoundException here, whereas Ninject self-binds
            // concrete types and otherwise throws ActivationException.
            return (T)bindings[typeof(T)](this);
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }

    public class BindingTo<T>
    {
        private readonly Dictionary<Type, Func<IKernel, object>> bindings;

        public BindingTo(Dictionary<Type, Func<IKernel, object>> bindings)
        {
            this.bindings = bindings;
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            bindings[typeof(T)] = kernel => method(kernel);
        }

        public void To<TImplementation>() where TImplementation : T, new()
        {
            bindings[typeof(T)] = kernel => new TImplementation();
        }
    }
}
