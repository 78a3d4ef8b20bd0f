// Stand-in for Ninject and Ninject.Web.Common, which NuGet does not serve here: only what
// App_Start/NinjectWebCommon.cs calls. The kernel builds a bound type, or a concrete type
// through its longest constructor, and Bootstrapper hands it to MVC's DependencyResolver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        Binding<T> Bind<T>();
        object TryGet(Type type);
    }

    public class Binding<T>
    {
        private readonly StandardKernel kernel;

        public Binding(StandardKernel kernel)
        {
            this.kernel = kernel;
        }

        public void To<TImplementation>() where TImplementation : T
        {
            kernel.bindings[typeof(T)] = () => kernel.Create(typeof(TImplementation));
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            kernel.bindings[typeof(T)] = () => method(kernel);
        }
    }

    public class StandardKernel : IKernel
    {
        internal readonly Dictionary<Type, Func<object>> bindings = new Dictionary<Type, Func<object>>();

        public Binding<T> Bind<T>()
        {
            return new Binding<T>(this);
        }

        // Null for a type that is neither bound nor concrete: MVC then keeps its own default.
        public object TryGet(Type type)
        {
            Func<object> make;
            if (bindings.TryGetValue(type, out make))
            {
                return make();
            }
            if (type.IsAbstract || type.IsValueType || type == typeof(string) || type.ContainsGenericParameters)
            {
                return null;
            }
            return Create(type);
        }

        internal object Create(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => TryGet(p.ParameterType)).ToArray());
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            // GetServices always returns an empty array here, whereas Ninject's resolver returns
            // every bound instance.
            DependencyResolver.SetResolver(kernel.TryGet, type => new object[0]);
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    // The site binds nothing per request and injects nothing into HttpApplication:
    // these modules only have to exist for the registrations to succeed.
    public class OnePerRequestHttpModule : IHttpModule
    {
        /// <summary>
        /// Empty here; Ninject's module hooks EndRequest to release per-request objects.
        /// </summary>
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }

    public class NinjectHttpModule : OnePerRequestHttpModule { }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule { }
}
